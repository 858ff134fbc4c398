/*
 * Lets the user choose a ribbon tab, group or button for the homepage grid, form and subgrid
 * locations of an entity, and records each choice as a HideCustomAction in customizations.xml
 * under UnZipFolderPath. FillHidePanel fills the tab boxes from Tab Ids. Choosing a tab fills the
 * group box from the entity's ribbon file in RibbonBackup and, for MainTab, adds custom groups
 * from customizations.xml. On save, the Find methods turn each selection into a full element Id
 * and HideCustomAction writes it. One XmlDocument is passed through these calls, and each call
 * that loads customizations.xml reloads the ribbon file before it returns.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace PelsaLix
{
    public partial class MSCRMTool : Form
    {
        /// <summary>
        /// Saves the Ribbon Customization made to the solution.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        private void SavecusomizationtoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // These hold the resolved Ids and the selected texts for each location and level. Each
            // starts empty, and the save path treats an empty result from a Find call as no match.
            string grid_hide = "";

            string frm_hide = "";

            string subgrd_hide = "";

            string gridtabhide = "";

            string gridgrpHide = "";

            string gridgroupname = "";

            string sectiongridhide = "";

            string buttongridhide = "";

            string frmtabhide = "";

            string frmgrouphide = "";

            string frmgroupHide = "";

            string sectionfrmhide = "";

            string buttonfrmhide = "";

            string subgridtabHide = "";

            string subgridgroupHide = "";

            string subgridsection = "";

            string subgridSubgridtabHide = "";

            string subgridbuttonHide = "";

            string tabname_add = "";

            string groupname_add = "";

            string unzipfolderpath = UnZipFolderPath;

            // Making sure a tab, group and button is selected for every checked Grid/Form/SubGrid location.
            if (chkBx_grid.Checked == true)
            {
                // First pass: every checked location is checked here before any file is loaded or
                // written. A missing tab always stops the save, while the group and button checks
                // depend on IsAccessible.
                if (cBx_gridtabname.SelectedItem != null)
                {
                    // A group is required only while the group box's IsAccessible is true. When it
                    // is false, no group or button is checked, and the whole tab becomes the
                    // target further down.
                    if (cBx_gridgroupname.IsAccessible == true)
                    {
                        if (cBx_gridgroupname.SelectedItem != null)
                        {
                            // A button is required only while the button box's IsAccessible is
                            // also true. Otherwise the chosen group alone is enough, and the group
                            // itself is hidden.
                            if (cBx_gridbuttonname.IsAccessible == true)
                            {
                                if (cBx_gridbuttonname.SelectedItem == null)
                                {
                                    MessageBox.Show("Select Button to Hide.");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select Group to Hide.");
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select Tab to Hide.");
                    return;
                }
            }
            // These are the same checks for the form location, using its own tab, group and button
            // boxes.
            if (chkBx_form.Checked == true)
            {
                if (cBx_formtabname.SelectedItem != null)
                {
                    if (cBx_formsgroupname.IsAccessible == true)
                    {
                        if (cBx_formsgroupname.SelectedItem != null)
                        {
                            if (cBx_formbuttonname.IsAccessible == true)
                            {
                                if (cBx_formbuttonname.SelectedItem == null)
                                {
                                    MessageBox.Show("Select Button to Hide.");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select Group to Hide.");
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select Tab to Hide.");
                    return;
                }
            }
            // These are the same checks for the subgrid location, using the subgrid boxes.
            if (chkBx_subgrid.Checked == true)
            {
                if (cBx_subgridtabname.SelectedItem != null)
                {
                    tabname_add = cBx_subgridtabname.SelectedItem.ToString();
                    if (cBx_subgridgroupsname.IsAccessible == true)
                    {
                        if (cBx_subgridgroupsname.SelectedItem != null)
                        {
                            groupname_add = cBx_subgridgroupsname.SelectedItem.ToString();
                            if (cBx_subgridbuttonname.IsAccessible == true)
                            {
                                if (cBx_subgridbuttonname.SelectedItem == null)
                                {
                                    MessageBox.Show("Select Button to Hide.");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select Group to Hide.");
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select Tab to Hide.");
                    return;
                }
            }
            // At least one location must be checked. If none is, the user is told and nothing is
            // loaded or written.
            if (chkBx_grid.Checked == true || chkBx_form.Checked == true || chkBx_subgrid.Checked == true)
            {
                // Only Yes goes on to write. On No the method returns further down, so both files
                // are left as they were.
                DialogResult customizationresult = MessageBox.Show("Are you sure to Save Customizations", "Save Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (customizationresult == DialogResult.Yes)
                {
                    XmlDocument xmldocmnt = new XmlDocument();

                    // comboBox1 must hold a DataRowView whose first column is the entity name,
                    // which names the ribbon file; for example, entity x gives
                    // RibbonBackup\xRibbon.xml. This method has no try block, so a failed cast or
                    // a failed load propagates out of the handler.
                    String entityname = ((System.Data.DataRowView)(comboBox1.SelectedItem)).Row.ItemArray[0].ToString();

                    // Loading the entity ribbon file from backup folder.
                    xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");

                    // Locations are handled in the order grid, form, subgrid. Each
                    // HideCustomAction call saves customizations.xml at once, so a return in a
                    // later location keeps what the earlier ones already wrote.
                    if (chkBx_grid.Checked == true)
                    {
                        if (cBx_gridtabname.SelectedItem != null)
                        {
                            gridtabhide = cBx_gridtabname.SelectedItem.ToString();

                            // IsAccessible picks the level. If the group box is not accessible,
                            // the tab is hidden. If the group box is accessible but the button box
                            // is not, the group is hidden. If both are accessible, the button is
                            // hidden.
                            if (cBx_gridgroupname.IsAccessible == true)
                            {
                                if (cBx_gridgroupname.SelectedItem != null)
                                {
                                    gridgrpHide = cBx_gridgroupname.SelectedItem.ToString();

                                    if (cBx_gridbuttonname.IsAccessible == true)
                                    {
                                        if (cBx_gridbuttonname.SelectedItem != null)
                                        {
                                            buttongridhide = cBx_gridbuttonname.SelectedItem.ToString();
                                            // Finding the xml location of the button to Hide.
                                            grid_hide = FindButtonToHide(xmldocmnt, "HomepageGrid", gridtabhide, gridgrpHide, buttongridhide);
                                            // An empty Id means neither the ribbon nor
                                            // customizations.xml held a match. In that case the
                                            // location is skipped without any message.
                                            if (grid_hide != "")
                                            {
                                                // Adding the Hide custom Button location to Customization xml file.
                                                HideCustomAction(xmldocmnt, grid_hide, entityname);
                                            }
                                        }
                                        else                            //Check whether any button is select to hide. If not show error message.
                                        {
                                            MessageBox.Show("Select Button for hide customization.");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Finding the xml location of the Group to Hide.
                                        gridgroupname = FindGroupToHide(xmldocmnt, "HomepageGrid", gridtabhide, gridgrpHide);
                                        if (gridgroupname != "")
                                        {
                                            // Adding the Hide custom Button location to Customization xml file.
                                            HideCustomAction(xmldocmnt, gridgroupname, entityname);
                                        }
                                    }
                                }
                                else                                // Check whether any group is select to hide. If not show error message.
                                {
                                    MessageBox.Show("Select group for hide customization.");
                                    return;
                                }
                            }
                            else
                            {
                                // This hides the whole tab. FindTabToHide matches the short tab
                                // name shown in the box, together with HomepageGrid, as substrings
                                // of the Tab Ids.
                                sectiongridhide = FindTabToHide(xmldocmnt, "HomepageGrid", gridtabhide);
                                if (sectiongridhide != "")
                                {
                                    HideCustomAction(xmldocmnt, sectiongridhide, entityname);
                                }
                            }
                        }
                        else                                            // Check whether any tab is selected to hide.
                        {
                            MessageBox.Show("Select Tab for hide customization.");
                            return;
                        }
                    }

                    // The form location uses the same three-level choice and searches Ids that
                    // contain Form.
                    if (chkBx_form.Checked == true)
                    {
                        if (cBx_formtabname.SelectedItem != null)
                        {
                            frmtabhide = cBx_formtabname.SelectedItem.ToString();

                            if (cBx_formsgroupname.IsAccessible == true)
                            {
                                if (cBx_formsgroupname.SelectedItem != null)
                                {
                                    frmgrouphide = cBx_formsgroupname.SelectedItem.ToString();

                                    if (cBx_formbuttonname.IsAccessible == true)
                                    {
                                        if (cBx_formbuttonname.SelectedItem != null)
                                        {
                                            buttonfrmhide = cBx_formbuttonname.SelectedItem.ToString();
                                            //Finding the xml location of the Button to hide.
                                            frm_hide = FindButtonToHide(xmldocmnt, "Form", frmtabhide, frmgrouphide, buttonfrmhide);
                                            if (frm_hide != "")
                                            {
                                                // Adding the Hide custom Button location to Customization xml file.
                                                HideCustomAction(xmldocmnt, frm_hide, entityname);
                                            }
                                        }
                                        else                                            // Check whether any button is selected to hide.
                                        {
                                            MessageBox.Show("Select button for hide customization.");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        //Finding the xml location of the Group to hide.
                                        frmgroupHide = FindGroupToHide(xmldocmnt, "Form", frmtabhide, frmgrouphide);
                                        if (frmgroupHide != "")
                                        {
                                            // Adding the Hide custom Button location to Customization xml file.
                                            HideCustomAction(xmldocmnt, frmgroupHide, entityname);
                                        }
                                    }
                                }
                                else                                        // Check whether any group is selected to Hide.
                                {
                                    MessageBox.Show("Select group for hide customization.");
                                    return;
                                }
                            }
                            else
                            {
                                sectionfrmhide = FindTabToHide(xmldocmnt, "Form", frmtabhide);
                                if (sectionfrmhide != "")
                                {
                                    HideCustomAction(xmldocmnt, sectionfrmhide, entityname);
                                }
                            }
                        }
                        else                                        // Check whether any tab is selected to hide.
                        {
                            MessageBox.Show("Select Tab for hide customization.");
                            return;
                        }
                    }
                    // The subgrid location uses the same three-level choice and searches Ids that
                    // contain SubGrid.
                    if (chkBx_subgrid.Checked == true)
                    {
                        if (cBx_subgridtabname.SelectedItem != null)
                        {
                            subgridtabHide = cBx_subgridtabname.SelectedItem.ToString();
                            if (cBx_subgridgroupsname.IsAccessible == true)
                            {
                                if (cBx_subgridgroupsname.SelectedItem != null)
                                {
                                    subgridgroupHide = cBx_subgridgroupsname.SelectedItem.ToString();

                                    if (cBx_subgridbuttonname.IsAccessible == true)
                                    {
                                        if (cBx_subgridbuttonname.SelectedItem != null)
                                        {
                                            subgridbuttonHide = cBx_subgridbuttonname.SelectedItem.ToString();
                                            //Finding the xml location of the Button to Hide.
                                            subgrd_hide = FindButtonToHide(xmldocmnt, "SubGrid", subgridtabHide, subgridgroupHide, subgridbuttonHide);
                                            if (subgrd_hide != "")
                                            {
                                                // Adding the Hide custom Button location to Customization xml file.
                                                HideCustomAction(xmldocmnt, subgrd_hide, entityname);
                                            }
                                        }
                                        else                                            // Check whether any button is selected to Hide.
                                        {
                                            MessageBox.Show("Select button for hide customization.");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        //Finding the xml location of the Group to Hide.
                                        subgridsection = FindGroupToHide(xmldocmnt, "SubGrid", subgridtabHide, subgridgroupHide);
                                        if (subgridsection != "")
                                        {
                                            // Adding the Hide custom Button location to Customization xml file.
                                            HideCustomAction(xmldocmnt, subgridsection, entityname);
                                        }
                                    }
                                }
                                else                                            // Check whether any group is selected to Hide.
                                {
                                    MessageBox.Show("Select group for hide customization.");
                                    return;
                                }
                            }
                            else                                                //Finding the xml location of the Tab to Hide.
                            {
                                subgridSubgridtabHide = FindTabToHide(xmldocmnt, "SubGrid", subgridtabHide);
                                if (subgridSubgridtabHide != "")
                                {
                                    HideCustomAction(xmldocmnt, subgridSubgridtabHide, entityname);
                                }
                            }
                        }
                        else                                                    // Check whether any tab is selected to Hide.
                        {
                            MessageBox.Show("Select Tab for hide customization.");
                            return;
                        }                        
                    }
                    // This puts the ribbon file back into the document once every location has
                    // been handled.
                    xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");
                    // Yes hides both the add and hide panels and enables the add, hide and publish
                    // menu items. No calls ResetHidePanel so that another item can be chosen.
                    DialogResult result = MessageBox.Show("Changes are Saved Successfully. To Import Customization click Yes.To hide another button click No.", "Import Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        pnl_addbutton.Hide();
                        addButtonToolStripMenuItem.Enabled = true;
                        pnl_hidebutton.Hide();
                        hideButtonToolStripMenuItem.Enabled = true;
                        publishToCRMToolStripMenuItem1.Enabled = true;
                    }
                    if (result == DialogResult.No)
                    {
                        ResetHidePanel();
                    }
                }
                // On No, nothing has been loaded or written at this point.
                if (customizationresult == DialogResult.No)
                {
                    return;
                }
                
            }
            else
            {
                MessageBox.Show("Please select atleast one location.");
                return;
            }
        }

        /// <summary>
        /// Finds the Tab name to hide.
        /// </summary>
        /// <param name="xmldocmnt">XmlDocument</param>
        /// <param name="location">String</param>
        /// <param name="tab">String</param>
        /// <returns>String</returns>
        private string FindTabToHide(XmlDocument xmldocmnt, string location, string tab)
        {
            // Scans every Tab element and keeps an Id that contains both location and tab as
            // case-sensitive substrings. A later match overwrites an earlier one, so the last Tab
            // in document order wins. For example, location Form and tab MainTab match
            // Mscrm.Form.x.MainTab. An empty string comes back when no Id qualifies. The document
            // is read but not reloaded here.
            String tabhideid=""; 
            //reading the Tab nodes of the document.
            XmlNodeList xnodelst = xmldocmnt.GetElementsByTagName("Tab");
            // reading every node in the xml 
            foreach (XmlNode xnode in xnodelst)
            {
                //reading the attribute of every node
                XmlAttributeCollection attr = xnode.Attributes;
                foreach (XmlAttribute a in attr)
                {
                    //checking the node with name "Id"
                    if (a.Name == "Id" && a.Value.Contains(location) && a.Value.Contains(tab))
                    {
                        // Because the test uses Contains, any Tab whose Id includes both texts
                        // qualifies, not only one whose last part equals the tab name.
                        tabhideid = a.Value;
                    }
                }


            }
            return tabhideid;
        }

        /// <summary>
        /// Adds the Hide Custom Action and Saves in the customizations.xml file.
        /// </summary>
        /// <param name="xmldocmnt">XmlDocument</param>
        /// <param name="hideactionid">String</param>
        /// <param name="entityname">String</param>
        private void HideCustomAction(XmlDocument xmldocmnt, string hideactionid, string entityname)
        {
            //loading the input document.
            xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");

            // Loading customizations.xml replaces what the caller's document held, which is the
            // ribbon file. The file must contain a CustomActions element, and the first one
            // receives the new entry.
            XmlNode customaction = xmldocmnt.GetElementsByTagName("CustomActions")[0];

            // The new element gets its Location set to the resolved Id through AddAttribute, so
            // the hide targets exactly the element the Find call returned.
            XmlNode hideCustomaction = xmldocmnt.CreateElement("HideCustomAction");

            AddAttribute(hideCustomaction, "Location", hideactionid);

            // The hide action id is the location id plus ".HideAction", so a location id "X" gives
            // "X.HideAction". A location already hidden gets no second entry with the same ids.
            AddAttribute(hideCustomaction, "HideActionId", hideactionid + ".HideAction");

            // Adding the node after the last node in CustomActions, so the cutsomization should reflect.
            if (xmldocmnt.SelectSingleNode("//HideCustomAction[@HideActionId='" + hideactionid + ".HideAction']") == null)
                customaction.InsertAfter(hideCustomaction, customaction.LastChild);

            // The file is saved on every call, even when the duplicate check above skipped the
            // insert.
            xmldocmnt.Save(UnZipFolderPath + "\\customizations.xml");

            // Reloading the ribbon file makes the caller's next Find call search the ribbon
            // instead of customizations.xml.
            xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");
        }

        /// <summary>
        /// Finds the Group name to hide.
        /// </summary>
        /// <param name="xmldocmnt">XmlDocument</param>
        /// <param name="location">String</param>
        /// <param name="tab">String</param>
        /// <param name="group">String</param>
        /// <returns>String</returns>
        private string FindGroupToHide(XmlDocument xmldocmnt, string location, string tab, string group)
        {
            // First searches the ribbon. A Group Id must contain location, tab and group as
            // substrings, and the last such Id wins. For example, HomepageGrid, MainTab and G
            // match Mscrm.HomepageGrid.x.MainTab.G, and that full Id is returned.
            String grpname = "";

            string[] idname = new string[] { "" };

            // The entity name is read again from comboBox1 only to reload the ribbon file at the
            // end, so the same DataRowView precondition applies here.
            string entityname = ((System.Data.DataRowView)(comboBox1.SelectedItem)).Row.ItemArray[0].ToString();

            XmlNodeList xnodelst = xmldocmnt.GetElementsByTagName("Group");
            // reading the node one by one.
            foreach (XmlNode xnode in xnodelst)
            {
                //reading every node attribute in the node
                XmlAttributeCollection attr = xnode.Attributes;
                foreach (XmlAttribute a in attr)
                {
                    if (a.Name == "Id" && a.Value.Contains(location) && a.Value.Contains(tab))
                    {
                        if(a.Value.Contains(group))
                            grpname = a.Value;
                    }
                }
            }
            // if the selected group is undefinedGroup
            if (grpname == "")
            {

                // This is the fallback for groups the ribbon does not list. For MainTab the group
                // box also shows custom groups from customizations.xml by their full Id, so here
                // an Id must equal the group text exactly.
                xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");

                XmlNodeList xundefinednodelst = xmldocmnt.GetElementsByTagName("Group");
                foreach (XmlNode xnode in xundefinednodelst)
                {
                    XmlAttributeCollection attr = xnode.Attributes;
                    foreach (XmlAttribute a in attr)
                    {
                        if (a.Name == "Id" && a.Value==group)
                        {
                                grpname = a.Value;
                        }
                    }
                }
            }
            // This runs on both paths, so the caller's document is left on the ribbon file
            // whichever file was searched last.
            xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");

            return grpname;
        }

        /// <summary>
        /// Finds the Button name to hide.
        /// </summary>
        /// <param name="xmldocmnt">XmlDocument</param>
        /// <param name="location">String</param>
        /// <param name="tab">String</param>
        /// <param name="group">String</param>
        /// <param name="button">String</param>
        /// <returns>String</returns>
        private string FindButtonToHide(XmlDocument xmldocmnt, string location, string tab, string group, string button)
        {
            // Inside each Group whose Id contains location, tab and group, looks two levels down
            // (each child, then its children) for Button elements. It keeps the last Button Id
            // that contains the button text. Buttons nested at any other depth are not seen.
            String btnname = "";

            string[] idname = new string[] { "" };

            string entityname = ((System.Data.DataRowView)(comboBox1.SelectedItem)).Row.ItemArray[0].ToString();

            XmlNodeList xnodelst = xmldocmnt.GetElementsByTagName("Group");
            // Reading every Group node.
            foreach (XmlNode xnode in xnodelst)
            {
                // reading the attributes of the node.
                XmlAttributeCollection attr = xnode.Attributes;
                foreach (XmlAttribute a in attr)
                {
                    if (a.Name == "Id" && a.Value.Contains(location) && a.Value.Contains(tab))
                    {
                        if (a.Value.Contains(group))
                        {
                            foreach (XmlNode xnode2 in xnode.ChildNodes)
                            {
                                foreach (XmlNode xnode3 in xnode2.ChildNodes)
                                {
                                    if (xnode3.Name == "Button")
                                    {
                                        XmlAttributeCollection attr1 = xnode3.Attributes;
                                        foreach (XmlAttribute a1 in attr1)
                                        {
                                            if (a1.Name == "Id" && a1.Value.Contains(button))
                                                btnname = a1.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (btnname == "")
            {
                // This is the fallback for buttons the ribbon does not list: a Button anywhere in
                // customizations.xml whose Id equals the button text exactly.
                xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");

                XmlNodeList xundefinednodelst = xmldocmnt.GetElementsByTagName("Button");
                // Reading every Button node.
                foreach (XmlNode xnode in xundefinednodelst)
                {
                    // reading the attributes of the node.
                    XmlAttributeCollection attr = xnode.Attributes;
                    foreach (XmlAttribute a in attr)
                    {
                        if (a.Name == "Id" && a.Value==button)
                        {
                            btnname = a.Value;
                        }
                    }
                }
            }
            // The ribbon file is reloaded on both paths before returning, as in FindGroupToHide.
            xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");
            return btnname;
        }

        /// <summary>
        /// Finds the Ids of the custom Groups added for the location and entity.
        /// </summary>
        /// <param name="xmldocmnt">XmlDocument</param>
        /// <param name="location">String</param>
        /// <param name="entityname">String</param>
        /// <returns>String[]</returns>
        private string[] FindCustomGroup(XmlDocument xmldocmnt, string location, string entityname)
        {
            // Sized by every Group in the file, so unused slots stay null.
            string[] grpnames = new string[xmldocmnt.GetElementsByTagName("Group").Count];

            // i counts the recorded groups. It cannot pass the array length, because each Group it
            // records is itself one of the Group elements counted above. For example, five Group
            // elements with two under matching CustomActions give two Ids followed by three nulls.
            int i = 0;

            XmlNodeList xnodelst = xmldocmnt.GetElementsByTagName("CustomAction");
            // Reading every CustomAction node.
            foreach (XmlNode xnode in xnodelst)
            {
                XmlAttributeCollection attr = xnode.Attributes;
                foreach (XmlAttribute a in attr)
                {
                    // A custom group is added by a CustomAction at MainTab.Groups._children, as
                    // CommandUIDefinition, then Group.
                    if (a.Name == "Location" && a.Value == "Mscrm." + location + "." + entityname + ".MainTab.Groups._children")
                    {
                        // Only grandchildren are examined: the CustomAction, then each child, then
                        // that child's children. With location HomepageGrid and entity x, the
                        // Location must equal Mscrm.HomepageGrid.x.MainTab.Groups._children
                        // exactly, with no substring matching.
                        foreach (XmlNode xnode2 in xnode.ChildNodes)
                        {
                            foreach (XmlNode xnode3 in xnode2.ChildNodes)
                            {
                                if (xnode3.Name == "Group")
                                {
                                    // Each recorded Group needs an Id attribute. Without one, the
                                    // indexer gives null and reading Value throws.
                                    grpnames[i] = xnode3.Attributes["Id"].Value;
                                    i++;
                                }
                            }
                        }
                    }
                }
            }
            // The callers in this class skip the null slots when they fill the group box.
            return grpnames;
        }

        /// <summary>
        /// Finds the Ids of the custom Buttons added to a group of the location and entity.
        /// </summary>
        /// <param name="xmldocmnt">XmlDocument</param>
        /// <param name="location">String</param>
        /// <param name="entityname">String</param>
        /// <param name="tab">String</param>
        /// <param name="group">String</param>
        /// <returns>String[]</returns>
        private string[] FindCustomButton(XmlDocument xmldocmnt, string location, string entityname, string tab, string group)
        {
            // Sized by every Button in the file, so unused slots stay null.
            string[] btnnames = new string[xmldocmnt.GetElementsByTagName("Button").Count];

            // The counting rule is the same as in FindCustomGroup: each recorded Button is one of
            // the Button elements counted, so i stays in range. For example, location Form, entity
            // x, tab MainTab and group G require the Location
            // Mscrm.Form.x.MainTab.G.Controls._children.
            int i = 0;

            XmlNodeList xnodelst = xmldocmnt.GetElementsByTagName("CustomAction");
            // Reading every CustomAction node.
            foreach (XmlNode xnode in xnodelst)
            {
                XmlAttributeCollection attr = xnode.Attributes;
                foreach (XmlAttribute a in attr)
                {
                    // A button is added to a group by a CustomAction at
                    // <tab>.<group>.Controls._children, as CommandUIDefinition, then Button.
                    if (a.Name == "Location" && a.Value == "Mscrm." + location + "." + entityname + "." + tab + "." + group + ".Controls._children")
                    {
                        foreach (XmlNode xnode2 in xnode.ChildNodes)
                        {
                            foreach (XmlNode xnode3 in xnode2.ChildNodes)
                            {
                                if (xnode3.Name == "Button")
                                {
                                    // Each recorded Button needs an Id attribute, or reading Value
                                    // throws.
                                    btnnames[i] = xnode3.Attributes["Id"].Value;
                                    i++;
                                }
                            }
                        }
                    }
                }
            }
            return btnnames;
        }

        /// <summary>
        /// Fills the names in Tab for hide.
        /// </summary>
        /// <param name="xmldocmnt">XMLdocument</param>
        private void FillHidePanel(XmlDocument xmldocmnt)
        {
            //reading the Tab nodes of the document.
            XmlNodeList xnodelst = xmldocmnt.GetElementsByTagName("Tab");
            // reading every node in the xml 
            foreach (XmlNode xnode in xnodelst)
            {
                //reading the attribute of every node
                XmlAttributeCollection attr = xnode.Attributes;
                // Each Id is tested separately for HomepageGrid, Form and SubGrid. An Id that
                // contains more than one of these texts goes into more than one box. Items are
                // appended without clearing the boxes and without removing repeated names.
                foreach (XmlAttribute a in attr)
                {
                    //checking the node with name "Id"
                    if (a.Name == "Id" && a.Value.Contains("HomepageGrid"))
                    {
                        String gridtab = a.Value;

                        // Only the last dot-separated part is shown. For example,
                        // Mscrm.Form.x.MainTab splits into four parts, and index 3 gives MainTab.
                        // Split always returns at least one part, so Length - 1 is never negative.
                        string[] gridname = gridtab.Split('.');
                        int predindex = gridname.Length;
                        cBx_gridtabname.Items.Add(gridname[predindex - 1]);
                    }

                    if (a.Name == "Id" && a.Value.Contains("Form"))
                    {
                        String formtab = a.Value;

                        string[] formname = formtab.Split('.');
                        int prdindex = formname.Length;
                        cBx_formtabname.Items.Add(formname[prdindex - 1]);
                    }

                    // SubGrid
                    if (a.Name == "Id" && a.Value.Contains("SubGrid"))
                    {
                        String subgridtab = a.Value;

                        string[] subgridname = subgridtab.Split('.');
                        int subgridindex = subgridname.Length;
                        cBx_subgridtabname.Items.Add(subgridname[subgridindex - 1]);
                    }
                }
            }
        }

        /// <summary>
        /// Triggers when the Grid Check box is checked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        private void chkBx_grid_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box enables the grid group box. Unchecking it clears the tab, group and
            // button choices and the group text, then disables the group box, so a later recheck
            // starts with nothing chosen.
            if (chkBx_grid.Checked == true)
            {
                gBx_grid.Enabled = true;
            }
            else
            {
                cBx_gridtabname.SelectedItem = null;
                cBx_gridgroupname.SelectedItem = null;
                cBx_gridgroupname.Text = "";
                cBx_gridbuttonname.SelectedItem = null;
                gBx_grid.Enabled = false ;
            }
        }

        /// <summary>
        /// Triggers when the Form Check box is checked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        private void chkBx_form_CheckedChanged(object sender, EventArgs e)
        {
            // The form location follows the same enable and clear rule, using the form boxes.
            if (chkBx_form.Checked == true)
            {
                gBx_forms.Enabled = true;
            }
            else
            {
                cBx_formtabname.SelectedItem = null;
                cBx_formsgroupname.SelectedItem = null;
                cBx_formsgroupname.Text="";
                cBx_formbuttonname.SelectedItem = null;
                gBx_forms.Enabled = false;
            }
        }

        /// <summary>
        /// Triggers when the SubGrid Check box is checked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        private void chkBx_subgrid_CheckedChanged(object sender, EventArgs e)
        {
            // The subgrid location follows the same enable and clear rule, using the subgrid
            // boxes.
            if (chkBx_subgrid.Checked == true)
            {
                gBx_subgrid.Enabled = true;
            }
            else
            {
                cBx_subgridtabname.SelectedItem = null;
                cBx_subgridgroupsname.SelectedItem = null;
                cBx_subgridgroupsname.Text = "";
                cBx_subgridbuttonname.SelectedItem = null;
                gBx_subgrid.Enabled = false;
            }
        }

        /// <summary>
        /// Triggers when the tab selection is changed for Grid.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        private void cBx_gridtabname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid group list whenever the tab changes. Everything runs inside try,
            // so a bad comboBox1 selection or a missing file is shown in a message box instead of
            // leaving the handler.
            try
            {
                XmlDocument xmldocmnt = new XmlDocument();

                String tab_selection = "";

                String entityname = ((System.Data.DataRowView)(comboBox1.SelectedItem)).Row.ItemArray[0].ToString();

                // The list is cleared first, so a deselected tab leaves the group list empty.
                cBx_gridgroupname.Items.Clear();
                
                cBx_gridgroupname.Text = "";
                
                if (cBx_gridtabname.SelectedItem != null)
                {
                    tab_selection = cBx_gridtabname.SelectedItem.ToString();

                    xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");

                    XmlNodeList xnodelst = xmldocmnt.GetElementsByTagName("Group");

                    foreach (XmlNode xnode in xnodelst)
                    {
                        XmlAttributeCollection attr = xnode.Attributes;
                        foreach (XmlAttribute a in attr)
                        {
                            //checking the node with name "Id"
                            if (a.Name == "Id" && a.Value.Contains("HomepageGrid") && a.Value.Contains(tab_selection))
                            {
                                // Ribbon groups are listed by the last part of their Id; for
                                // example, an Id ending in MainTab.G shows as G. FindGroupToHide
                                // later matches that short name as a substring.
                                String gridgroup = a.Value;

                                string[] grdgrp = gridgroup.Split('.');

                                int lastindex = grdgrp.Length;

                                cBx_gridgroupname.Items.Add(grdgrp[lastindex - 1]);
                            }
                        }
                    }
                }
                // For MainTab, custom groups from customizations.xml are appended by their full Id
                // rather than the last part, which is what the exact-match fallback in
                // FindGroupToHide expects.
                if (tab_selection == "MainTab")
                {
                    xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
                    string[] tabnodearray = FindCustomGroup(xmldocmnt, "HomepageGrid", entityname);
                    xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");
                    if (tabnodearray != null)
                    {
                        for (int i = 0; i < tabnodearray.Length; i++)
                        {
                            if (tabnodearray[i] != null)
                            {
                                cBx_gridgroupname.Items.Add(tabnodearray[i]);
                            }
                        }
                        // This leaves no group chosen, so the user has to pick one before saving.
                        cBx_gridgroupname.SelectedItem = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() shows the exception type, the message and the stack trace.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Triggers when the tab selection is changed for form.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        private void cBx_formtabname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the grid tab handler, but keeps Group Ids that contain Form and uses
            // location Form for custom groups.
            try
            {
                XmlDocument xmldocmnt = new XmlDocument();

                String tab_frmselection = "";

                String entityname = ((System.Data.DataRowView)(comboBox1.SelectedItem)).Row.ItemArray[0].ToString();

                cBx_formsgroupname.Items.Clear();
                cBx_formsgroupname.Text = "";

                if (cBx_formtabname.SelectedItem != null)
                {
                    tab_frmselection = cBx_formtabname.SelectedItem.ToString();

                    xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");

                    XmlNodeList xnodelst = xmldocmnt.GetElementsByTagName("Group");

                    foreach (XmlNode xnode in xnodelst)
                    {
                        XmlAttributeCollection attr = xnode.Attributes;
                        foreach (XmlAttribute a in attr)
                        {
                            //checking the node with name "Id"
                            if (a.Name == "Id" && a.Value.Contains("Form") && a.Value.Contains(tab_frmselection))
                            {
                                String frmgroup = a.Value;

                                string[] frmgrp = frmgroup.Split('.');

                                int lastindex = frmgrp.Length;

                                cBx_formsgroupname.Items.Add(frmgrp[lastindex - 1]);
                            }
                        }
                    }
                }
                // For MainTab, the form's custom groups are appended by full Id, matching the
                // exact-match fallback used when saving.
                if (tab_frmselection == "MainTab")
                {
                    xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
                    string[] tabnodearray = FindCustomGroup(xmldocmnt, "Form", entityname);
                    xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");
                    if (tabnodearray != null)
                    {
                        for (int i = 0; i < tabnodearray.Length; i++)
                        {
                            if (tabnodearray[i] != null)
                            {
                                cBx_formsgroupname.Items.Add(tabnodearray[i]);
                            }
                        }
                        cBx_formsgroupname.SelectedItem = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Triggers when the tab selection is changed for SubGrid.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        private void cBx_subgridtabname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the grid tab handler, but keeps Group Ids that contain SubGrid and uses
            // location SubGrid for custom groups.
            try
            {
                XmlDocument xmldocmnt = new XmlDocument();

                String tab_subgridselection = "";

                String entityname = ((System.Data.DataRowView)(comboBox1.SelectedItem)).Row.ItemArray[0].ToString();

                cBx_subgridgroupsname.Items.Clear();
                cBx_subgridgroupsname.Text = "";

                if (cBx_subgridtabname.SelectedItem != null)
                {
                    tab_subgridselection = cBx_subgridtabname.SelectedItem.ToString();

                    xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");

                    XmlNodeList xnodelst = xmldocmnt.GetElementsByTagName("Group");

                    foreach (XmlNode xnode in xnodelst)
                    {
                        XmlAttributeCollection attr = xnode.Attributes;
                        foreach (XmlAttribute a in attr)
                        {
                            //checking the node with name "Id"
                            if (a.Name == "Id" && a.Value.Contains("SubGrid") && a.Value.Contains(tab_subgridselection))
                            {
                                String subgridgroup = a.Value;

                                string[] subgrdgrp = subgridgroup.Split('.');

                                int lastindex = subgrdgrp.Length;

                                cBx_subgridgroupsname.Items.Add(subgrdgrp[lastindex - 1]);
                            }
                        }
                    }
                }
                // For MainTab, the subgrid's custom groups are appended by full Id, matching the
                // exact-match fallback used when saving.
                if (tab_subgridselection == "MainTab")
                {
                    xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
                    string[] tabnodearray = FindCustomGroup(xmldocmnt, "SubGrid", entityname);
                    xmldocmnt.Load(RibbonBackup + "\\" + entityname + "Ribbon.xml");
                    if (tabnodearray != null)
                    {
                        for (int i = 0; i < tabnodearray.Length; i++)
                        {
                            if (tabnodearray[i] != null)
                            {
                                cBx_subgridgroupsname.Items.Add(tabnodearray[i]);
                            }
                        }
                        cBx_subgridgroupsname.SelectedItem = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while filling the list is shown in full, and the group box keeps
                // whatever was added before the failure.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}

/*
 * Handlers in this part of the tool's main form let a user pick ribbon buttons, groups and tabs of
 * the entity chosen in comboBox1, restore saved customization packages, undo hide actions and edit
 * button definitions. The hide panel works in two stages: a reset empties the tab lists and
 * invalidates the panel, and the next paint exports the entity ribbon through the CRM organization
 * service into RibbonBackup\<entity>Ribbon.xml and fills the tab lists from it. Choosing a group
 * then fills the matching button list from that ribbon file and from customizations.xml in
 * UnZipFolderPath. The show and edit handlers read and rewrite that same customizations.xml, and
 * enable the publish menu item after saving a change. Every handler shows errors through a message
 * box with the exception's full text rather than throwing further.
 */
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Client;
using Microsoft.Xrm.Client.Services;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Organization;
using System.ServiceModel;
using System.IO.Compression;
using System.Data;
using System.Linq;


namespace PelsaLix
{
    public partial class MSCRMTool : Form
    {
        #region Buttons
        /// <summary>
        /// Fills the sub-grid button list in the same way as FillHideButtonList does for the grid
        /// and form lists, with "SubGrid" as the location text. It draws on three sources in turn:
        /// ribbon buttons under the chosen tab and group, children of the matching custom group in
        /// customizations.xml, and whatever FindCustomButton returns.
        /// </summary>
        private void cBx_subgridgroupsname_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                 // The list is emptied before the null checks, so clearing the tab or group
                 // selection also leaves the button list empty rather than showing buttons from
                 // the earlier group.
                 cBx_subgridbuttonname.Items.Clear();

                if (cBx_subgridtabname.SelectedItem != null && cBx_subgridgroupsname.SelectedItem != null)
                {
                    String TabIdName = cBx_subgridtabname.SelectedItem.ToString();
                    String GroupIdName = cBx_subgridgroupsname.SelectedItem.ToString();
                    // The entity name is the first column of the DataRowView behind comboBox1.
                    // With no entity chosen the cast gives null and reading Row throws, which the
                    // catch below turns into a message box.
                    String EntityName = ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                    XmlDocument xmldocmnt = new XmlDocument();
                    // The file is the one ExportButtonCustomization writes; for an entity named
                    // "account" the path is RibbonBackup\accountRibbon.xml.
                    xmldocmnt.Load(RibbonBackup + '\\' + EntityName + "Ribbon.xml");

                    // GetElementsByTagName finds Button elements at any depth, so buttons from
                    // every tab and group are scanned and then filtered.
                    XmlNodeList elemList = xmldocmnt.GetElementsByTagName("Button");

                    foreach (XmlNode node in elemList)
                    {
                        XmlAttributeCollection nodeAttribtCollect = node.Attributes;

                        foreach (XmlAttribute xmlAttribt in nodeAttribtCollect)
                        {
                            // Both tests use Contains, a case-sensitive substring match, so any Id
                            // holding "SubGrid" anywhere passes, not only those with it as a whole
                            // segment.
                            if (xmlAttribt.Name == "Id" && xmlAttribt.Value.Contains("SubGrid"))
                            {
                                // The button's parent element is taken as its group container, and
                                // its Id decides whether the button belongs to the chosen tab and
                                // group.
                                XmlAttributeCollection nodeAttribtCollct = node.ParentNode.Attributes;
                                foreach (XmlAttribute xmlAttribtt in nodeAttribtCollct)
                                {
                                    if (xmlAttribtt.Name == "Id" && xmlAttribtt.Value.Contains(TabIdName))
                                    {
                                        String FullGPLocName = xmlAttribtt.Value;
                                        String[] spltGPLocName = FullGPLocName.Split('.');
                                        int lenspltGPLocName = spltGPLocName.Length;                                        
                                        // The second-to-last dot segment of the parent Id is
                                        // compared with the group name; for a parent Id
                                        // "Mscrm.SubGrid.account.MainTab.Management.Controls" it
                                        // is "Management". An Id with no dot gives index -1 and
                                        // throws into the catch below, leaving the list only
                                        // partly filled.
                                        FullGPLocName = spltGPLocName[lenspltGPLocName - 2];
                                        
                                        if (GroupIdName == FullGPLocName)
                                        {
                                              
                                            // Only the last dot segment of the button Id is
                                            // listed, so "Mscrm.SubGrid.account.AddNewStandard"
                                            // shows as "AddNewStandard".
                                            String FullNodeName = xmlAttribt.Value;
                                            String []spltNodeName= FullNodeName.Split('.');
                                            int lenspltNodeName = spltNodeName.Length;
                                            cBx_subgridbuttonname.Items.Add(spltNodeName[lenspltNodeName-1]);
                                            
                                        }
                                    }
                                }
                            }
                        }


                    }
                    /*-------------------------Custom Button Start---------------------------*/
                    xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
                    // Custom groups are matched on their whole Id, unlike the ribbon groups above,
                    // which are matched on one segment; the document now holds customizations.xml
                    // because Load replaces the earlier contents.
                    XmlNodeList GroupElemList = xmldocmnt.GetElementsByTagName("Group");
                    foreach (XmlNode Groupnode in GroupElemList)
                    {
                        XmlAttributeCollection GroupnodeAttribtCollect = Groupnode.Attributes;

                        foreach (XmlAttribute GroupxmlAttribt in GroupnodeAttribtCollect)
                        {
                            if (GroupxmlAttribt.Name == "Id" && GroupxmlAttribt.Value == GroupIdName)
                            {
                                // Buttons are taken from the grandchildren of the group (the
                                // group's child containers and their children), and each is listed
                                // with its full Id, not shortened.
                                XmlNodeList GroupSectionList = Groupnode.ChildNodes;
                                foreach (XmlNode GroupSectionnode in GroupSectionList)
                                {
                                    XmlNodeList ButtonNodeList = GroupSectionnode.ChildNodes;
                                    foreach (XmlNode ButtonListnode in ButtonNodeList)
                                    {
                                        XmlAttributeCollection ButtonnodeAttribtCollect = ButtonListnode.Attributes;

                                        foreach (XmlAttribute ButtonxmlAttribt in ButtonnodeAttribtCollect)
                                        {
                                            if (ButtonxmlAttribt.Name == "Id" && ButtonxmlAttribt.Value != "")
                                            {
                                                cBx_subgridbuttonname.Items.Add(ButtonxmlAttribt.Value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // FindCustomButton receives the customizations document; its result may be
                    // null and may hold null entries, and both cases are skipped below.
                    String[] SubGridsCustomButtons = FindCustomButton(xmldocmnt, "SubGrid", EntityName, TabIdName, GroupIdName);
                    xmldocmnt.Load(RibbonBackup + '\\' + EntityName + "Ribbon.xml");
                    if (SubGridsCustomButtons != null)
                    {
                        for (int count = 0; count < SubGridsCustomButtons.Length; count++)
                        {
                            if (SubGridsCustomButtons[count] != null)
                            {
                                cBx_subgridbuttonname.Items.Add(SubGridsCustomButtons[count]);
                            }

                        }
                        // The selection is cleared so no button looks chosen after the list is
                        // rebuilt; this happens only when FindCustomButton returned an array.
                        cBx_subgridbuttonname.SelectedItem = null;
                    }
                    /*---------------------------Custom Button End----------------------------------------*/  
                }
            }
            catch (Exception ex)
            {
                // ToString includes the exception type and stack trace, so the message box shows
                // the full failure.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Fills the grid button list from the ribbon and the custom buttons of the selected group.
        /// </summary>
        private void cBx_gridgroupname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "HomepageGrid" is matched by substring against ribbon button Ids and also passed to
            // FindCustomButton as the location.
            FillHideButtonList("HomepageGrid", cBx_gridtabname, cBx_gridgroupname, cBx_gridbuttonname);
        }
        /// <summary>
        /// Fills the form button list from the ribbon and the custom buttons of the selected group.
        /// </summary>
        private void cBx_formsgroupname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Form" is matched by substring, so any button Id containing those four letters in
            // that case passes the location test.
            FillHideButtonList("Form", cBx_formtabname, cBx_formsgroupname, cBx_formbuttonname);
        }
        /// <summary>
        /// Fills buttonList, as cBx_subgridgroupsname_SelectedIndexChanged fills the sub-grid list,
        /// with the buttons of the location whose tab and group are chosen in tabList and groupList.
        /// </summary>
        private void FillHideButtonList(string location, ComboBox tabList, ComboBox groupList, ComboBox buttonList)
        {
            try
            {
                // Emptied before the null checks, so clearing the tab or group selection empties
                // this button list too.
                buttonList.Items.Clear();

                if (tabList.SelectedItem != null && groupList.SelectedItem != null)
                {
                    String TabIdName = tabList.SelectedItem.ToString();
                    String GroupIdName = groupList.SelectedItem.ToString();
                    // Throws with no entity in comboBox1; the catch below reports it.
                    String EntityName = ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                    XmlDocument xmldocmnt = new XmlDocument();
                    xmldocmnt.Load(RibbonBackup + '\\' + EntityName + "Ribbon.xml");

                    XmlNodeList elemList = xmldocmnt.GetElementsByTagName("Button");

                    foreach (XmlNode node in elemList)
                    {
                        XmlAttributeCollection nodeAttribtCollect = node.Attributes;

                        foreach (XmlAttribute xmlAttribt in nodeAttribtCollect)
                        {
                            // The location text is matched as a substring of the button Id, e.g.
                            // "HomepageGrid" matches "Mscrm.HomepageGrid.account.NewRecord".
                            if (xmlAttribt.Name == "Id" && xmlAttribt.Value.Contains(location))
                            {
                                // The parent element's Id carries the tab and group; it must
                                // contain the tab name and have the group name as its
                                // second-to-last dot segment.
                                XmlAttributeCollection nodeAttribtCollct = node.ParentNode.Attributes;
                                foreach (XmlAttribute xmlAttribtt in nodeAttribtCollct)
                                {
                                    if (xmlAttribtt.Name == "Id" && xmlAttribtt.Value.Contains(TabIdName))
                                    {
                                        String FullGPLocName = xmlAttribtt.Value;
                                        String[] spltGPLocName = FullGPLocName.Split('.');
                                        int lenspltGPLocName = spltGPLocName.Length;
                                        // For
                                        // "Mscrm.HomepageGrid.account.MainTab.Actions.Controls"
                                        // this yields "Actions"; a parent Id with no dot gives
                                        // index -1 and the catch below stops the fill.
                                        FullGPLocName = spltGPLocName[lenspltGPLocName - 2];

                                        if (GroupIdName == FullGPLocName)
                                        {
                                            String FullNodeName = xmlAttribt.Value;
                                            String []spltNodeName= FullNodeName.Split('.');
                                            int lenspltNodeName = spltNodeName.Length;
                                            // The last dot segment of the button Id becomes the
                                            // list entry, so two buttons whose Ids differ only
                                            // earlier in the path appear with the same text.
                                            buttonList.Items.Add(spltNodeName[lenspltNodeName-1]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
                    // Load replaced the ribbon contents, so this searches customizations.xml for a
                    // Group whose Id equals the chosen group name exactly.
                    XmlNodeList GroupElemList = xmldocmnt.GetElementsByTagName("Group");
                    foreach (XmlNode Groupnode in GroupElemList)
                    {
                        XmlAttributeCollection GroupnodeAttribtCollect = Groupnode.Attributes;

                        foreach (XmlAttribute GroupxmlAttribt in GroupnodeAttribtCollect)
                        {
                            if (GroupxmlAttribt.Name == "Id" && GroupxmlAttribt.Value == GroupIdName)
                            {
                                XmlNodeList GroupSectionList = Groupnode.ChildNodes;
                                foreach (XmlNode GroupSectionnode in GroupSectionList)
                                {
                                    // Each grandchild of the matching group with a non-empty Id is
                                    // listed under its full Id.
                                    XmlNodeList ButtonNodeList = GroupSectionnode.ChildNodes;
                                    foreach (XmlNode ButtonListnode in ButtonNodeList)
                                    {
                                        XmlAttributeCollection ButtonnodeAttribtCollect = ButtonListnode.Attributes;

                                        foreach (XmlAttribute ButtonxmlAttribt in ButtonnodeAttribtCollect)
                                        {
                                            if (ButtonxmlAttribt.Name == "Id" && ButtonxmlAttribt.Value != "")
                                            {
                                                buttonList.Items.Add(ButtonxmlAttribt.Value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The same customizations document is passed here together with the location
                    // and the chosen entity, tab and group; a null result adds nothing.
                    String[] CustomButtons = FindCustomButton(xmldocmnt, location, EntityName, TabIdName, GroupIdName);
                    if (CustomButtons != null)
                    {
                        for (int count = 0; count < CustomButtons.Length; count++)
                        {
                            if (CustomButtons[count] != null)
                            {
                                buttonList.Items.Add(CustomButtons[count]);
                            }
                        }
                        // Resetting the selection inside this branch leaves the user to pick a
                        // button from the rebuilt list.
                        buttonList.SelectedItem = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Prepares the hide panel for hiding groups: group lists and labels are shown, button
        /// lists and labels are hidden, and the other panels are closed.
        /// </summary>
        private void hideGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBox1.SelectedItem != null)
                {
                    pnl_addbutton.Hide();
                    pnl_show.Hide();
                    pnl_editbutton.Hide();
                    // IsAccessible only controls whether the combo box is reported to
                    // accessibility tools; what the user can see is set by Visible below.
                    cBx_gridgroupname.IsAccessible = true;
                    cBx_formsgroupname.IsAccessible = true;
                    cBx_subgridgroupsname.IsAccessible = true;

                    cBx_gridbuttonname.IsAccessible = false;
                    cBx_formbuttonname.IsAccessible = false;
                    cBx_subgridbuttonname.IsAccessible = false;

                    lbl_gridgroupname.Visible = true;
                    lbl_formsgroupname.Visible = true;
                    lbl_subgridsgropname.Visible = true;

                    cBx_gridgroupname.Visible = true;
                    cBx_formsgroupname.Visible = true;
                    cBx_subgridgroupsname.Visible = true;


                    lbl_gridbuttonname.Visible = false;
                    lbl_formbuttonname.Visible = false;
                    lbl_subgridbuttonname.Visible = false;

                    cBx_gridbuttonname.Visible = false;
                    cBx_formbuttonname.Visible = false;
                    cBx_subgridbuttonname.Visible = false;
                    // ResetHidePanel runs before Show so the first paint of the panel finds empty
                    // tab lists and exports the ribbon again.
                    ResetHidePanel();
                    pnl_hidebutton.Show();
                }
                else
                {
                    // Without an entity the panel is not shown, since the paint handler and the
                    // list fills all read comboBox1.
                    MessageBox.Show("Entity is Required.");
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Same setup as hiding a group, except that button lists and labels are also shown so a
        /// single button can be picked.
        /// </summary>
        private void hideButtonToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBox1.SelectedItem != null)
                {
                    pnl_addbutton.Hide();
                    pnl_show.Hide();
                    pnl_editbutton.Hide();

                    cBx_gridgroupname.IsAccessible = true;
                    cBx_formsgroupname.IsAccessible = true;
                    cBx_subgridgroupsname.IsAccessible = true;

                    cBx_gridbuttonname.IsAccessible = true;
                    cBx_formbuttonname.IsAccessible = true;
                    cBx_subgridbuttonname.IsAccessible = true;

                    lbl_gridgroupname.Visible = true;
                    lbl_formsgroupname.Visible = true;
                    lbl_subgridsgropname.Visible = true;

                    lbl_gridbuttonname.Visible = true;
                    lbl_formbuttonname.Visible = true;
                    lbl_subgridbuttonname.Visible = true;

                    cBx_gridbuttonname.Visible = true;
                    cBx_formbuttonname.Visible = true;
                    cBx_subgridbuttonname.Visible = true;

                    cBx_gridgroupname.Visible = true;
                    cBx_formsgroupname.Visible = true;
                    cBx_subgridgroupsname.Visible = true;

                    // The reset clears every selection and the tab lists, so nothing chosen for
                    // the previous entity or mode carries over.
                    ResetHidePanel();
                    pnl_hidebutton.Show();
                }
                else
                {
                    MessageBox.Show("Entity is Required.");
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Clears the check boxes, selections, texts and tab lists of all three locations (grid,
        /// form, sub-grid) and queues a repaint.
        /// </summary>
        private void ResetHidePanel()
        {
            chkBx_subgrid.Checked = false;
            chkBx_grid.Checked = false;
            chkBx_form.Checked = false;

            // Selections are cleared from buttons up to tabs; when a group was selected, clearing
            // it raises that group's SelectedIndexChanged, whose handler then finds no group and
            // only empties its button list.
            cBx_gridbuttonname.SelectedItem = null;
            cBx_formbuttonname.SelectedItem = null;
            cBx_subgridbuttonname.SelectedItem = null;

            cBx_gridgroupname.SelectedItem = null;
            cBx_formsgroupname.SelectedItem = null;
            cBx_subgridgroupsname.SelectedItem = null;

            cBx_gridtabname.SelectedItem = null;
            cBx_formtabname.SelectedItem = null;
            cBx_subgridtabname.SelectedItem = null;

            cBx_gridbuttonname.Text = "";
            cBx_formbuttonname.Text = "";
            cBx_subgridbuttonname.Text = "";

            cBx_gridgroupname.Text = "";
            cBx_formsgroupname.Text = "";
            cBx_subgridgroupsname.Text = "";

            cBx_gridtabname.Text = "";
            cBx_formtabname.Text = "";
            cBx_subgridtabname.Text = "";

            // Emptied so that the next paint fills the tab lists afresh.
            cBx_gridtabname.Items.Clear();
            cBx_formtabname.Items.Clear();
            cBx_subgridtabname.Items.Clear();
            // Invalidate queues a paint, and pnl_hidebutton_Paint refills the tab lists because
            // they are now empty.
            pnl_hidebutton.Invalidate();
        }
        /// <summary>
        /// This handler runs on every repaint of the panel; while the tab lists are empty (after
        /// ResetHidePanel), it exports the ribbon again and fills them.
        /// </summary>
        private void pnl_hidebutton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // A repaint while a choice is being made (a message box closing over the panel)
                // must not refill the lists and drop the chosen tab.
                if (cBx_gridtabname.Items.Count > 0)
                {
                    return;
                }
                if (comboBox1.SelectedItem != null)
                {
                    // Read here only to build the ribbon file path; ExportButtonCustomization
                    // reads the same entity on its own.
                    String EntityName = ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                    /*------------Export Button Customization---------------------------*/
                    ExportButtonCustomization();
                    /*end*/
                    String filepath1 = System.IO.Path.GetFullPath(RibbonBackup + '\\' + EntityName + "Ribbon.xml");
                    // ExportButtonCustomization handles its own errors, so after a failed export
                    // this Load still runs and a missing ribbon file is reported by the catch
                    // below.
                    XmlDocument xmldocmnt = new XmlDocument();
                    xmldocmnt.Load(filepath1);
                    // The lists are cleared again so FillHidePanel starts from empty lists and
                    // adds each tab once. If it leaves cBx_gridtabname empty, every later repaint
                    // repeats the export.
                    cBx_gridtabname.Items.Clear(); cBx_formtabname.Items.Clear(); cBx_subgridtabname.Items.Clear();
                    FillHidePanel(xmldocmnt);
                }
                else
                {
                    MessageBox.Show("Entity is Required.");
                    return;
                }
            }



            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        /// <summary>
        /// Downloads the current ribbon definition of the chosen entity and writes it, uncompressed
        /// by unzipRibbon, as the only file in RibbonBackup.
        /// </summary>
        private void ExportButtonCustomization()
        {
            try
            {
                String EntityName = ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                // RibbonLocationFilters.All requests the form, home page grid and sub-grid ribbons
                // together, which the three button lists rely on.
                RetrieveEntityRibbonRequest retrieveEntityRibbonRequest = new Microsoft.Crm.Sdk.Messages.RetrieveEntityRibbonRequest
                {
                    RibbonLocationFilter = Microsoft.Crm.Sdk.Messages.RibbonLocationFilters.All,
                    EntityName = EntityName
                };
                // The request runs before any file is deleted, so a failing call leaves the
                // earlier backup files in place.
                RetrieveEntityRibbonResponse retrieveEntityRibbonResponse =
                (RetrieveEntityRibbonResponse)orgService.Execute(retrieveEntityRibbonRequest);
                #region Delete Existing Files
                String rstrpath = RibbonBackup;
                // Only top-level files are deleted; subfolders of RibbonBackup are left as they
                // are.
                string[] files = Directory.GetFiles(rstrpath);
                foreach (string file in files)
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                /*-------------------------*/
                #endregion 
                /*---New Creation Of File-----*/
                String path = System.IO.Path.GetFullPath(RibbonBackup + '\\' + EntityName + "Ribbon.xml");
                // WriteAllBytes below creates or overwrites the file, so the whole file ends up
                // holding only the new ribbon bytes.
                if (!File.Exists(path))
                {
                    FileStream fs = File.Create(path);
                    fs.Close();
                }
                /*--Ribbon Writing To File--*/
                File.WriteAllBytes(path, unzipRibbon(retrieveEntityRibbonResponse.CompressedEntityXml));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Sets up the hide panel for hiding whole tabs: group and button lists and labels are
        /// hidden, leaving only the tab lists in use.
        /// </summary>
        private void hideTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the group and button handlers, a missing entity here does nothing and
                // shows no message.
                if (comboBox1.SelectedItem != null)
                {
                    pnl_addbutton.Hide();
                    pnl_show.Hide();
                    pnl_editbutton.Hide();

                    cBx_gridgroupname.IsAccessible = false;
                    cBx_formsgroupname.IsAccessible = false;
                    cBx_subgridgroupsname.IsAccessible = false;

                    lbl_gridbuttonname.Visible = false;
                    lbl_formbuttonname.Visible = false;
                    lbl_subgridbuttonname.Visible = false;

                    lbl_gridgroupname.Visible = false;
                    lbl_formsgroupname.Visible = false;
                    lbl_subgridsgropname.Visible = false;


                    cBx_gridbuttonname.Visible = false;
                    cBx_formbuttonname.Visible = false;
                    cBx_subgridbuttonname.Visible = false;

                    cBx_gridgroupname.Visible = false;
                    cBx_formsgroupname.Visible = false;
                    cBx_subgridgroupsname.Visible = false;
                    // As in the other hide modes, the reset before Show makes the next paint
                    // export the ribbon and refill the tab lists.
                    ResetHidePanel();
                    pnl_hidebutton.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        #endregion
        #region ShowButton
        /// <summary>
        /// Replaces the files in UnZipFolderPath with the contents of Restore.zip from
        /// RestoreFolderpath.
        /// </summary>
        private void restorePreviousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string iterateFilesFrom = RestoreFolderpath + "\\";
                string directoryFiles = UnZipFolderPath + "\\";
                String rstrpath = UnZipFolderPath;
                // The working folder is emptied first so no file from the replaced package
                // survives; only top-level files are deleted, not subfolders. Without Restore.zip
                // nothing is deleted, and the unzip below reports the missing file.
                string[] files = File.Exists(iterateFilesFrom + "Restore.zip") ? Directory.GetFiles(rstrpath) : new string[0];
                foreach (string file in files)
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                // The success message appears only when UnZipFile returns true; a false result
                // shows nothing here.
                bool status = CRMHelper.UnZipFile(iterateFilesFrom + "Restore.zip", directoryFiles);
                if (status == true)
                {
                    MessageBox.Show("Previous customization restored successfully.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        /// <summary>
        /// Replaces the files in UnZipFolderPath with the package saved for the chosen entity,
        /// named "custom_" plus the entity name; for "account" that is custom_account.zip in
        /// ZipFolderPath.
        /// </summary>
        private void restoreOriginalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string iterateFilesFrom = ZipFolderPath + "\\";
                // Throws with no entity chosen; the catch below reports it and no file is deleted.
                String ZipFile = "custom_" + ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                string directoryFiles = UnZipFolderPath + "\\";
                String rstrpath = UnZipFolderPath;
                // As in the restore above, the working folder is emptied only when the zip exists.
                string[] files = File.Exists(iterateFilesFrom + ZipFile + ".zip") ? Directory.GetFiles(rstrpath) : new string[0];
                foreach (string file in files)
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                bool status = CRMHelper.UnZipFile(iterateFilesFrom + ZipFile + ".zip", directoryFiles);
                if (status == true)
                {
                    MessageBox.Show("Original customization restored successfully.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Removes the HideCustomAction whose Location equals the chosen Id, which makes that
        /// hidden control show again once published.
        /// </summary>
        private void saveToolshow_Click(object sender, EventArgs e)
        {
            try
            {
                int count = cBx_show.Items.Count;
                if (count > 0)
                {
                    if (cBx_show.SelectedItem != null)
                    {
                        String nd_id = cBx_show.SelectedItem.ToString();
                        XmlDocument xmldocmnt = new XmlDocument();
                        xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
                        // GetElementsByTagName returns a live list, and the method returns right
                        // after removing a node, so at most one matching entry is removed per
                        // click.
                        XmlNodeList elemList = xmldocmnt.GetElementsByTagName("HideCustomAction");
                        foreach (XmlNode node in elemList)
                        {
                            XmlAttributeCollection nodeAttribtCollect = node.Attributes;
                            foreach (XmlAttribute xmlAttribt in nodeAttribtCollect)
                            {
                                if (xmlAttribt.Name == "Location" && xmlAttribt.Value == nd_id)
                                {
                                    node.ParentNode.RemoveChild(node);
                                    pnl_show.Hide();
                                    // The save happens only when a match was found; with no
                                    // matching Location the file is left unchanged and no message
                                    // is shown.
                                    publishToCRMToolStripMenuItem1.Enabled = true;
                                    xmldocmnt.Save(UnZipFolderPath + "\\customizations.xml");
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select Id of control to Show.");
                        return;
                    }
                }
                else
                {
                    // An empty list means FillShowPanel found no hidden controls when the panel
                    // was opened.
                    MessageBox.Show("All controls are present.");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Opens the show panel alone and refills cBx_show from the current customizations.xml.
        /// </summary>
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                pnl_hidebutton.Hide();
                pnl_addbutton.Hide();
                pnl_show.Show();
                pnl_editbutton.Hide();
                cBx_show.Items.Clear();
                cBx_show.SelectedItem = null;
                cBx_show.Text = "";
                XmlDocument xmldocmnt = new XmlDocument();
                xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
                FillShowPanel(xmldocmnt);
                // FillShowPanel only reads the document, so this Save writes back the same nodes
                // that were loaded.
                xmldocmnt.Save(UnZipFolderPath + "\\customizations.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Lists the Location of every HideCustomAction in the document so the user can pick one to
        /// unhide.
        /// </summary>
        private void FillShowPanel(XmlDocument xmldocmnt)
        {

            try
            {
                int c = 0;
                int i = 0;
                XmlNodeList hideList = xmldocmnt.GetElementsByTagName("HideCustomAction");
                // With no HideCustomAction elements at all, the panel is hidden and a message is
                // shown instead of an empty list.
                int hideCount = hideList.Count;
                if (hideCount > 0)
                {
                    foreach (XmlNode node in hideList)
                    {
                        XmlAttributeCollection nodeAttribtCollect = node.Attributes;
                        foreach (XmlAttribute xmlAttribt in nodeAttribtCollect)
                        {
                            if (xmlAttribt.Name == "Location" && xmlAttribt.Value != "")
                            {
                                // The first pass counts non-empty Location attributes to size the
                                // array; the second pass uses the same test, so c ends equal to i.
                                // With three elements, one of which has an empty Location, i is 2
                                // and two entries are listed.
                                i++;
                            }
                        }
                    }
                    String[] ShowTopIds = new String[i];
                    foreach (XmlNode node in hideList)
                    {
                        XmlAttributeCollection nodeAttribtCollect = node.Attributes;
                        foreach (XmlAttribute xmlAttribt in nodeAttribtCollect)
                        {
                            if (xmlAttribt.Name == "Location" && xmlAttribt.Value != "")
                            {
                                ShowTopIds[c] = xmlAttribt.Value;
                                c++;
                            }
                        }
                    }
                    if (i != 0)
                    {
                        for (int count = 0; count < ShowTopIds.Length; count++)
                        {
                            // Entries are added in document order, and duplicate Locations appear
                            // more than once.
                            cBx_show.Items.Add(ShowTopIds[count]);
                        }
                    }
                    else
                    {
                        // Reached when elements exist but none carries a non-empty Location.
                        MessageBox.Show("All Controls are present.");
                        return;
                    }
                }
                else
                {
                    pnl_show.Hide();
                    MessageBox.Show("HideCustomAction not available.");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        #endregion
        #region Editbutton
        /// <summary>
        /// Saves the site map node chosen in trview_sitemap, picking the area, group or sub-area
        /// handler by how deep the node sits.
        /// </summary>
        private void saveChangesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (trview_sitemap.SelectedNode == null)
            {
                MessageBox.Show("Please select node");
                return;
            }
            String SelectedNode = trview_sitemap.SelectedNode.FullPath;
            // The depth is taken from the count of backslashes, the TreeView's default path
            // separator, in FullPath; for "SiteMap\Workplace\MyWork" the count is 2, so the node
            // is handled as a group whose parent is the area. Counts of 0 or above 3 save nothing.
            int Count = CountStringOccurrences(SelectedNode, "\\");
            if (Count == 1)
            {
                TreeNode area = trview_sitemap.SelectedNode;
                GetAreaAttributes(area, true);
            }
            if (Count == 2)
            {
                TreeNode Group = trview_sitemap.SelectedNode;
                TreeNode Area = Group.Parent;
                GetGroupAttributes(Group, Area, true);
            }
            if (Count == 3)
            {
                TreeNode SubArea = trview_sitemap.SelectedNode;
                TreeNode Group = SubArea.Parent;
                TreeNode Area = Group.Parent;
                GetSubAreaAttributes(SubArea, Group, Area, true);
            }
        }
        /// <summary>
        /// Returns the edit panel to its empty state: all text boxes cleared, the action URL,
        /// resource and function inputs disabled with their asterisk labels hidden, and tab, group
        /// and location enabled again.
        /// </summary>
        private void ResetEditPanel()
        {
            txtBx_sequence.Text = "";
            txtBx_tab.Text = "";
            txtBx_labeltext.Text = "";
            txtBx_ttiptitle.Text = "";
            txtBx_ttipdescription.Text = "";
            txtBx_group.Text = "";
            txtBx_img1616.Text = "";
            txtBx_img3232.Text = "";
            txtBx_actionurl.Text = "";
            lbl_actionurlastrk.Visible = false;
            lbl_resorseastrk.Visible = false;
            lbl_functionastrk.Visible = false;
            txtBx_actionurl.Enabled = false;
            txtBx_resourcename.Enabled = false;
            txtBx_functionname.Enabled = false;
            txtBx_resourcename.Text = "";
            txtBx_functionname.Text = "";
            txtBx_location.Text = "";
            txtBx_tab.Enabled = true;
            txtBx_group.Enabled = true;
            txtBx_location.Enabled = true;
            // When a button was selected, clearing the selection raises
            // cBx_buttonidvalue_SelectedIndexChanged, which with no selection only clears and
            // re-enables tab, group and location.
            cBx_buttonidvalue.SelectedItem = null;
        }
        /// <summary>
        /// Lists the Id of every Button element in customizations.xml in cBx_buttonidvalue; with no
        /// try block here, a load failure goes to the caller.
        /// </summary>
        private void FillEditPanel()
        {
            XmlDocument xmldocmnt = new XmlDocument();
            xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
            int c = 0;
            int i = 0;
            XmlNodeList elemList = xmldocmnt.GetElementsByTagName("Button");
            int listCount = elemList.Count;
            if (listCount > 0)
            {
                foreach (XmlNode node in elemList)
                {
                    XmlAttributeCollection nodeAttribtCollect = node.Attributes;

                    foreach (XmlAttribute xmlAttribt in nodeAttribtCollect)
                    {
                        if (xmlAttribt.Name == "Id" && xmlAttribt.Value != "")
                        {
                            // The same two-pass count-then-fill as FillShowPanel: both passes test
                            // for a non-empty Id, so the array is filled exactly.
                            i++;
                        }
                    }
                }
                String[] btnids = new String[i];
                foreach (XmlNode node in elemList)
                {
                    XmlAttributeCollection nodeAttribtCollect = node.Attributes;

                    foreach (XmlAttribute xmlAttribt in nodeAttribtCollect)
                    {
                        if (xmlAttribt.Name == "Id" && xmlAttribt.Value != "")
                        {
                            btnids[c] = xmlAttribt.Value;
                            c++;
                        }
                    }
                }
                if (i != 0)
                {
                    for (int count = 0; count < btnids.Length; count++)
                    {
                        // Ids are appended to whatever cBx_buttonidvalue already holds.
                        cBx_buttonidvalue.Items.Add(btnids[count]);
                    }
                }
                else
                {
                    MessageBox.Show("All Controls are present.");
                }
            }
            else
            {
                // With no Button elements the edit panel is hidden and a message shown.
                pnl_editbutton.Hide();
                MessageBox.Show("Button not available.");
            }
        }
        /// <summary>
        /// Saves the edited attributes of the chosen button into customizations.xml after a
        /// confirmation, then asks whether to go on to publishing.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (cBx_buttonidvalue.SelectedItem != null)
                {


                    XmlDocument xmldocmnt = new XmlDocument();
                    // The document is loaded before the confirmation, so answering No discards
                    // nothing but this unsaved copy.
                    xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
                    DialogResult savecustom = MessageBox.Show("Are you sure to Save Customizations click Yes.", "Save Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (savecustom == DialogResult.Yes)
                    {
                        String ActionUrl = txtBx_actionurl.Text;
                        String ResourceName = txtBx_resourcename.Text;
                        String Functionname = txtBx_functionname.Text;
                        // The button needs an action: either an action URL, or both a resource
                        // name and a function name. A resource name with an empty function name
                        // fails the test and nothing is saved.
                        if (ActionUrl != "" || (ResourceName != "" && Functionname != ""))
                        {
                            // The true flag is passed here on save; the selection handler below
                            // passes false with the same document type.
                            GetButtonAttributes(xmldocmnt, true);
                            xmldocmnt.Save(UnZipFolderPath + "\\customizations.xml");
                            publishToCRMToolStripMenuItem1.Enabled = true;
                            // Neither answer publishes here: Yes hides the edit panel, leaving
                            // publishing to the menu item enabled above, and No clears the panel
                            // for another edit.
                            DialogResult publish = MessageBox.Show("Are you sure to Publish Customizations To CRM then click Yes. To Customize Navigation pane of CRM click No.", "Publish Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (publish == DialogResult.Yes)
                            {
                                publishToCRMToolStripMenuItem1.Enabled = true;
                                pnl_editbutton.Hide();
                            }
                            if (publish == DialogResult.No)
                            {
                                ResetEditPanel();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please give Values.");
                            return;
                        }
                    }
                    if (savecustom == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Select Button Id");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// On each new selection the tab, group and location boxes are cleared and enabled before
        /// GetButtonAttributes runs, so values left from the previous button remain only where that
        /// call sets them again.
        /// </summary>
        private void cBx_buttonidvalue_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtBx_tab.Text = "";
            txtBx_tab.Enabled = true;
            txtBx_group.Text = "";
            txtBx_group.Enabled = true;
            txtBx_location.Text = "";
            txtBx_location.Enabled = true;
            if (cBx_buttonidvalue.SelectedItem != null)
            {
                XmlDocument xmldocmnt = new XmlDocument();
                xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml");
                // Called with false, unlike the save path, and the document is saved back to
                // customizations.xml straight after.
                GetButtonAttributes(xmldocmnt, false);
                xmldocmnt.Save(UnZipFolderPath + "\\customizations.xml");
            }
        }
        #endregion
    }
}

/*
 * Adds a button to one entity's ribbon by editing customizations.xml in the unzip folder, placing
 * it on the form, the subgrid and the homepage grid as their check boxes are ticked. Group choices
 * for grid, subgrid and form are checked before the file is opened, so any early return leaves the
 * file untouched. Each ticked location puts its button into a built-in group through a
 * CustomAction, into an existing custom group's Controls element, or into a newly built group with
 * its own scaling entry. All buttons share one command Id, which gets a CommandDefinition unless
 * CheckCommand reports one, and then the document is saved over the same file.
 */
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Client;
using Microsoft.Xrm.Client.Services;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata.Query;
using Microsoft.Xrm.Sdk.Query;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.ServiceModel.Description;
using System.Windows.Forms;
using System.Xml;

namespace PelsaLix
{
    public partial class MSCRMTool : Form
    {

        /// <summary>
        /// All input comes from form controls, nothing is returned, and problems are reported in
        /// message boxes. The three location check boxes are independent, so one call can add up to
        /// three buttons, with Ids starting "B_form", "B_subgrid" and "B_grid", that all point at
        /// "Cmd_Action_" plus the button Id. Each group combo box holds rows whose column 0 is
        /// compared with "New" and with built-in group names, and whose column 1 is the title that
        /// yields the lookup Id for an existing custom group.
        /// </summary>
        public void AppendXml()
        {
            // The cast and indexing assume comboBox1 has a selected DataRowView. Column 0 of that
            // row becomes the middle part of every ribbon Location written below, as in
            // "Mscrm.Form." + entityName + ".MainTab...".
            string entityName = ((DataRowView)(this.comboBox1.SelectedItem)).Row.ItemArray[0].ToString();
            string buttonName = this.txtBox_buttonname.Text;
            // Every branch that adds a button overwrites this value. 10 is kept only as the
            // Sequence of the first button in a newly built group.
            int sequence = 10;
            string resourceName = this.txtBox_resourcename.Text;
            string functionName = this.txtBox_functionname.Text;
            string url = this.txtBox_url.Text;
            // Spaces are removed and the text is lowercased, so "Send Mail" becomes "sendmail".
            // That value ends every Id written for this button, such as "B_gridsendmail" and
            // "Cmd_Action_sendmail". Two names that differ only in spaces or case therefore give
            // the same Ids.
            string buttonId = buttonName.Replace(" ", "");
            buttonId = buttonId.ToLower();
            // These stay empty for an unticked location. The writing code tests the check boxes
            // again, so an empty value is never used to build anything.
            string gridGroup = "";
            string subGridGroup = "";
            string formGroup = "";
            string gridGroupTitle = "";
            string gridGroupId = "";
            string formGroupTitle = "";
            string subGridGroupTitle = "";
            string subGridGroupId = "";
            string formGroupId = "";
            // An unticked grid box skips validation. A ticked box needs a selected row, and a row
            // of "New" also needs a title in txtBox_title.
            if (!this.chkBox_ongrid.Checked)
            {
            }
            else if (this.cbx_groupname.SelectedItem != null)
            {
                gridGroup = ((DataRowView)(this.cbx_groupname.SelectedItem)).Row.ItemArray[0].ToString();
                // For an existing group, the column-1 title is turned into a lookup Id the same
                // way as buttonId. For example, "My Tools" gives "mytools", which is later
                // searched for as the Controls Id "GridControl_mytools".
                if (gridGroup != "New")
                {
                    gridGroupTitle = ((DataRowView)(this.cbx_groupname.SelectedItem)).Row.ItemArray[1].ToString();
                    gridGroupId = gridGroupTitle.Replace(" ", "");
                    gridGroupId = gridGroupId.ToLower();
                }
                else if (gridGroup == "New")
                {
                    // The title is only checked for emptiness here. The text box is read again
                    // when the new group is built.
                    string newTitle = this.txtBox_title.Text;
                    if (newTitle == string.Empty)
                    {
                        // Nothing is written for a new group without a title.
                        MessageBox.Show("Please Give Title to New Custom Group");
                        return;
                    }
                }
            }
            else
            {
                // A ticked location without a group stops the method before anything is written.
                MessageBox.Show("Please Select Group");
                return;
            }
            // Subgrid validation follows the grid rules, using cBx_subgridgroupname and
            // txtBox_subgridtitle. The message texts are the same for all three locations, so a
            // message alone does not show which location failed.
            if (!this.chkBox_onsubgrid.Checked)
            {
            }
            else if (this.cBx_subgridgroupname.SelectedItem != null)
            {
                subGridGroup = ((DataRowView)(this.cBx_subgridgroupname.SelectedItem)).Row.ItemArray[0].ToString();
                if (subGridGroup != "New")
                {
                    subGridGroupTitle = ((DataRowView)(this.cBx_subgridgroupname.SelectedItem)).Row.ItemArray[1].ToString();
                    subGridGroupId = subGridGroupTitle.Replace(" ", "");
                    subGridGroupId = subGridGroupId.ToLower();
                }
                else if (subGridGroup == "New")
                {
                    string newTitle = this.txtBox_subgridtitle.Text;
                    if (newTitle == string.Empty)
                    {
                        MessageBox.Show("Please Give Title to New Custom Group");
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please Select Group");
                return;
            }
            // Form validation is the last check. After it, no message returns early from the
            // method; later problems only skip the editing and the save.
            if (!this.chkBox_onform.Checked)
            {
            }
            else if (this.cBx_formgroupname.SelectedItem != null)
            {
                formGroup = ((DataRowView)(this.cBx_formgroupname.SelectedItem)).Row.ItemArray[0].ToString();
                if (formGroup != "New")
                {
                    formGroupTitle = ((DataRowView)(this.cBx_formgroupname.SelectedItem)).Row.ItemArray[1].ToString();
                    formGroupId = formGroupTitle.Replace(" ", "");
                    formGroupId = formGroupId.ToLower();
                }
                else
                {
                    formGroup = ((DataRowView)(this.cBx_formgroupname.SelectedItem)).Row.ItemArray[0].ToString();
                    if (formGroup == "New")
                    {
                        string newTitle = this.txtBox_formtitle.Text;
                        if (newTitle == string.Empty)
                        {
                            MessageBox.Show("Please Give Title to New Custom Group");
                            return;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Please Select Group");
                return;
            }
            // The file must sit directly in UnZipFolderPath, joined with a backslash. When it is
            // missing, only the message is shown and nothing is written.
            string folder = this.UnZipFolderPath + @"\";
            if (!File.Exists(folder + "customizations.xml"))
            {
                MessageBox.Show("File does not exists");
            }
            else
            {
                XmlDocument document = new XmlDocument();
                document.Load(folder + "customizations.xml");
                // GetElementsByTagName searches the whole document by element name. Editing
                // continues only when exactly one RibbonDiffXml element exists. With zero or
                // several, the message is shown and the file is not saved.
                XmlNodeList ribbonDiffs = document.GetElementsByTagName("RibbonDiffXml");
                if ((ribbonDiffs.Count > 1) || (ribbonDiffs.Count == 0))
                {
                    MessageBox.Show("Too many RibbonDiffXml Exists");
                }
                else
                {
                    // This is the first CustomActions element in document order. Every
                    // CustomAction built below is appended as its last child, so new entries
                    // follow existing ones. The node variables declared next are reused by the
                    // form, subgrid and grid blocks in turn.
                    XmlNode customActions = document.GetElementsByTagName("CustomActions")[0];
                    XmlNode commandDefinition = null;
                    XmlNode customAction;
                    XmlNode commandUi;
                    XmlNode button;
                    XmlNode controls;
                    XmlNodeList groups;
                    XmlNode firstControls;
                    XmlNodeList allControls;
                    XmlNode scalingAction;
                    XmlNode scalingUi;
                    if (this.chkBox_onform.Checked)
                    {
                        // For the built-in form groups, the button is not put inside any existing
                        // element. It is wrapped in a CustomAction whose Location names the
                        // group's Controls._children. Its Sequence is calculatesequence's result
                        // plus 10, so a result of 40 gives "50".
                        if ((((formGroup == "Save") || (formGroup == "Collaborate")) || (formGroup == "ExportData")) || (formGroup == "Workflow"))
                        {
                            sequence = this.calculatesequence(document, formGroup);
                            sequence += 10;
                            customAction = document.CreateElement("CustomAction");
                            this.AddAttribute(customAction, "Id", "CI_formlevel" + buttonId);
                            this.AddAttribute(customAction, "Location", "Mscrm.Form." + entityName + ".MainTab." + formGroup + ".Controls._children");
                            commandUi = document.CreateElement("CommandUIDefinition");
                            button = document.CreateElement("Button");
                            this.AddAttribute(button, "Id", "B_form" + buttonId);
                            this.AddAttribute(button, "Command", "Cmd_Action_" + buttonId);
                            this.AddAttribute(button, "Sequence", sequence.ToString());
                            this.AddAttribute(button, "LabelText", buttonName);
                            this.AddAttribute(button, "ToolTipTitle", buttonName);
                            this.AddAttribute(button, "ToolTipDescription", "Form Level Button");
                            this.AddAttribute(button, "TemplateAlias", "o1");
                            this.AddAttribute(button, "Image16by16", this.img16);
                            this.AddAttribute(button, "Image32by32", this.img32);
                            // The CustomAction goes to the end of CustomActions. A newly created
                            // element has no children, so FirstChild is null, and InsertAfter with
                            // a null reference puts the new node at the start. That builds
                            // CustomAction > CommandUIDefinition > Button.
                            customActions.InsertAfter(customAction, customActions.LastChild);
                            customAction.InsertAfter(commandUi, customAction.FirstChild);
                            commandUi.InsertAfter(button, commandUi.FirstChild);
                        }
                        else if (formGroup != "New")
                        {
                            // For an existing custom form group, every Group element is searched
                            // for an Id attribute equal to the column-0 value. On each match, all
                            // Controls elements in the document are scanned for the Id
                            // "FormControl_" + formGroupId, which is the pattern the new-group
                            // branch writes. The button is appended as that element's last child.
                            // If no Group or Controls Id matches, no form button is added, but the
                            // command and the save still follow.
                            controls = null;
                            groups = document.GetElementsByTagName("Group");
                            foreach (XmlNode group in groups)
                            {
                                foreach (XmlAttribute attribute in group.Attributes)
                                {
                                    if ((attribute.Name == "Id") && (attribute.Value == formGroup))
                                    {
                                        controls = document.CreateElement("Controls");
                                        // The XmlNodeList indexer returns null for an empty list.
                                        // This test therefore skips the scan when the document has
                                        // no Controls element at all.
                                        firstControls = document.GetElementsByTagName("Controls")[0];
                                        if (firstControls != null)
                                        {
                                            allControls = document.GetElementsByTagName("Controls");
                                            foreach (XmlNode control in allControls)
                                            {
                                                foreach (XmlAttribute controlAttribute in control.Attributes)
                                                {
                                                    if ((controlAttribute.Name == "Id") && (controlAttribute.Value == "FormControl_" + formGroupId))
                                                    {
                                                        controls = control;
                                                        // calculatesequence receives the Group Id from
                                                        // column 0, and its result plus 10 becomes this
                                                        // button's Sequence.
                                                        sequence = this.calculatesequence(document, formGroup);
                                                        sequence += 10;
                                                        button = document.CreateElement("Button");
                                                        this.AddAttribute(button, "Id", "B_form" + buttonId);
                                                        this.AddAttribute(button, "Command", "Cmd_Action_" + buttonId);
                                                        this.AddAttribute(button, "Sequence", sequence.ToString());
                                                        this.AddAttribute(button, "LabelText", buttonName);
                                                        this.AddAttribute(button, "ToolTipTitle", buttonName);
                                                        this.AddAttribute(button, "ToolTipDescription", "Form Level Button");
                                                        this.AddAttribute(button, "TemplateAlias", "o1");
                                                        this.AddAttribute(button, "Image16by16", this.img16);
                                                        this.AddAttribute(button, "Image32by32", this.img32);
                                                        controls.InsertAfter(button, controls.LastChild);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A new form group needs two CustomActions. The first targets
                            // MainTab.Scaling._children with Sequence 1000 and holds a MaxSize of
                            // size LargeLarge. The second targets MainTab.Groups._children and
                            // holds the Group, with Sequence 52 and the Flexible2 template,
                            // containing a Controls element and the button at Sequence 10.
                            string groupTitle = this.txtBox_formtitle.Text;
                            // The title becomes the Controls Id suffix: "Extra Actions" gives
                            // "FormControl_extraactions". The existing-group branch searches for
                            // this Id when a later run selects this group and its row's column-1
                            // title is the same text.
                            string groupId = groupTitle.Replace(" ", "");
                            groupId = groupId.ToLower();
                            string entityLabel = this.comboBox1.Text;
                            sequence = 10;
                            scalingAction = document.CreateElement("CustomAction");
                            // Ids join "My", comboBox1's text, a fixed part and buttonId. With
                            // text "Account" and buttonId "mybutton", the group Id is
                            // "MyAccountFormCustomGroupmybutton". The MaxSize GroupId is built
                            // from the same pieces, which ties the scaling entry to the new group,
                            // and other button names give distinct Ids.
                            this.AddAttribute(scalingAction, "Id", "My" + entityLabel + "FormMaxSize.CustomAction" + buttonId);
                            this.AddAttribute(scalingAction, "Location", "Mscrm.Form." + entityName + ".MainTab.Scaling._children");
                            this.AddAttribute(scalingAction, "Sequence", "1000");
                            scalingUi = document.CreateElement("CommandUIDefinition");
                            XmlNode maxSize = document.CreateElement("MaxSize");
                            this.AddAttribute(maxSize, "Id", "My" + entityLabel + "FormMaxSize.CustomAction" + buttonId);
                            this.AddAttribute(maxSize, "GroupId", "My" + entityLabel + "FormCustomGroup" + buttonId);
                            this.AddAttribute(maxSize, "Sequence", "51");
                            this.AddAttribute(maxSize, "Size", "LargeLarge");
                            customAction = document.CreateElement("CustomAction");
                            this.AddAttribute(customAction, "Id", "My" + entityLabel + "FormCustomAction" + buttonId);
                            this.AddAttribute(customAction, "Location", "Mscrm.Form." + entityName + ".MainTab.Groups._children");
                            commandUi = document.CreateElement("CommandUIDefinition");
                            XmlNode newGroup = document.CreateElement("Group");
                            this.AddAttribute(newGroup, "Id", "My" + entityLabel + "FormCustomGroup" + buttonId);
                            this.AddAttribute(newGroup, "Title", groupTitle);
                            this.AddAttribute(newGroup, "Sequence", "52");
                            this.AddAttribute(newGroup, "Template", "Mscrm.Templates.Flexible2");
                            controls = document.CreateElement("Controls");
                            this.AddAttribute(controls, "Id", "FormControl_" + groupId);
                            button = document.CreateElement("Button");
                            this.AddAttribute(button, "Id", "B_form" + buttonId);
                            this.AddAttribute(button, "Command", "Cmd_Action_" + buttonId);
                            this.AddAttribute(button, "Sequence", sequence.ToString());
                            this.AddAttribute(button, "LabelText", buttonName);
                            this.AddAttribute(button, "ToolTipTitle", buttonName);
                            this.AddAttribute(button, "ToolTipDescription", "Form Level Button");
                            this.AddAttribute(button, "TemplateAlias", "o1");
                            this.AddAttribute(button, "Image16by16", this.img16);
                            this.AddAttribute(button, "Image32by32", this.img32);
                            // The scaling action is appended first and the group's CustomAction
                            // after it. Each nested InsertAfter against the FirstChild of a
                            // childless element inserts at the start, building Group > Controls >
                            // Button inside CommandUIDefinition.
                            customActions.InsertAfter(scalingAction, customActions.LastChild);
                            scalingAction.InsertAfter(scalingUi, scalingAction.FirstChild);
                            scalingUi.InsertAfter(maxSize, scalingUi.FirstChild);
                            customActions.InsertAfter(customAction, customActions.LastChild);
                            customAction.InsertAfter(commandUi, customAction.FirstChild);
                            commandUi.InsertAfter(newGroup, commandUi.FirstChild);
                            newGroup.InsertAfter(controls, newGroup.FirstChild);
                            controls.InsertAfter(button, controls.FirstChild);
                        }
                    }
                    // The subgrid block has the same three cases as the form block, with six
                    // built-in names: Management, Collaborate, ExportData, Workflow, Filters and
                    // Layout. Sequences come from calculatesubgridsequence, and button Ids start
                    // with "B_subgrid".
                    if (!this.chkBox_onsubgrid.Checked)
                    {
                    }
                    else if ((((((subGridGroup == "Management") || (subGridGroup == "Collaborate")) || (subGridGroup == "ExportData")) || (subGridGroup == "Workflow")) || (subGridGroup == "Filters")) || (subGridGroup == "Layout"))
                    {
                        // The result plus 10 becomes the Sequence. For entity "account" and group
                        // "Workflow", the Location is
                        // "Mscrm.SubGrid.account.MainTab.Workflow.Controls._children".
                        sequence = this.calculatesubgridsequence(document, subGridGroup);
                        sequence += 10;
                        customAction = document.CreateElement("CustomAction");
                        this.AddAttribute(customAction, "Id", "CI_SubGridlevel" + buttonId);
                        this.AddAttribute(customAction, "Location", "Mscrm.SubGrid." + entityName + ".MainTab." + subGridGroup + ".Controls._children");
                        commandUi = document.CreateElement("CommandUIDefinition");
                        button = document.CreateElement("Button");
                        this.AddAttribute(button, "Id", "B_subgrid" + buttonId);
                        this.AddAttribute(button, "Command", "Cmd_Action_" + buttonId);
                        this.AddAttribute(button, "Sequence", sequence.ToString());
                        this.AddAttribute(button, "LabelText", buttonName);
                        this.AddAttribute(button, "ToolTipTitle", buttonName);
                        this.AddAttribute(button, "ToolTipDescription", "SubGrid Level Button");
                        this.AddAttribute(button, "TemplateAlias", "o1");
                        this.AddAttribute(button, "Image16by16", this.img16);
                        this.AddAttribute(button, "Image32by32", this.img32);
                        customActions.InsertAfter(customAction, customActions.LastChild);
                        customAction.InsertAfter(commandUi, customAction.FirstChild);
                        commandUi.InsertAfter(button, commandUi.FirstChild);
                    }
                    else if (subGridGroup != "New")
                    {
                        // An existing custom subgrid group is found with the same
                        // Group-then-Controls scan as on the form, looking for the Controls Id
                        // "SubGridControl_" + subGridGroupId.
                        controls = null;
                        groups = document.GetElementsByTagName("Group");
                        foreach (XmlNode group in groups)
                        {
                            foreach (XmlAttribute attribute in group.Attributes)
                            {
                                if ((attribute.Name == "Id") && (attribute.Value == subGridGroup))
                                {
                                    controls = document.CreateElement("Controls");
                                    firstControls = document.GetElementsByTagName("Controls")[0];
                                    if (firstControls != null)
                                    {
                                        allControls = document.GetElementsByTagName("Controls");
                                        foreach (XmlNode control in allControls)
                                        {
                                            foreach (XmlAttribute controlAttribute in control.Attributes)
                                            {
                                                if ((controlAttribute.Name == "Id") && (controlAttribute.Value == "SubGridControl_" + subGridGroupId))
                                                {
                                                    controls = control;
                                                    sequence = this.calculatesubgridsequence(document, subGridGroup);
                                                    sequence += 10;
                                                    button = document.CreateElement("Button");
                                                    this.AddAttribute(button, "Id", "B_subgrid" + buttonId);
                                                    this.AddAttribute(button, "Command", "Cmd_Action_" + buttonId);
                                                    this.AddAttribute(button, "Sequence", sequence.ToString());
                                                    this.AddAttribute(button, "LabelText", buttonName);
                                                    this.AddAttribute(button, "ToolTipTitle", buttonName);
                                                    this.AddAttribute(button, "ToolTipDescription", "SubGrid Level Button");
                                                    this.AddAttribute(button, "TemplateAlias", "o1");
                                                    this.AddAttribute(button, "Image16by16", this.img16);
                                                    this.AddAttribute(button, "Image32by32", this.img32);
                                                    controls.InsertAfter(button, controls.LastChild);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A new subgrid group is built the same way as a new form group, with
                        // "SubGrid" in the Ids and "Mscrm.SubGrid." in the Locations. The title
                        // comes from txtBox_subgridtitle.
                        string groupTitle = this.txtBox_subgridtitle.Text;
                        string groupId = groupTitle.Replace(" ", "");
                        groupId = groupId.ToLower();
                        string entityLabel = this.comboBox1.Text;
                        sequence = 10;
                        scalingAction = document.CreateElement("CustomAction");
                        // The scaling action Id follows the same pattern as in the form and grid
                        // branches, each with its location's name, so ticking more than one "New"
                        // location for one button name gives distinct Ids.
                        this.AddAttribute(scalingAction, "Id", "My" + entityLabel + "SubGridMaxSize.CustomAction" + buttonId);
                        this.AddAttribute(scalingAction, "Location", "Mscrm.SubGrid." + entityName + ".MainTab.Scaling._children");
                        this.AddAttribute(scalingAction, "Sequence", "1000");
                        scalingUi = document.CreateElement("CommandUIDefinition");
                        XmlNode maxSize = document.CreateElement("MaxSize");
                        this.AddAttribute(maxSize, "Id", "My" + entityLabel + "SubGridMaxSize.CustomAction" + buttonId);
                        this.AddAttribute(maxSize, "GroupId", "My" + entityLabel + "SubGridCustomGroup" + buttonId);
                        this.AddAttribute(maxSize, "Sequence", "51");
                        this.AddAttribute(maxSize, "Size", "LargeLarge");
                        customAction = document.CreateElement("CustomAction");
                        this.AddAttribute(customAction, "Id", "My" + entityLabel + "SubGridCustomAction" + buttonId);
                        this.AddAttribute(customAction, "Location", "Mscrm.SubGrid." + entityName + ".MainTab.Groups._children");
                        // sequence was just set to 10, so this CustomAction and the button both
                        // carry Sequence "10".
                        this.AddAttribute(customAction, "Sequence", sequence.ToString());
                        commandUi = document.CreateElement("CommandUIDefinition");
                        XmlNode newGroup = document.CreateElement("Group");
                        this.AddAttribute(newGroup, "Id", "My" + entityLabel + "SubGridCustomGroup" + buttonId);
                        this.AddAttribute(newGroup, "Title", groupTitle);
                        this.AddAttribute(newGroup, "Sequence", "52");
                        this.AddAttribute(newGroup, "Template", "Mscrm.Templates.Flexible2");
                        controls = document.CreateElement("Controls");
                        this.AddAttribute(controls, "Id", "SubGridControl_" + groupId);
                        button = document.CreateElement("Button");
                        this.AddAttribute(button, "Id", "B_subgrid" + buttonId);
                        this.AddAttribute(button, "Command", "Cmd_Action_" + buttonId);
                        this.AddAttribute(button, "Sequence", sequence.ToString());
                        this.AddAttribute(button, "LabelText", buttonName);
                        this.AddAttribute(button, "ToolTipTitle", buttonName);
                        this.AddAttribute(button, "ToolTipDescription", "SubGrid Level Button");
                        this.AddAttribute(button, "TemplateAlias", "o1");
                        this.AddAttribute(button, "Image16by16", this.img16);
                        this.AddAttribute(button, "Image32by32", this.img32);
                        customActions.InsertAfter(scalingAction, customActions.LastChild);
                        scalingAction.InsertAfter(scalingUi, scalingAction.FirstChild);
                        scalingUi.InsertAfter(maxSize, scalingUi.FirstChild);
                        customActions.InsertAfter(customAction, customActions.LastChild);
                        customAction.InsertAfter(commandUi, customAction.FirstChild);
                        commandUi.InsertAfter(newGroup, commandUi.FirstChild);
                        newGroup.InsertAfter(controls, newGroup.FirstChild);
                        controls.InsertAfter(button, controls.FirstChild);
                    }
                    // The grid block writes "Mscrm.HomepageGrid." Locations and uses four built-in
                    // names. Filters and Layout are not among them, so choosing either here goes
                    // to the existing-custom-group scan, which looks for a Group with that Id.
                    if (!this.chkBox_ongrid.Checked)
                    {
                    }
                    else if ((((gridGroup == "Management") || (gridGroup == "Collaborate")) || (gridGroup == "ExportData")) || (gridGroup == "Workflow"))
                    {
                        // calculategridsequence receives the group name, and its result plus 10
                        // becomes the button's Sequence, just as in the form and subgrid cases.
                        sequence = this.calculategridsequence(document, gridGroup);
                        sequence += 10;
                        customAction = document.CreateElement("CustomAction");
                        this.AddAttribute(customAction, "Id", "CI_Gridlevel" + buttonId);
                        this.AddAttribute(customAction, "Location", "Mscrm.HomepageGrid." + entityName + ".MainTab." + gridGroup + ".Controls._children");
                        commandUi = document.CreateElement("CommandUIDefinition");
                        button = document.CreateElement("Button");
                        this.AddAttribute(button, "Id", "B_grid" + buttonId);
                        this.AddAttribute(button, "Command", "Cmd_Action_" + buttonId);
                        this.AddAttribute(button, "Sequence", sequence.ToString());
                        this.AddAttribute(button, "LabelText", buttonName);
                        this.AddAttribute(button, "ToolTipTitle", buttonName);
                        this.AddAttribute(button, "ToolTipDescription", "Grid Level Button");
                        this.AddAttribute(button, "TemplateAlias", "o1");
                        this.AddAttribute(button, "Image16by16", this.img16);
                        this.AddAttribute(button, "Image32by32", this.img32);
                        customActions.InsertAfter(customAction, customActions.LastChild);
                        customAction.InsertAfter(commandUi, customAction.FirstChild);
                        commandUi.InsertAfter(button, commandUi.FirstChild);
                    }
                    else if (gridGroup != "New")
                    {
                        // An existing custom grid group is found with the same scan as the other
                        // two locations, matching the Controls Id "GridControl_" + gridGroupId
                        // taken from the row's title.
                        controls = null;
                        groups = document.GetElementsByTagName("Group");
                        foreach (XmlNode group in groups)
                        {
                            foreach (XmlAttribute attribute in group.Attributes)
                            {
                                if ((attribute.Name == "Id") && (attribute.Value == gridGroup))
                                {
                                    controls = document.CreateElement("Controls");
                                    firstControls = document.GetElementsByTagName("Controls")[0];
                                    if (firstControls != null)
                                    {
                                        allControls = document.GetElementsByTagName("Controls");
                                        foreach (XmlNode control in allControls)
                                        {
                                            foreach (XmlAttribute controlAttribute in control.Attributes)
                                            {
                                                if ((controlAttribute.Name == "Id") && (controlAttribute.Value == "GridControl_" + gridGroupId))
                                                {
                                                    controls = control;
                                                    sequence = this.calculategridsequence(document, gridGroup);
                                                    sequence += 10;
                                                    button = document.CreateElement("Button");
                                                    this.AddAttribute(button, "Id", "B_grid" + buttonId);
                                                    this.AddAttribute(button, "Command", "Cmd_Action_" + buttonId);
                                                    this.AddAttribute(button, "Sequence", sequence.ToString());
                                                    this.AddAttribute(button, "LabelText", buttonName);
                                                    this.AddAttribute(button, "ToolTipTitle", buttonName);
                                                    this.AddAttribute(button, "ToolTipDescription", "Grid Level Button");
                                                    this.AddAttribute(button, "TemplateAlias", "o1");
                                                    this.AddAttribute(button, "Image16by16", this.img16);
                                                    this.AddAttribute(button, "Image32by32", this.img32);
                                                    controls.InsertAfter(button, controls.LastChild);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A new grid group takes its title from txtBox_title, the box checked
                        // during grid validation. Its Controls Id becomes "GridControl_" plus the
                        // title without spaces, in lowercase.
                        string groupTitle = this.txtBox_title.Text;
                        string groupId = groupTitle.Replace(" ", "");
                        groupId = groupId.ToLower();
                        string entityLabel = this.comboBox1.Text;
                        sequence = 10;
                        scalingAction = document.CreateElement("CustomAction");
                        // With comboBox1 text "Account" and buttonId "mybutton", this gives
                        // "MyAccountGridMaxSize.CustomActionmybutton". The MaxSize GroupId and the
                        // Group Id both use "MyAccountGridCustomGroupmybutton".
                        this.AddAttribute(scalingAction, "Id", "My" + entityLabel + "GridMaxSize.CustomAction" + buttonId);
                        this.AddAttribute(scalingAction, "Location", "Mscrm.HomepageGrid." + entityName + ".MainTab.Scaling._children");
                        this.AddAttribute(scalingAction, "Sequence", "1000");
                        scalingUi = document.CreateElement("CommandUIDefinition");
                        XmlNode maxSize = document.CreateElement("MaxSize");
                        this.AddAttribute(maxSize, "Id", "My" + entityLabel + "GridMaxSize.CustomAction" + buttonId);
                        this.AddAttribute(maxSize, "GroupId", "My" + entityLabel + "GridCustomGroup" + buttonId);
                        this.AddAttribute(maxSize, "Sequence", "51");
                        this.AddAttribute(maxSize, "Size", "LargeLarge");
                        customAction = document.CreateElement("CustomAction");
                        this.AddAttribute(customAction, "Id", "My" + entityLabel + "GridCustomAction" + buttonId);
                        this.AddAttribute(customAction, "Location", "Mscrm.HomepageGrid." + entityName + ".MainTab.Groups._children");
                        this.AddAttribute(customAction, "Sequence", sequence.ToString());
                        commandUi = document.CreateElement("CommandUIDefinition");
                        XmlNode newGroup = document.CreateElement("Group");
                        this.AddAttribute(newGroup, "Id", "My" + entityLabel + "GridCustomGroup" + buttonId);
                        this.AddAttribute(newGroup, "Title", groupTitle);
                        this.AddAttribute(newGroup, "Sequence", "52");
                        this.AddAttribute(newGroup, "Template", "Mscrm.Templates.Flexible2");
                        controls = document.CreateElement("Controls");
                        this.AddAttribute(controls, "Id", "GridControl_" + groupId);
                        button = document.CreateElement("Button");
                        this.AddAttribute(button, "Id", "B_grid" + buttonId);
                        this.AddAttribute(button, "Command", "Cmd_Action_" + buttonId);
                        this.AddAttribute(button, "Sequence", sequence.ToString());
                        this.AddAttribute(button, "LabelText", buttonName);
                        this.AddAttribute(button, "ToolTipTitle", buttonName);
                        this.AddAttribute(button, "ToolTipDescription", "Grid Level Button");
                        this.AddAttribute(button, "TemplateAlias", "o1");
                        this.AddAttribute(button, "Image16by16", this.img16);
                        this.AddAttribute(button, "Image32by32", this.img32);
                        // The insertion order matches the other new-group branches. The scaling
                        // action is appended to CustomActions before the group's CustomAction, and
                        // the group's children are nested by inserting at the start of each empty
                        // element.
                        customActions.InsertAfter(scalingAction, customActions.LastChild);
                        scalingAction.InsertAfter(scalingUi, scalingAction.FirstChild);
                        scalingUi.InsertAfter(maxSize, scalingUi.FirstChild);
                        customActions.InsertAfter(customAction, customActions.LastChild);
                        customAction.InsertAfter(commandUi, customAction.FirstChild);
                        commandUi.InsertAfter(newGroup, commandUi.FirstChild);
                        newGroup.InsertAfter(controls, newGroup.FirstChild);
                        controls.InsertAfter(button, controls.FirstChild);
                    }
                    // One command serves every button from this call, because each Button's
                    // Command is "Cmd_Action_" + buttonId. When no location is ticked, no command
                    // is built, but the document is still saved.
                    if ((this.chkBox_onform.Checked || this.chkBox_ongrid.Checked) || this.chkBox_onsubgrid.Checked)
                    {
                        // A true result from CheckCommand leaves CommandDefinitions as it is. The
                        // new buttons still refer to "Cmd_Action_" + buttonId.
                        bool commandExists = this.CheckCommand(document, buttonId);
                        if (!commandExists)
                        {
                            // The definition goes to the end of the first CommandDefinitions
                            // element in the document. It has one EnableRule with Id
                            // "Mscrm.Enabled" and an empty DisplayRules.
                            XmlNode commandDefinitions = document.GetElementsByTagName("CommandDefinitions")[0];
                            commandDefinition = document.CreateElement("CommandDefinition");
                            this.AddAttribute(commandDefinition, "Id", "Cmd_Action_" + buttonId);
                            XmlNode enableRules = document.CreateElement("EnableRules");
                            XmlNode enableRule = document.CreateElement("EnableRule");
                            this.AddAttribute(enableRule, "Id", "Mscrm.Enabled");
                            XmlNode displayRules = document.CreateElement("DisplayRules");
                            XmlNode actions = document.CreateElement("Actions");
                            XmlNode action = null;
                            // The action element depends on cBx_action's selected text. "Url"
                            // gives a Url element whose Address is the txtBox_url text. "Script"
                            // gives a JavaScriptFunction; for resource "new_tools.js", its Library
                            // is "$webresource:new_tools.js" and its FunctionName is taken from
                            // txtBox_functionname.
                            if (this.cBx_action.SelectedItem.ToString() == "Url")
                            {
                                action = document.CreateElement("Url");
                                this.AddAttribute(action, "Address", url);
                            }
                            else if (this.cBx_action.SelectedItem.ToString() == "Script")
                            {
                                action = document.CreateElement("JavaScriptFunction");
                                this.AddAttribute(action, "Library", "$webresource:" + resourceName);
                                this.AddAttribute(action, "FunctionName", functionName);
                            }
                            // The child order comes from the insertion order. EnableRules goes in
                            // first, at the start. Actions is inserted after the first child,
                            // giving EnableRules, Actions. DisplayRules is then inserted after the
                            // first child, giving EnableRules, DisplayRules, Actions. Reordering
                            // these calls changes the order of the written XML.
                            commandDefinitions.InsertAfter(commandDefinition, commandDefinitions.LastChild);
                            commandDefinition.InsertAfter(enableRules, commandDefinition.FirstChild);
                            enableRules.InsertAfter(enableRule, enableRules.FirstChild);
                            commandDefinition.InsertAfter(actions, commandDefinition.FirstChild);
                            commandDefinition.InsertAfter(displayRules, commandDefinition.FirstChild);
                            actions.InsertAfter(action, actions.FirstChild);
                        }
                    }
                    // The edited document overwrites the customizations.xml it was loaded from.
                    // This point is reached only when the file existed and exactly one
                    // RibbonDiffXml was found.
                    document.Save(folder + "customizations.xml");
                }
            }
        }
    }
}

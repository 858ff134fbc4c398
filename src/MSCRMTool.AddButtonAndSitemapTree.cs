/*
 * Adds ribbon buttons to an entity's form, homepage grid or subgrid, and edits its sitemap through
 * a tree view. CheckButton and CheckCommand scan a loaded customizations.xml for Button and
 * CommandDefinition Ids built from fixed prefixes plus the button id. Each placement checkbox
 * reloads customizations.xml from UnZipFolderPath, binds its group list from CRMHelper.checkgroup,
 * and clears or disables dependent fields. SiteMapLoad builds a SiteMap, Area, Group, SubArea tree
 * whose node keys are an element name, a space and its Id. Selecting a node sets menus and
 * attribute fields by depth, and GetGroupAttributes reads or writes a group's attributes in the
 * file under SitemapUnzip.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Client;
using Microsoft.Xrm.Client.Services;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml;

namespace PelsaLix
{
    public partial class MSCRMTool : System.Windows.Forms.Form
    {
        //For Appending Button On Form And Grid And SubGrid
        public bool CheckButton(XmlDocument xmlDoc, string buttonId)
        {
            // Returns true if any enabled placement already has its button. Each match also
            // appends a placement code to _ButtonPresentOn: "2" for form, "1" for grid, "3" for
            // subgrid. The string is cleared first, so it holds only this check's codes.
            bool isButtonPresent = false;
            _ButtonPresentOn = "";
            // GetElementsByTagName returns every Button element in the whole document, whatever
            // entity it belongs to, so a match anywhere counts; for buttonId "X" the Ids sought
            // are "B_formX", "B_gridX" and "B_subgridX".
            XmlNodeList nodes = xmlDoc.GetElementsByTagName("Button");
            foreach (XmlNode node in nodes)
            {
                XmlAttributeCollection attr = node.Attributes;
                foreach (XmlAttribute attribute in attr)
                {
                    // The checkboxes are read inside the loop, so an unchecked placement is never
                    // matched even if its button exists; codes are appended in document order, so
                    // two matching buttons can yield "21", and a repeated Id yields the same code
                    // twice.
                    if (chkBox_onform.Checked)
                    {
                        if (attribute.Name == "Id" && attribute.Value == "B_form" + buttonId)
                        {
                            isButtonPresent = true;
                            _ButtonPresentOn += "2";
                        }
                    }
                    if (chkBox_ongrid.Checked)
                    {
                        if (attribute.Name == "Id" && attribute.Value == "B_grid" + buttonId)
                        {
                            isButtonPresent = true;
                            _ButtonPresentOn += "1";
                        }
                    }
                    if (chkBox_onsubgrid.Checked)
                    {
                        if (attribute.Name == "Id" && attribute.Value == "B_subgrid" + buttonId)
                        {
                            isButtonPresent = true;
                            _ButtonPresentOn += "3";
                        }
                    }
                }
            }
            return isButtonPresent;
        }
        //For Appending Command For Action(Url,Script)
        public bool CheckCommand(XmlDocument xmlDoc, string buttonId)
        {
            // Unlike CheckButton, this ignores the placement checkboxes and records nothing about
            // where the match was; one CommandDefinition anywhere with Id "Cmd_Action_" + buttonId
            // is enough to return true.
            bool isCommandPresent = false;
            XmlNodeList nodes = xmlDoc.GetElementsByTagName("CommandDefinition");
            foreach (XmlNode node in nodes)
            {
                XmlAttributeCollection attr = node.Attributes;
                foreach (XmlAttribute attribute in attr)
                {
                    if (attribute.Name == "Id" && attribute.Value == "Cmd_Action_" + buttonId)
                    {
                        isCommandPresent = true;
                    }
                }
            }
            return isCommandPresent;
        }
        /// <summary>
        /// Switches the inputs between a Url action and a Script action; the fields of the action
        /// not chosen are emptied as well as disabled, so a value typed for the other action is not
        /// left behind. Any other selection, or none, leaves the controls as they are.
        /// </summary>
        private void cBx_action_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cBx_action.SelectedItem != null)
            {
                if (cBx_action.SelectedItem.ToString() == "Url")
                {
                    txtBox_url.Enabled = true;
                    txtBox_functionname.Enabled = false;
                    txtBox_resourcename.Enabled = false;
                    lbl_urlastrk.Visible = true;
                    lbl_rscname.Visible = false;
                    lbl_funname.Visible = false;
                    txtBox_functionname.Text = "";
                    txtBox_resourcename.Text = "";
                }
                if (cBx_action.SelectedItem.ToString() == "Script")
                {
                    txtBox_functionname.Enabled = true;
                    txtBox_resourcename.Enabled = true;
                    lbl_urlastrk.Visible = false;
                    lbl_rscname.Visible = true;
                    lbl_funname.Visible = true;
                    txtBox_url.Enabled = false;
                    txtBox_url.Text = "";
                }
            }
        }

        private void cbx_groupname_SelectedIndexChanged(object sender, EventArgs e)
        {
            string groupname = cbx_groupname.Text;
            // Only the "New" entry enables the grid title; choosing an existing group, or a null
            // selection giving empty text, clears and disables it.
            if (groupname == "New")
            {
                txtBox_title.Enabled = true;
                lbl_gridtitleastrk.Visible = true;
            }
            else
            {
                txtBox_title.Text = "";
                txtBox_title.Enabled = false;
                lbl_gridtitleastrk.Visible = false;
            }
        }

        /// <summary>
        /// The three placement handlers share one pattern: first re-sync the other two placements'
        /// controls to their checkboxes, then reload customizations.xml and refresh only this
        /// handler's own group list. The file is read again on every toggle, so a missing or
        /// unreadable file throws here.
        /// </summary>
        private void chkBox_onform_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_ongrid.Checked == true)
            {
                cbx_groupname.Enabled = true;
                lbl_gridastrk.Visible = true;
            }
            else
            {
                txtBox_title.Text = "";
                txtBox_title.Enabled = false;
                lbl_gridastrk.Visible = false;
                cbx_groupname.SelectedItem = null;
                cbx_groupname.Enabled = false;
            }
            if (chkBox_onsubgrid.Checked == true)
            {
                cBx_subgridgroupname.Enabled = true;
                lbl_subgridastrk.Visible = true;
            }
            else
            {
                txtBox_subgridtitle.Text = "";
                txtBox_subgridtitle.Enabled = false;
                lbl_subgridastrk.Visible = false;
                cBx_subgridgroupname.SelectedItem = null;
                cBx_subgridgroupname.Enabled = false;
            }
            // Column 0 of the bound row is taken as the entity name; this cast throws if no entity
            // is selected or the item is not a DataRowView.
            string EntityName = ((DataRowView)(comboBox1.SelectedItem)).Row.ItemArray[0].ToString();
            string folder = UnZipFolderPath + "\\";

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(folder + "customizations.xml");

            if (chkBox_onform.Checked == true)
            {
                cBx_formgroupname.Enabled = true;
                lbl_formastrk.Visible = true;
                // The returned table must have GroupName and GroupId columns, since they are bound
                // as display and value members just below.
                DataTable dtable = CRMHelper.checkgroup(xmlDoc, "Form", EntityName, true);
                cBx_formgroupname.DataSource = dtable;
                cBx_formgroupname.DisplayMember = "GroupName";
                cBx_formgroupname.ValueMember = "GroupId";
                // Binding a DataSource normally selects its first row; clearing the selection
                // makes the user pick a group, and it leaves the form title disabled until "New"
                // is chosen.
                cBx_formgroupname.SelectedItem = (null);
            }
            else
            {
                cBx_formgroupname.SelectedItem = (null);
                txtBox_title.Text = "";
                txtBox_subgridtitle.Text = "";
                txtBox_formtitle.Text = "";
                lbl_formastrk.Visible = false;
                lbl_formtitleastrk.Visible = false;
                txtBox_formtitle.Enabled = false;
                cBx_formgroupname.Enabled = false;
            }
        }
        private void chkBox_ongrid_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_onform.Checked == true)
            {
                cBx_formgroupname.Enabled = true;
                lbl_formastrk.Visible = true;
            }
            else
            {
                cBx_formgroupname.SelectedItem = (null);
                txtBox_formtitle.Text = "";
                lbl_formastrk.Visible = false;
                txtBox_formtitle.Enabled = false;
                cBx_formgroupname.Enabled = false;
            }
            if (chkBox_onsubgrid.Checked == true)
            {
                cBx_subgridgroupname.Enabled = true;
                lbl_subgridastrk.Visible = true;
            }
            else
            {
                txtBox_subgridtitle.Text = "";
                txtBox_subgridtitle.Enabled = false;
                lbl_subgridastrk.Visible = false;
                cBx_subgridgroupname.SelectedItem = null;
                cBx_subgridgroupname.Enabled = false;
            }
            string EntityName = ((DataRowView)(comboBox1.SelectedItem)).Row.ItemArray[0].ToString();
            string folder = UnZipFolderPath + "\\";

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(folder + "customizations.xml");

            if (chkBox_ongrid.Checked == true)
            {
                cbx_groupname.Enabled = true;
                lbl_gridastrk.Visible = true;
                // Same flow as the form handler, but asks checkgroup for the "HomepageGrid"
                // location and fills the grid group list.
                DataTable dtable = CRMHelper.checkgroup(xmlDoc, "HomepageGrid", EntityName, true);
                cbx_groupname.DataSource = dtable;
                cbx_groupname.DisplayMember = "GroupName";
                cbx_groupname.ValueMember = "GroupId";
                cbx_groupname.SelectedItem = (null);
            }
            else
            {
                cbx_groupname.SelectedItem = (null);
                txtBox_title.Text = "";
                txtBox_title.Enabled = false;
                txtBox_formtitle.Text = "";
                lbl_gridastrk.Visible = false;
                lbl_gridtitleastrk.Visible = false;
                txtBox_subgridtitle.Text = "";
                cbx_groupname.Enabled = false;
            }
        }

        private void cBx_formgroupname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the "New" entry enables the form title; any other choice empties and disables
            // it.
            string groupname = cBx_formgroupname.Text;
            if (groupname == "New")
            {
                txtBox_formtitle.Enabled = true;
                lbl_formtitleastrk.Visible = true;
            }
            else
            {
                txtBox_formtitle.Text = "";
                txtBox_formtitle.Enabled = false;
                lbl_formtitleastrk.Visible = false;
            }
        }

        private void comboBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Changing the selected entity disables the add-button and publish menu items.
            addButtonToolStripMenuItem.Enabled = false;
            publishToCRMToolStripMenuItem1.Enabled = false;
        }

        private void chkBox_onsubgrid_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_onform.Checked == true)
            {
                cBx_formgroupname.Enabled = true;
                lbl_formastrk.Visible = true;
            }
            else
            {
                cBx_formgroupname.SelectedItem = (null);
                txtBox_formtitle.Text = "";
                lbl_formastrk.Visible = false;
                txtBox_formtitle.Enabled = false;
                cBx_formgroupname.Enabled = false;
            }
            if (chkBox_ongrid.Checked == true)
            {
                cbx_groupname.Enabled = true;
                lbl_gridastrk.Visible = true;
            }
            else
            {
                txtBox_title.Text = "";
                txtBox_title.Enabled = false;
                lbl_gridastrk.Visible = false;
                cbx_groupname.SelectedItem = null;
                cbx_groupname.Enabled = false;
            }
            string EntityName = ((DataRowView)(comboBox1.SelectedItem)).Row.ItemArray[0].ToString();
            string folder = UnZipFolderPath + "\\";

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(folder + "customizations.xml");

            if (chkBox_onsubgrid.Checked == true)
            {
                cBx_subgridgroupname.Enabled = true;
                lbl_subgridastrk.Visible = true;
                // Same flow as the other placement handlers, using the "SubGrid" location for the
                // subgrid group list.
                DataTable dtable = CRMHelper.checkgroup(xmlDoc, "SubGrid", EntityName, true);
                cBx_subgridgroupname.DataSource = dtable;
                cBx_subgridgroupname.DisplayMember = "GroupName";
                cBx_subgridgroupname.ValueMember = "GroupId";
                cBx_subgridgroupname.SelectedItem = (null);
            }
            else
            {
                cBx_subgridgroupname.SelectedItem = (null);
                txtBox_formtitle.Text = "";
                txtBox_title.Text = "";
                lbl_subgridastrk.Visible = false;
                lbl_subgridtitleastrk.Visible = false;
                txtBox_subgridtitle.Text = "";
                txtBox_subgridtitle.Enabled = false;
                cBx_subgridgroupname.Enabled = false;
            }
        }

        private void cBx_subgridgroupname_SelectedIndexChanged(object sender, EventArgs e)
        {
            string groupname = cBx_subgridgroupname.Text;
            // Only the "New" entry enables the subgrid title; any other choice empties and
            // disables it.
            if (groupname == "New")
            {
                txtBox_subgridtitle.Enabled = true;
                lbl_subgridtitleastrk.Visible = true;
            }
            else
            {
                txtBox_subgridtitle.Text = "";
                lbl_subgridtitleastrk.Visible = false;
                txtBox_subgridtitle.Enabled = false;
            }
        }
        #region Sitemap

        //To Load Sitemap Tree
        private void SiteMapLoad(XmlDocument xmlDoc)
        {
            // These counters are child indexes into the tree, used to find the parent node for
            // each insert. AreaCount and GroupCount follow the Area and Group nodes added, so an
            // element without an Id does not shift them.
            int SiteMapCount = 0;
            int AreaCount = 0;
            int GroupCount = 0;
            int SubAreaCount = 0;
            //Load SiteMap By Default Because SiteMap Is Always Present
            XmlNodeList root = xmlDoc.GetElementsByTagName("SiteMap");
            foreach (XmlNode _root in root)
            {
                // The SiteMap element name is both key and text of the root tree node;
                // SiteMapCount stays 0, so every area goes under the first root node.
                trview_sitemap.Nodes.Add(_root.Name, _root.Name);
                // Areas are collected from the whole document, not only from under _root.
                XmlNodeList area = xmlDoc.GetElementsByTagName("Area");
                foreach (XmlNode _area in area)
                {
                    string areaname = _area.Name;
                    XmlAttributeCollection attrarea = _area.Attributes;
                    foreach (XmlAttribute attrur in attrarea)
                    {
                        // Areas with a missing or empty Id add no node, and AreaCount below stays
                        // the index of the next Area node.
                        if (attrur.Name == "Id" && attrur.Value != "")
                        {
                            trview_sitemap.SelectedNode = trview_sitemap.Nodes[SiteMapCount];
                            // The key is "Area" plus a space plus the Id, and the text wraps the
                            // Id in brackets; for Id "Settings" the key is "Area Settings" and the
                            // text "Area ( Settings ) ". The Get...Attributes methods later split
                            // the key at its first space into element name and Id.
                            trview_sitemap.SelectedNode.Nodes.Add(areaname + " " + attrur.Value, areaname + " ( " + attrur.Value + " ) ");

                            XmlNodeList group = _area.ChildNodes;
                            foreach (XmlNode _group in group)
                            {
                                string groupname = _group.Name;
                                if (groupname == "Group")
                                {
                                    XmlAttributeCollection attributegroup = _group.Attributes;
                                    foreach (XmlAttribute attribgroup in attributegroup)
                                    {
                                        if (attribgroup.Name == "Id" && attribgroup.Value != "")
                                        {
                                            // AreaCount equals the area count before this area was
                                            // added, so it indexes the area node just created.
                                            trview_sitemap.SelectedNode = trview_sitemap.Nodes[SiteMapCount].Nodes[AreaCount];
                                            trview_sitemap.SelectedNode.Nodes.Add(groupname + " " + attribgroup.Value, groupname + " ( " + attribgroup.Value + " ) ");

                                            XmlNodeList subarea = _group.ChildNodes;
                                            foreach (XmlNode _subarea in subarea)
                                            {
                                                string subareaname = _subarea.Name;
                                                if (subareaname == "SubArea")
                                                {
                                                    XmlAttributeCollection attributsubarea = _subarea.Attributes;
                                                    foreach (XmlAttribute attribsubarea in attributsubarea)
                                                    {
                                                        if (attribsubarea.Name == "Id" && attribsubarea.Value != "")
                                                        {
                                                            // GroupCount indexes the group node just added under
                                                            // the current area, and subareas are attached to it
                                                            // with the same key and text pattern.
                                                            trview_sitemap.SelectedNode = trview_sitemap.Nodes[SiteMapCount].Nodes[AreaCount].Nodes[GroupCount];
                                                            trview_sitemap.SelectedNode.Nodes.Add(subareaname + " " + attribsubarea.Value, subareaname + " ( " + attribsubarea.Value + " ) ");
                                                        }
                                                    }
                                                    SubAreaCount = SubAreaCount + 1;
                                                }
                                            }
                                        }
                                    }
                                    SubAreaCount = 0;
                                    // After each Group element, GroupCount becomes the number of
                                    // group nodes under the current area, the index the next group
                                    // will take; after two groups with Ids it is 2.
                                    GroupCount = trview_sitemap.Nodes[SiteMapCount].Nodes[AreaCount].Nodes.Count;
                                }
                            }
                        }
                    }
                    GroupCount = 0;
                    // Same bookkeeping one level up: after three areas with Ids, AreaCount is 3,
                    // and an area without an Id leaves it unchanged because no node was added.
                    AreaCount = trview_sitemap.Nodes[SiteMapCount].Nodes.Count;
                }
            }

        }
        /// <summary>
        /// Counts non-overlapping matches by resuming each search just past the last match;
        /// "a\\b\\c" with "\\" gives 2, and "aaa" with "aa" gives 1.
        /// </summary>
        public static int CountStringOccurrences(string text, string pattern)
        {
            int count = 0;
            int i = 0;
            while ((i = text.IndexOf(pattern, i)) != -1)
            {
                i += pattern.Length;
                count++;
            }
            return count;
        }
        #region Attribute

        //When Its Area OR SubArea OR Group
        private void trview_sitemap_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // FullPath joins node texts with the tree's path separator, so the count of
            // backslashes is the node depth: 0 SiteMap, 1 Area, 2 Group, 3 SubArea; "SiteMap\\Area
            // ( A ) \\Group ( G ) " gives 2.
            string nodepath = trview_sitemap.SelectedNode.FullPath;
            int pathcount = CountStringOccurrences(nodepath, "\\");

            //When Its SiteMap
            if (pathcount == 0)
            {
                removeToolStripMenuItem.Enabled = false;
                // At the root only adding a child is allowed; the root cannot be removed, moved or
                // given a sibling, and the attribute panel is disabled.
                addUnderToolStripMenuItem.Enabled = true;
                addToolStripMenuItem.Enabled = false;
                moveUpToolStripMenuItem.Enabled = false;
                moveDownToolStripMenuItem.Enabled = false;
                gBx_attribute.Enabled = false;
                ResetAttribute();
            }
            //When Its Area
            if (pathcount == 1)
            {
                removeToolStripMenuItem.Enabled = true;
                addUnderToolStripMenuItem.Enabled = true;
                addToolStripMenuItem.Enabled = true;
                moveUpToolStripMenuItem.Enabled = true;
                moveDownToolStripMenuItem.Enabled = true;
                ResetAttribute();
                gBx_attribute.Enabled = true;
                cBx_entity.Enabled = false;

                txtBx_gspp.Enabled = false;
                txtBx_gsppa.Enabled = false;
                txtBx_gsppao.Enabled = false;
                txtBx_gsppo.Enabled = false;
                chkBx_isprofile.Enabled = false;
                chkBx_showgroups.Enabled = true;
                txtBx_icon.Enabled = true;
                txtBx_url.Enabled = true;
                // Field values are loaded from the XML only when checksitemap is 1; otherwise the
                // panel keeps the enables set above with values reset.
                if (checksitemap == 1)
                {
                    TreeNode nodeattribute = trview_sitemap.SelectedNode;
                    bool iswrite = false;

                    // Passing iswrite false puts the getter in read mode, copying XML attribute
                    // values into the controls.
                    GetAreaAttributes(nodeattribute, iswrite);
                    // CheckAttribute then overrides the per-depth enables: only controls that
                    // received a value stay enabled.
                    CheckAttribute();
                }
            }
            //When Its Group
            if (pathcount == 2)
            {
                removeToolStripMenuItem.Enabled = true;
                addUnderToolStripMenuItem.Enabled = true;
                addToolStripMenuItem.Enabled = true;
                moveUpToolStripMenuItem.Enabled = true;
                moveDownToolStripMenuItem.Enabled = true;
                ResetAttribute();
                gBx_attribute.Enabled = true;
                cBx_entity.Enabled = false;
                txtBx_gspp.Enabled = false;
                txtBx_gsppa.Enabled = false;
                txtBx_gsppao.Enabled = false;
                txtBx_gsppo.Enabled = false;
                chkBx_showgroups.Enabled = false;
                txtBx_icon.Enabled = false;
                txtBx_url.Enabled = false;
                chkBx_isprofile.Enabled = true;
                if (checksitemap == 1)
                {
                    TreeNode nodeattribute = trview_sitemap.SelectedNode;
                    TreeNode parentnode = nodeattribute.Parent;
                    bool iswrite = false;


                    GetGroupAttributes(nodeattribute, parentnode, iswrite);
                    CheckAttribute();
                }
            }
            //When Its SubArea
            if (pathcount == 3)
            {
                removeToolStripMenuItem.Enabled = true;
                addToolStripMenuItem.Enabled = true;
                // SubArea is the deepest level, so adding underneath is disabled while adding a
                // sibling stays enabled.
                addUnderToolStripMenuItem.Enabled = false;
                moveUpToolStripMenuItem.Enabled = true;
                moveDownToolStripMenuItem.Enabled = true;
                ResetAttribute();
                gBx_attribute.Enabled = true;
                chkBx_showgroups.Enabled = false;
                chkBx_isprofile.Enabled = false;
                cBx_entity.Enabled = true;

                txtBx_gspp.Enabled = true;
                txtBx_gsppa.Enabled = true;
                txtBx_gsppao.Enabled = true;
                txtBx_gsppo.Enabled = true;
                txtBx_icon.Enabled = true;
                txtBx_url.Enabled = true;
                // subdataTable must provide Display_Name and Logical_Name columns for the entity
                // list.
                cBx_entity.DataSource = subdataTable;
                cBx_entity.DisplayMember = "Display_Name";
                cBx_entity.ValueMember = "Logical_Name";
                if (checksitemap == 1)
                {
                    TreeNode nodeattribute = trview_sitemap.SelectedNode;
                    TreeNode parentnode = nodeattribute.Parent;
                    // A subarea's attributes are located through both ancestors: its group node
                    // and that group's area node.
                    TreeNode parentsubnode = parentnode.Parent;
                    bool iswrite = false;

                    GetSubAreaAttributes(nodeattribute, parentnode, parentsubnode, iswrite);
                    CheckAttribute();
                }
            }
        }

        private void CheckAttribute()
        {
            // Each control is enabled only when it holds a value, a non-empty text or a checked
            // box, so an attribute the element does not carry cannot be edited here.
            if (txtBx_id.Text == "")
            {
                txtBx_id.Enabled = false;
            }
            else
            {
                txtBx_id.Enabled = true;
            }
            if (txtBx_resrcid.Text == "")
            {
                txtBx_resrcid.Enabled = false;
            }
            else
            {
                txtBx_resrcid.Enabled = true;
            }
            if (txtBx_desresrcid.Text == "")
            {
                txtBx_desresrcid.Enabled = false;
            }
            else
            {
                txtBx_desresrcid.Enabled = true;
            }
            if (txtBx_url.Text == "")
            {
                txtBx_url.Enabled = false;
            }
            else
            {
                txtBx_url.Enabled = true;
            }
            if (txtBx_icon.Text == "")
            {
                txtBx_icon.Enabled = false;
            }
            else
            {
                txtBx_icon.Enabled = true;
            }
            if (txtBx_title.Text == "")
            {
                txtBx_title.Enabled = false;
            }
            else
            {
                txtBx_title.Enabled = true;
            }
            if (txtBx_gspp.Text == "")
            {
                txtBx_gspp.Enabled = false;
            }
            else
            {
                txtBx_gspp.Enabled = true;
            }
            if (txtBx_gsppao.Text == "")
            {
                txtBx_gsppao.Enabled = false;
            }
            else
            {
                txtBx_gsppao.Enabled = true;
            }
            if (txtBx_gsppa.Text == "")
            {
                txtBx_gsppa.Enabled = false;
            }
            else
            {
                txtBx_gsppa.Enabled = true;
            }
            if (txtBx_gsppo.Text == "")
            {
                txtBx_gsppo.Enabled = false;
            }
            else
            {
                txtBx_gsppo.Enabled = true;
            }
            if (cBx_entity.Text == "")
            {
                // An empty entity combo is also given empty text before being disabled.
                cBx_entity.Text = "";
                cBx_entity.Enabled = false;
            }
            else
            {
                cBx_entity.Enabled = true;
            }
            if (chkBx_showgroups.Checked == false)
            {
                chkBx_showgroups.Enabled = false;
            }
            else
            {
                chkBx_showgroups.Enabled = true;
            }
            if (chkBx_isprofile.Checked == false)
            {
                chkBx_isprofile.Enabled = false;
            }
            else
            {
                chkBx_isprofile.Enabled = true;
            }
        }
  

        //To Find Group Attributes Id , ResourceId , DescriptionResourceId , Title , IsProfile Of SiteMap
        void GetGroupAttributes(TreeNode nodeattribute, TreeNode parentnode, bool iswrite)
        {
            // Both keys are split at their first space: node key "Group G1" gives nav "Group" and
            // path "G1", parent key "Area A1" gives pnav "Area" and pnode "A1". A key with no
            // space makes Substring throw, and the catch below reports it.
            try
            {
                TreeNode trnode = nodeattribute;
                string path = trnode.Name;
                int getslash = path.IndexOf(" ");
                string nav = path.Substring(0, getslash);
                path = path.Substring(getslash + 1);

                string pnode = parentnode.Name;
                getslash = pnode.IndexOf(" ");
                string pnav = pnode.Substring(0, getslash);
                pnode = pnode.Substring(getslash + 1);
                int i = 0;

                //Load Sitemap
                string sitemap = SitemapUnzip + "\\";

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sitemap + "customizations.xml");
                // Every element named like the parent is searched across the document; only one
                // whose Id equals pnode has its direct Group children examined.
                XmlNodeList root = xmlDoc.GetElementsByTagName(pnav);
                foreach (XmlNode _root in root)
                {
                    XmlAttributeCollection attr1 = _root.Attributes;
                    if (attr1.Count > 0)
                    {
                        foreach (XmlAttribute att1 in attr1)
                        {
                            if (att1.Name == "Id" && att1.Value == pnode)
                            {
                                XmlNodeList group = _root.ChildNodes;
                                foreach (XmlNode _group in group)
                                {
                                    string grpname = _group.Name;
                                    if (grpname == "Group")
                                    {
                                        XmlAttributeCollection attr = _group.Attributes;
                                        foreach (XmlAttribute att in attr)
                                        {
                                            if (att.Name == "Id" && att.Value == path)
                                            {
                                                // In write mode the Id is overwritten with the
                                                // textbox value after matching; i stays 1, so the
                                                // remaining attributes of that same element are
                                                // still processed.
                                                if (iswrite)
                                                {
                                                    att.Value = txtBx_id.Text;
                                                }
                                                else
                                                {
                                                    txtBx_id.Text = att.Value;
                                                }
                                                // i marks that this group matched; attributes are
                                                // visited in order, so ones that come before Id on
                                                // the element are neither read nor written.
                                                i = 1;
                                            }
                                            // Only attributes already present with a non-empty
                                            // value are touched; an absent or empty attribute is
                                            // not created or filled.
                                            if (att.Name == "ResourceId" && att.Value != "" && i == 1)
                                            {
                                                if (iswrite)
                                                {
                                                    att.Value = txtBx_resrcid.Text;
                                                }
                                                else
                                                {
                                                    txtBx_resrcid.Text = att.Value;
                                                }
                                            }
                                            if (att.Name == "Title" && att.Value != "" && i == 1)
                                            {
                                                if (iswrite)
                                                {
                                                    // An empty title stops the method before the save at
                                                    // the end, so no change made so far in this call
                                                    // reaches the file.
                                                    if (txtBx_title.Text != "")
                                                        att.Value = txtBx_title.Text;
                                                    else
                                                    {
                                                        MessageBox.Show("Please Insert Value.");
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    txtBx_title.Text = att.Value;
                                                }
                                            }
                                            if (att.Name == "IsProfile" && att.Value != "" && i == 1)
                                            {
                                                if (iswrite)
                                                {
                                                    // bool.ToString writes "True" or "False".
                                                    att.Value = chkBx_isprofile.Checked.ToString();
                                                }
                                                else
                                                {
                                                    // Convert.ToBoolean accepts "true" or "false" in any
                                                    // case; other text throws and is reported by the
                                                    // catch below.
                                                    chkBx_isprofile.Checked = Convert.ToBoolean(att.Value);
                                                }
                                            }
                                            if (att.Name == "DescriptionResourceId" && att.Value != "" && i == 1)
                                            {
                                                if (iswrite)
                                                {
                                                    att.Value = txtBx_desresrcid.Text;
                                                }
                                                else
                                                {
                                                    txtBx_desresrcid.Text = att.Value;
                                                }
                                            }
                                        }
                                        // Reset after each group so the next Group child must
                                        // match on its own Id.
                                        i = 0;
                                    }

                                }
                            }
                        }
                    }
                }
                // Runs in read mode too, so the file is rewritten from the loaded document even
                // when nothing changed.
                xmlDoc.Save(sitemap + "customizations.xml");
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, a key without a space or an unparsable
                // IsProfile value, is shown as a message and not rethrown, and the file is not
                // saved.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion
        #endregion
    }
}

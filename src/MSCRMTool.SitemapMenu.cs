/*
 * Edits a CRM site map through a local working file. Import copies the organization's sitemap XML
 * into a working customizations.xml and a backup copy, and the tree view is built from the working
 * file. The attribute, move and add handlers each reload that file, change it and save it back.
 * Tree node names carry an XML element name, a space, then that element's Id; each handler that
 * acts on a node splits the name at the first space and finds the element with
 * GetElementsByTagName. Publish writes the working file into the sitemap record kept from import,
 * so import has to run before publish has a record to update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Client;
using Microsoft.Xrm.Client.Services;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.WebServiceClient;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Crm.Sdk.Messages;

namespace PelsaLix
{
    public partial class MSCRMTool : Form
    {
        /// <summary>
        /// Reads or writes one SubArea element, found through three node names: an element with the
        /// root node's tag and Id, then a direct child Group with the group node's Id, then a
        /// direct child SubArea with the sub-area node's Id. With iswrite false, the values fill
        /// the text boxes and entity combo. With iswrite true, the boxes are written into the
        /// element and the file is saved. Any exception is shown in a message box.
        /// </summary>
        private void GetSubAreaAttributes(TreeNode nodeattribute, TreeNode parentnode,TreeNode parentroot, bool iswrite)
        {
            try
            {
                TreeNode _nodesitemap = nodeattribute;
                string _nodetext = _nodesitemap.Name;
                // Names read as tag, space, Id: for "SubArea nav_accts" the space is at 7, the tag
                // is "SubArea" and the Id is "nav_accts". A name with no space gives IndexOf -1,
                // Substring(0, -1) throws and the catch reports it.
                int _first = _nodetext.IndexOf(" ");
                string _nodetextsubket = _nodetext.Substring(0, _first);
                _nodetext = _nodetext.Substring(_first + 1);
                // The group and root node names are split the same way; only their Id halves and
                // the root's tag are used below.
                string _parentnode = parentnode.Name;
                _first = _parentnode.IndexOf(" ");
                string _parentnodesubket = _parentnode.Substring(0, _first);
                _parentnode = _parentnode.Substring(_first + 1);
                string _parentroot = parentroot.Name;
                _first = _parentroot.IndexOf(" ");
                string _parentrootsubket = _parentroot.Substring(0, _first);
                _parentroot = _parentroot.Substring(_first + 1);
                // parent becomes 1 once a SubArea's Id matches, and it gates every other
                // attribute. Only attributes that come after Id in the element's attribute order
                // are read or written. It is reset to 0 after each SubArea.
                int parent = 0;
                string path = SitemapUnzip + "\\";
                XmlDocument doc = new XmlDocument();
                // A null resolver keeps the loader from fetching any external DTD or entity the
                // file refers to.
                doc.XmlResolver = null;
                // The file is reloaded on every call, so edits saved by other handlers since the
                // tree was built are seen here.
                doc.Load(path + "customizations.xml");
                // The outer search uses the root node's own tag, while the two inner levels match
                // the fixed names Group and SubArea.
                XmlNodeList _nodelist = doc.GetElementsByTagName(_parentrootsubket);
                foreach (XmlNode childrennode in _nodelist)
                {
                    // attribute of root node
                    XmlAttributeCollection parentnodetypeAttr = childrennode.Attributes;
                    if (parentnodetypeAttr.Count > 0)
                    {
                        foreach (XmlAttribute rootxmlAttr in parentnodetypeAttr)
                        {
                            // Matching is by Id only, so if several areas share an Id, each one is
                            // searched and, in write mode, updated.
                            if (rootxmlAttr.Name == "Id" && rootxmlAttr.Value == _parentroot)
                            {
                                // Only direct children are examined, so a Group or SubArea nested
                                // any deeper is never reached.
                                XmlNodeList _halfnodelist = childrennode.ChildNodes;
                                foreach (XmlNode halfchildrennode in _halfnodelist)
                                {
                                    if (halfchildrennode.Name == "Group")
                                    {
                                        XmlAttributeCollection halfnodetypeAttr = halfchildrennode.Attributes;
                                        if (halfnodetypeAttr.Count > 0)
                                        {
                                            foreach (XmlAttribute halfxmlAttr in halfnodetypeAttr)
                                            {
                                                if (halfxmlAttr.Name == "Id" && halfxmlAttr.Value == _parentnode)
                                                {
                                                    XmlNodeList _nodeelementlist = halfchildrennode.ChildNodes;
                                                    foreach (XmlNode childrenelement in _nodeelementlist)
                                                    {
                                                        if (childrenelement.Name == "SubArea")
                                                        {
                                                            XmlAttributeCollection nodetypeAttr = childrenelement.Attributes;
                                                            foreach (XmlAttribute xmlAttr in nodetypeAttr)
                                                            {
                                                                if (xmlAttr.Name == "Id" && xmlAttr.Value == _nodetext)
                                                                {
                                                                    // The Id is overwritten first in write mode. Later
                                                                    // attributes still match, because they test the
                                                                    // parent flag rather than the Id.
                                                                    if (iswrite != false)
                                                                    {
                                                                        xmlAttr.Value = txtBx_id.Text;
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_id.Text = xmlAttr.Value;
                                                                    }
                                                                    parent = 1;
                                                                }
                                                                // Attributes whose stored value is empty are skipped
                                                                // in both directions. A box can change an existing
                                                                // non-empty value but cannot fill an empty or absent
                                                                // attribute. Writing an empty box stores an empty
                                                                // string.
                                                                if (xmlAttr.Name == "ResourceId"  && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        xmlAttr.Value = txtBx_resrcid.Text;
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_resrcid.Text = xmlAttr.Value;
                                                                    }
                                                                }
                                                                if (xmlAttr.Name == "Title" && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        // An empty title returns before doc.Save. Every
                                                                        // change already made in memory during this call is
                                                                        // lost, not only the title.
                                                                        if (txtBx_title.Text != "")
                                                                        {
                                                                            xmlAttr.Value = txtBx_title.Text;
                                                                        }
                                                                        else
                                                                        {
                                                                            MessageBox.Show("Please Insert Value.");
                                                                            return;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_title.Text = xmlAttr.Value;
                                                                    }
                                                                }
                                                                if (xmlAttr.Name == "DescriptionResourceId" && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        xmlAttr.Value = txtBx_desresrcid.Text;
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_desresrcid.Text = xmlAttr.Value;
                                                                    }
                                                                }
                                                                // The four GetStartedPanePath variants are handled
                                                                // only for SubArea; GetAreaAttributes has no
                                                                // branches for them.
                                                                if (xmlAttr.Name == ("GetStartedPanePath") && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        xmlAttr.Value = txtBx_gspp.Text;
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_gspp.Text = xmlAttr.Value;
                                                                    }
                                                                }
                                                                if (xmlAttr.Name == ("GetStartedPanePathAdmin") && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        xmlAttr.Value = txtBx_gsppa.Text;
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_gsppa.Text = xmlAttr.Value;
                                                                    }
                                                                }
                                                                if (xmlAttr.Name == ("GetStartedPanePathAdminOutlook") && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        xmlAttr.Value = txtBx_gsppao.Text;
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_gsppao.Text = xmlAttr.Value;
                                                                    }
                                                                }
                                                                if (xmlAttr.Name == ("GetStartedPanePathOutlook") && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        xmlAttr.Value = txtBx_gsppo.Text;
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_gsppo.Text = xmlAttr.Value;
                                                                    }
                                                                }
                                                                if (xmlAttr.Name == "Icon" && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        xmlAttr.Value = txtBx_icon.Text;
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_icon.Text = xmlAttr.Value;
                                                                    }
                                                                }
                                                                if (xmlAttr.Name == "Url" && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        xmlAttr.Value = txtBx_url.Text;
                                                                    }
                                                                    else
                                                                    {
                                                                        txtBx_url.Text = xmlAttr.Value;
                                                                    }
                                                                }
                                                                if (xmlAttr.Name == "Entity" && xmlAttr.Value != "" && parent == 1)
                                                                {
                                                                    if (iswrite != false)
                                                                    {
                                                                        // Stores column 0 of the selected row, which is
                                                                        // Logical_Name in the table FillEntity builds. With
                                                                        // nothing selected the cast gives null, .Row throws,
                                                                        // and the catch reports it before anything is saved.
                                                                        xmlAttr.Value = ((DataRowView)cBx_entity.SelectedItem).Row.ItemArray[0].ToString();
                                                                    }
                                                                    else
                                                                    {
                                                                        // Only the text is set from the file. DisplayMember
                                                                        // and ValueMember are set afterwards so the list
                                                                        // shows display names and its value is the logical
                                                                        // name.
                                                                        cBx_entity.Text = xmlAttr.Value;
                                                                        cBx_entity.DisplayMember = "Display_Name";
                                                                        cBx_entity.ValueMember = "Logical_Name";
                                                                    }
                                                                }
                                                            }
                                                            parent = 0;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The file is saved in read mode too, so it is rewritten in XmlDocument's
                // formatting even when no value changed.
                doc.Save(path + "customizations.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Two-way copy like GetSubAreaAttributes, but for a single element found by the node's own
        /// tag and Id. Id, ResourceId, Title, DescriptionResourceId, Icon, Url and ShowGroups
        /// follow the same parent gate, the same skip of empty stored values and the same
        /// empty-title stop.
        /// </summary>
        private void GetAreaAttributes(TreeNode nodeattribute, bool iswrite)
        {
            try
            {
                TreeNode _nodesitemap = nodeattribute;
                string _nodetext = _nodesitemap.Name;
                int _first = _nodetext.IndexOf(" ");
                string _nodetextsubket = _nodetext.Substring(0, _first);
                _nodetext = _nodetext.Substring(_first + 1);
                int parent = 0;
                string path = SitemapUnzip + "\\";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path + "customizations.xml");
                // No ancestor is checked here, so the Id is matched in every element with that tag
                // anywhere in the file.
                XmlNodeList _nodelist = doc.GetElementsByTagName(_nodetextsubket);
                foreach (XmlNode childrennode in _nodelist)
                {
                    // attribute of root node
                    XmlAttributeCollection parentnodetypeAttr = childrennode.Attributes;
                    foreach (XmlAttribute xmlAttr in parentnodetypeAttr)
                    {
                        // Setting parent here lets only the attributes listed after Id in this
                        // element pass the checks below.
                        if (xmlAttr.Name == "Id" && xmlAttr.Value == _nodetext)
                        {
                            if (iswrite != false)
                            {
                                xmlAttr.Value = txtBx_id.Text;
                            }
                            else
                            {
                                txtBx_id.Text = xmlAttr.Value;
                            }
                            parent = 1;
                        }
                        if ((xmlAttr.Name == "ResourceId") && xmlAttr.Value != "" && parent == 1)
                        {
                            if (iswrite != false)
                            {
                                xmlAttr.Value = txtBx_resrcid.Text;
                            }
                            else
                            {
                                txtBx_resrcid.Text = xmlAttr.Value;
                            }
                        }
                        if ((xmlAttr.Name == "Title" && xmlAttr.Value != "" && parent == 1))
                        {
                            if (iswrite != false)
                            {
                                if (txtBx_title.Text != "")
                                {
                                    xmlAttr.Value = txtBx_title.Text;
                                }
                                else
                                {
                                    // As in the sub-area version, returning skips the save and
                                    // drops every change made earlier in this call.
                                    MessageBox.Show("Please Insert Value.");
                                    return;
                                }
                            }
                            else
                            {
                                txtBx_title.Text = xmlAttr.Value;
                            }
                        }
                        if ((xmlAttr.Name == ("DescriptionResourceId") && xmlAttr.Value != "" && parent == 1))
                        {
                            if (iswrite != false)
                            {
                                xmlAttr.Value = txtBx_desresrcid.Text;
                            }
                            else
                            {
                                txtBx_desresrcid.Text = xmlAttr.Value;
                            }
                        }
                        if (xmlAttr.Name == "Icon" && xmlAttr.Value != "" && parent == 1)
                        {
                            if (iswrite != false)
                            {
                                xmlAttr.Value = txtBx_icon.Text;
                            }
                            else
                            {
                                txtBx_icon.Text = xmlAttr.Value;
                            }
                        }
                        if (xmlAttr.Name == "Url" && xmlAttr.Value != "" && parent == 1)
                        {
                            if (iswrite != false)
                            {
                                xmlAttr.Value = txtBx_url.Text;
                            }
                            else
                            {
                                txtBx_url.Text = xmlAttr.Value;
                            }
                        }
                        if (xmlAttr.Name == "ShowGroups" && xmlAttr.Value != "" && parent == 1)
                        {
                            if (iswrite != false)
                            {
                                // The schema's booleans are "true" and "false". Convert.ToBoolean
                                // reads either case back, but any other stored text such as "1"
                                // throws, and the catch below reports it.
                                xmlAttr.Value = chkBx_showgroups.Checked.ToString().ToLower();
                            }
                            else
                            {
                                chkBx_showgroups.Checked = Convert.ToBoolean(xmlAttr.Value);
                            }
                        }
                    }
                    // The reset is per element, so a match never opens the gate for the next
                    // element with the same tag.
                    parent = 0;
                }
                doc.Save(path + "customizations.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Empties every attribute box, clears the entity selection and its text, and unchecks both
        /// check boxes, so no value from the previously shown node remains.
        /// </summary>
        private void ResetAttribute()
        {
            txtBx_id.Text = "";
            txtBx_resrcid.Text = "";
            txtBx_desresrcid.Text = "";
            txtBx_url.Text = "";
            txtBx_icon.Text = "";
            txtBx_title.Text = "";
            txtBx_gspp.Text = "";
            txtBx_gsppao.Text = "";
            txtBx_gsppa.Text = "";
            txtBx_gsppo.Text = "";
            cBx_entity.SelectedItem = null;
            cBx_entity.Text = "";
            chkBx_showgroups.Checked = false;
            chkBx_isprofile.Checked = false;
        }
        /// <summary>
        /// Pulls the site map from the organization and keeps the first record returned. Its
        /// sitemapxml is written both as the working file and as the backup that publish falls back
        /// to. The tree is then rebuilt from the working file.
        /// </summary>
        private void importFromCRMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // checksitemap is 0 while the tree is cleared and rebuilt and becomes 1 only after
                // the first node is selected; if anything throws in between, it stays 0.
                checksitemap = 0;
                    // ColumnSet(true) requests every column and no filter is set, so all sitemap
                    // records come back and index 0 is used. With no records, siteMaps[0] throws
                    // and the catch reports it.
                    var query = new QueryExpression("sitemap")
                    {
                        ColumnSet = new ColumnSet(true),
                    };

                    EntityCollection siteMaps = orgService.RetrieveMultiple(query);
                    // siteMap and siteMapDoc are the form's fields; publish later updates this
                    // same entity.
                    siteMap = siteMaps[0];
                    siteMapDoc = new XmlDocument();
                    siteMapDoc.XmlResolver = null;
                    siteMapDoc.LoadXml(siteMaps[0]["sitemapxml"].ToString());
                    // Each folder gets an empty customizations.xml if it has none, before the XML
                    // is saved over it.
                    if (File.Exists(SitemapUnzip + "\\customizations.xml") == false)
                    {
                        FileStream fs3 = File.Create(SitemapUnzip + "\\customizations.xml");
                        fs3.Close();
                    }
                    if (File.Exists(SitemapBackup + "\\customizations.xml") == false)
                    {
                        FileStream fs3 = File.Create(SitemapBackup + "\\customizations.xml");
                        fs3.Close();
                    }
                    // The backup holds the server's site map as of this import; later edits touch
                    // only the working copy.
                    siteMapDoc.Save(SitemapBackup + "\\customizations.xml");
                    siteMapDoc.Save(SitemapUnzip + "\\customizations.xml");
                    string path = SitemapUnzip + "\\";
                    // The working file is read back from disk, so the tree reflects exactly what
                    // was saved.
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(path + "customizations.xml");
                    doc.Save(path + "customizations.xml");
                    trview_sitemap.Nodes.Clear();
                    SiteMapLoad(doc);
                    trview_sitemap.CollapseAll();
                    // SiteMapLoad must have added at least one top-level node, or Nodes[0] throws.
                    trview_sitemap.SelectedNode = trview_sitemap.Nodes[0];
                    doc.Save(path + "customizations.xml");
                    checksitemap = 1;
                    // After import, the attribute panel is off and the other menu items are
                    // enabled except remove, add and import. Import stays off, and the re-enable
                    // in publish's No branch keeps it off too.
                    gBx_attribute.Enabled = false;
                    EnableMenuControls(true);
                    removeToolStripMenuItem.Enabled = false;
                    addToolStripMenuItem.Enabled = false;
                    importFromCRMToolStripMenuItem.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the dialog for a node of the same kind as the selected one, chosen by the number
        /// of backslashes in FullPath counted by CountStringOccurrences. One opens AddArea, two
        /// opens AddGroup for the parent area's Id, and three opens AddSubArea. A count of 0, or of
        /// 4 and more, opens nothing.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string _selected = trview_sitemap.SelectedNode.FullPath;
                if (_selected != "")
                {
                    int _count = CountStringOccurrences(_selected, "\\");
                    if (_count == 1)
                    {
                        AddArea addarea = new AddArea();
                        addarea.ShowDialog();
                    }
                    if (_count == 2)
                    {
                        // A selected group's new sibling belongs to the same area, so the area Id
                        // is the part of the parent node's name after its first space.
                        TreeNode _nodesitemap = trview_sitemap.SelectedNode.Parent;
                        string _nodetext = _nodesitemap.Name;
                        int _first = _nodetext.IndexOf(" ");
                        string _nodetextsubket = _nodetext.Substring(0, _first);
                        _nodetext = _nodetext.Substring(_first + 1);
                        AddGroup group = new AddGroup();
                        group.areaName = _nodetext;
                        group.ShowDialog();
                    }
                    if (_count == 3)
                    {
                        // The area Id is cut from the path text: everything after the first
                        // separator, then past the first "(" and one more character, up to the
                        // next space. For a remainder "Sales ( SFA )\..." the "(" is at 6,
                        // Substring(8) leaves "SFA )\..." and the Id is "SFA".
                        int occurance = _selected.IndexOf("\\");
                        string _selectednamebyid = _selected.Substring(occurance + 1);
                        // With no "(" IndexOf gives -1, and Substring(1) only drops the first
                        // character.
                        int _firstbyid = _selectednamebyid.IndexOf("(");
                        _selectednamebyid = _selectednamebyid.Substring(_firstbyid + 2);
                        _firstbyid = _selectednamebyid.IndexOf(" ");
                        _selectednamebyid = _selectednamebyid.Substring(0,_firstbyid);
                        string _name = "";
                        // The group Id comes from the parent of the selected sub-area, again from
                        // its name after the first space.
                        TreeNode _nodesitemap = trview_sitemap.SelectedNode.Parent;
                        _name = _nodesitemap.Name;
                        int _first = _name.IndexOf(" ");
                        string _nodetextsubket = _name.Substring(0, _first);
                        _name = _name.Substring(_first + 1);
                        AddSubArea addsubarea = new AddSubArea();
                        addsubarea.areaName = _selectednamebyid;
                        addsubarea.groupName = _name;
                        // The dialog receives the entity table filled by FillEntity.
                        addsubarea.entity = subdataTable;
                        addsubarea.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("Please select node");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Fills subdataTable with one row per entity in the organization. EntityFilters.Entity
        /// limits the response to entity-level metadata, without attributes. The orgService
        /// parameter hides the form's field of the same name. Both columns are added on every call,
        /// so a second call on the same table throws DuplicateNameException; the catch shows it and
        /// returns the table as it was.
        /// </summary>
        private DataTable FillEntity(OrganizationService orgService)
        {
            try
            {
                RetrieveAllEntitiesRequest request = new RetrieveAllEntitiesRequest()
                {
                    EntityFilters = EntityFilters.Entity
                };
                RetrieveAllEntitiesResponse response = (RetrieveAllEntitiesResponse)orgService.Execute(request);

                // Logical_Name has to be the first column, because GetSubAreaAttributes writes
                // ItemArray[0] of the selected row as the Entity value.
                subdataTable.Columns.Add("Logical_Name");
                subdataTable.Columns.Add("Display_Name");

                foreach (var item in response.EntityMetadata)
                {
                    DataRow dr1 = subdataTable.NewRow();
                    dr1["Logical_Name"] = item.LogicalName;
                    // An entity with no label in the user's language is shown by its logical name,
                    // so no row gets an empty display name.
                    if (item.DisplayName.UserLocalizedLabel != null)
                    {
                        dr1["Display_Name"] = item.DisplayName.UserLocalizedLabel.Label;
                    }
                    else
                    {
                        dr1["Display_Name"] = item.LogicalName;
                    }
                    subdataTable.Rows.Add(dr1);
                }
                return subdataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return subdataTable;
            }
        }

        /// <summary>
        /// Opens the dialog for a child one level below the selected node. A count of 0 separators
        /// adds an area, 1 adds a group under the selected area's Id, and 2 adds a sub-area under
        /// the selected group. Each depth is one lower than in addToolStripMenuItem_Click, and the
        /// selected node is used where that handler uses its parent.
        /// </summary>
        private void addUnderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string _selected = trview_sitemap.SelectedNode.FullPath;
                if (_selected != "")
                {
                    int _count = CountStringOccurrences(_selected, "\\");
                    if (_count == 0)
                    {
                        AddArea addarea = new AddArea();
                        addarea.ShowDialog();
                    }
                    if (_count == 1)
                    {
                        // The selected node is the area here, so its own name supplies the area
                        // Id.
                        TreeNode _nodesitemap = trview_sitemap.SelectedNode;
                        string _nodetext = _nodesitemap.Name;
                        int _first = _nodetext.IndexOf(" ");
                        string _nodetextsubket = _nodetext.Substring(0, _first);
                        _nodetext = _nodetext.Substring(_first + 1);
                        AddGroup group = new AddGroup();
                        group.areaName = _nodetext;
                        group.ShowDialog();
                    }
                    if (_count == 2)
                    {
                        // Same area-Id extraction from the path text as in
                        // addToolStripMenuItem_Click. Here the remainder after the first separator
                        // is the area segment followed by the selected group's segment.
                        int occurance = _selected.IndexOf("\\");
                        string _selectednamebyid = _selected.Substring(occurance + 1);
                        int _firstbyid = _selectednamebyid.IndexOf("(");
                        _selectednamebyid = _selectednamebyid.Substring(_firstbyid + 2);
                        _firstbyid = _selectednamebyid.IndexOf(" ");
                        _selectednamebyid = _selectednamebyid.Substring(0, _firstbyid);
                        string _name = "";
                        // The selected node is the group itself, so the group Id comes from its
                        // own name, not from a parent.
                        TreeNode _nodesitemap = trview_sitemap.SelectedNode;
                        _name = _nodesitemap.Name;
                        int _first = _name.IndexOf(" ");
                        string _nodetextsubket = _name.Substring(0, _first);
                        _name = _name.Substring(_first + 1);
                        AddSubArea addsubarea = new AddSubArea();
                        addsubarea.areaName = _selectednamebyid;
                        addsubarea.groupName = _name;
                        addsubarea.entity = subdataTable;
                        addsubarea.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("Please select node");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Rebuilds the tree from the working file on disk, not from the server, so unpublished
        /// edits are kept. checksitemap is 0 around the rebuild as in import, and the attribute
        /// panel is turned off afterwards.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checksitemap = 0;
            string path = SitemapUnzip + "\\";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path + "customizations.xml");
            trview_sitemap.Nodes.Clear();
            SiteMapLoad(doc);
            trview_sitemap.CollapseAll();
            trview_sitemap.SelectedNode = trview_sitemap.Nodes[0];
            doc.Save(path + "customizations.xml");
            checksitemap = 1;
            gBx_attribute.Enabled = false;
        }

        /// <summary>
        /// Swaps the selected node with its next sibling in the tree, then moves the matching XML
        /// element after its following sibling and saves. Nothing changes when the node is last
        /// among its siblings or has no parent.
        /// </summary>
        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode _nodesitemap = trview_sitemap.SelectedNode;
                string _nodetext = _nodesitemap.Name;
                int _first = _nodetext.IndexOf(" ");
                string _nodetextsubket = _nodetext.Substring(0, _first);
                _nodetext = _nodetext.Substring(_first + 1);
                // The node name is split before any move, so the tag and Id searched for are those
                // of the selected node.
                TreeNode _nextnode= _nodesitemap.NextNode;
                                if (_nextnode != null)
                {
                    int index = _nodesitemap.Index;
                    int check = _nextnode.Index;
                    TreeNode _parentnode = _nodesitemap.Parent; 
                    if (_parentnode != null)
                    {
                        // Both nodes are removed, then each goes into the other's old index. At
                        // indexes 2 and 3, the next node is inserted at 2 and then the selected
                        // node at 3. The lower index is filled first, so the second insert lands
                        // in the right place.
                        _nodesitemap.Remove();
                        _nextnode.Remove();
                        _parentnode.Nodes.Insert(index, _nextnode);
                        _parentnode.Nodes.Insert(check, _nodesitemap);

                        string path = SitemapUnzip + "\\";
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(path + "customizations.xml");
                        // Only the first element whose tag and Id match is moved; the return ends
                        // the search there.
                        XmlNodeList _nodelist = doc.GetElementsByTagName(_nodetextsubket);
                        foreach (XmlNode childrennode in _nodelist)
                        {
                            XmlAttributeCollection nodetypeAttr = childrennode.Attributes;
                            foreach (XmlAttribute xmlAttr in nodetypeAttr)
                            {
                                if (xmlAttr.Name == "Id" && xmlAttr.Value == _nodetext)
                                {
                                    XmlNode nodenext = childrennode.NextSibling;
                                    // InsertAfter takes an element that is already in the document
                                    // out of its old position, so this is a move and not a copy.
                                    nodenext.ParentNode.InsertAfter(childrennode, nodenext);
                                    doc.Save(path + "customizations.xml");
                                    // Remove cleared the selection, so the moved node is selected
                                    // again.
                                    trview_sitemap.SelectedNode = _nodesitemap;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Mirror of moveDownToolStripMenuItem_Click: swaps the selected node with its previous
        /// sibling and moves the matching XML element before its preceding sibling.
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode _nodesitemap = trview_sitemap.SelectedNode;
                string _nodetext = _nodesitemap.Name;
                int _first = _nodetext.IndexOf(" ");
                string _nodetextsubket = _nodetext.Substring(0, _first);
                _nodetext = _nodetext.Substring(_first + 1);
                TreeNode _nextnode = _nodesitemap.PrevNode;
                if (_nextnode != null)
                {
                    int index = _nodesitemap.Index;
                    int check = _nextnode.Index;
                    TreeNode _parentnode = _nodesitemap.Parent;
                    if (_parentnode != null)
                    {
                        // At indexes 3 (selected) and 2 (previous), the selected node is inserted
                        // at 2 first and then the previous node at 3, again filling the lower
                        // index first.
                        _nodesitemap.Remove();
                        _nextnode.Remove();
                        _parentnode.Nodes.Insert(check, _nodesitemap);
                        _parentnode.Nodes.Insert(index, _nextnode);

                        string path = SitemapUnzip + "\\";
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(path + "customizations.xml");
                        XmlNodeList _nodelist = doc.GetElementsByTagName(_nodetextsubket);
                        foreach (XmlNode childrennode in _nodelist)
                        {
                            XmlAttributeCollection nodetypeAttr = childrennode.Attributes;
                            foreach (XmlAttribute xmlAttr in nodetypeAttr)
                            {
                                if (xmlAttr.Name == "Id" && xmlAttr.Value == _nodetext)
                                {
                                    // InsertBefore likewise moves the existing element rather than
                                    // copying it.
                                    XmlNode nodenext = childrennode.PreviousSibling;
                                    nodenext.ParentNode.InsertBefore(childrennode, nodenext);
                                    doc.Save(path + "customizations.xml");
                                    trview_sitemap.SelectedNode = _nodesitemap;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Yes sends the working file to the server and publishes it. No re-enables the menus,
        /// still leaving import off. Any exception in the Yes path instead offers to send and
        /// publish the backup taken at import.
        /// </summary>
        private void publishToCRMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult _check = MessageBox.Show("Are you sure to Publish Customizations To CRM then click Yes. To Customize Navigation pane of CRM click No.", "Publish Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (_check == DialogResult.Yes)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(SitemapUnzip + "\\customizations.xml");
                    // The load and save round trip the working file, so malformed XML fails here
                    // before anything reaches the server.
                    doc.Save(SitemapUnzip + "\\customizations.xml");
                    // Update sends the whole entity retrieved at import with all columns, with
                    // only sitemapxml replaced.
                    siteMap["sitemapxml"] = doc.InnerXml;
                    // siteMapDoc is kept in step with the XML being sent.
                    siteMapDoc.LoadXml(doc.InnerXml);

                    orgService.Update(siteMap);
                    PublishXmlRequest pub = new PublishXmlRequest();
                    // The parameter XML names site maps as the component to publish.
                    pub.ParameterXml = @"<importexportxml><sitemaps><sitemap></sitemap></sitemaps></importexportxml>";
                    orgService.Execute(pub);
                }
                if (_check == DialogResult.No)
                {
                    EnableMenuControls(true);
                    importFromCRMToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception)
            {
                // The exception itself is not shown. Yes reloads the backup written at import,
                // which is the server's site map as of then, and updates and publishes that
                // instead.
                DialogResult _check1 = MessageBox.Show("Error in Importing Customization. If you want to Import previous Customizations click Yes. If you want to import updated customization click No and try again.", "Import Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (_check1 == DialogResult.Yes)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(SitemapBackup + "\\customizations.xml");
                    siteMap["sitemapxml"] = doc.InnerXml;
                    siteMapDoc.LoadXml(doc.InnerXml);

                    orgService.Update(siteMap);
                    PublishXmlRequest pub = new PublishXmlRequest();
                    pub.ParameterXml = @"<importexportxml><sitemaps><sitemap></sitemap></sitemaps></importexportxml>";
                    orgService.Execute(pub);
                }
            }
        }

        /// <summary>
        /// Exports the working copy to a file the user picks. Menus are disabled while loading and
        /// saving; if Load or Save throws, the error is shown and the menus are enabled again.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog defaults to SiteMap.xml with an XML-only filter; cancelling skips
            // everything below.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "Select a location to save the SiteMap as a Xml file";
            dialog.Filter = "Xml file (*.xml)|*.xml";
            dialog.FileName = "SiteMap.xml";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                EnableMenuControls(false);
                XmlDocument docs = new XmlDocument();
                docs.XmlResolver = null;
                try
                {
                    docs.Load(SitemapUnzip + "\\customizations.xml"); //Location of sitmap
                    // Writing through XmlDocument reformats the output rather than copying the
                    // working file byte for byte.
                    docs.Save(dialog.FileName);
                }
                catch (Exception ex)
                {
                    EnableMenuControls(true);
                    MessageBox.Show(ex.ToString());
                    return;
                }
                EnableMenuControls(true);
                // The confirmation is shown only after a successful save; the failure path
                // returned earlier.
                MessageBox.Show(this, "SiteMap saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}

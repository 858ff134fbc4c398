/*
 * Checks the sitemap editor end to end. Each test starts a fresh session, opens the sitemap view
 * and imports, which fills trview_sitemap and writes customizations.xml to the SitemapUnZip and
 * SitemapBackup folders under the temp path. The tests then select nodes, set fields or register
 * dialog fills, and click menu items. They compare the tree with the working copy, which the
 * helpers reload from disk on every call so that they see what the tool last wrote, and they count
 * message boxes through Session.Messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Xunit;

namespace PelsaLix.Tests
{
    /// <summary>
    /// The sitemap editor's jobs, from the sitemap view of a signed-in tool against the seed
    /// sitemap of the stand-in organization.
    /// </summary>
    public class SitemapTests
    {
        /// <summary>
        /// Each call deletes the work folders, signs in, switches to the sitemap view and imports,
        /// so no test sees another test's files.
        /// </summary>
        static Session Import()
        {
            Session session = new Session();
            session.Click("btn_sitemap");
            session.Click("importFromCRMToolStripMenuItem");
            return session;
        }

        static TreeView Tree(Session session)
        {
            return session.Get<TreeView>("trview_sitemap");
        }

        static TreeNode Node(Session session, string path)
        {
            // Tree node names are the element name plus its Id, such as "Area Workplace". The path
            // "Area Workplace/Group Customers" walks from the SiteMap root to Area Workplace and
            // then to its Group Customers child.
            TreeNode node = Tree(session).Nodes[0];
            foreach (string key in path.Split('/'))
            {
                // The string indexer returns null for a missing key, so a wrong path throws
                // NullReferenceException on the next step or on later use.
                node = node.Nodes[key];
            }
            return node;
        }

        static void SelectNode(Session session, string path)
        {
            // Setting SelectedNode raises the tree's selection events, and the tests check that
            // these fill the editor fields.
            Tree(session).SelectedNode = Node(session, path);
        }

        static string[] Children(TreeNode node)
        {
            // Returns node names, not display text; for a SubArea the display text reads like
            // "SubArea ( nav_accts ) ".
            return node.Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
        }

        static XmlElement Element(string xpath, string folder = "SitemapUnZip")
        {
            // Reloads the file on each call; a query that matches nothing gives null.
            return (XmlElement)Session.Load(folder).SelectSingleNode(xpath);
        }

        static string[] Ids(string xpath)
        {
            // Id values in document order, so order checks follow the file.
            return Session.Load("SitemapUnZip").SelectNodes(xpath).Cast<XmlElement>().Select(e => e.GetAttribute("Id")).ToArray();
        }

        static void Fill(Form dialog, string id, string title)
        {
            Session.Get<TextBox>(dialog, "txtBx_id").Text = id;
            Session.Get<TextBox>(dialog, "txtBx_title").Text = title;
            // A fill runs outside the timer tick, so a refusal box shown by OK is answered while
            // the dialog stays open for another try.
            Session.Get<Button>(dialog, "btn_ok").PerformClick();
        }

        [Fact]
        public void ImportBuildsTheTreeAndWritesTheWorkingCopyAndBackup()
        {
            using (Session session = Import())
            {
                Assert.Equal("SiteMap", Tree(session).Nodes[0].Text);
                Assert.Equal(new[] { "Area Workplace", "Area Settings" }, Children(Tree(session).Nodes[0]));
                Assert.Equal(new[] { "Group MyWork", "Group Customers" }, Children(Node(session, "Area Workplace")));
                Assert.Equal(new[] { "SubArea nav_accts", "SubArea nav_conts" }, Children(Node(session, "Area Workplace/Group Customers")));
                Assert.Equal("SubArea ( nav_accts ) ", Node(session, "Area Workplace/Group Customers/SubArea nav_accts").Text);
                // Import writes the backup and the working copy from the same sitemap, so right
                // after import the two files match exactly.
                Assert.Equal(File.ReadAllText(Session.WorkFile("SitemapBackup")), File.ReadAllText(Session.WorkFile("SitemapUnZip")));
                Assert.Equal("Accounts", Element("//SubArea[@Id='nav_accts']").GetAttribute("Title"));
                // After a successful import, its menu item is switched off.
                Assert.False(session.Get<ToolStripMenuItem>("importFromCRMToolStripMenuItem").Enabled);
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void SelectingANodeFillsItsFieldsAndSaveWritesThem()
        {
            using (Session session = Import())
            {
                SelectNode(session, "Area Settings");
                Assert.Equal("Settings", session.Get<TextBox>("txtBx_id").Text);
                Assert.Equal("Area_Settings", session.Get<TextBox>("txtBx_resrcid").Text);
                Assert.Equal("/tools/business/business.aspx", session.Get<TextBox>("txtBx_url").Text);
                Assert.True(session.Get<CheckBox>("chkBx_showgroups").Checked);

                session.Get<TextBox>("txtBx_title").Text = "Setup";
                session.Get<TextBox>("txtBx_icon").Text = "/_imgs/setup.gif";
                // Save writes the edited fields into the selected element of the working copy, and
                // ShowGroups keeps its true value from the checkbox.
                session.Click("saveChangesToolStripMenuItem");
                XmlElement area = Element("//Area[@Id='Settings']");
                Assert.Equal("Setup", area.GetAttribute("Title"));
                Assert.Equal("/_imgs/setup.gif", area.GetAttribute("Icon"));
                Assert.Equal("true", area.GetAttribute("ShowGroups"));
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void OnlyExistingAttributesAreEditedAndAnEmptyTitleIsRefused()
        {
            using (Session session = Import())
            {
                // nav_projects has only Id, Title and Entity: the other fields stay empty and off.
                SelectNode(session, "Area Settings/Group Customization/SubArea nav_projects");
                Assert.Equal("Projects", session.Get<TextBox>("txtBx_title").Text);
                Assert.Equal("new_project", session.Get<ComboBox>("cBx_entity").SelectedValue);
                Assert.False(session.Get<TextBox>("txtBx_url").Enabled);
                Assert.False(session.Get<TextBox>("txtBx_icon").Enabled);
                // The text of a disabled field is ignored on save, so Url is not added to an
                // element that never had it.
                session.Get<TextBox>("txtBx_url").Text = "/never.aspx";
                session.Get<TextBox>("txtBx_title").Text = "Jobs";
                session.Click("saveChangesToolStripMenuItem");
                XmlElement subArea = Element("//SubArea[@Id='nav_projects']");
                Assert.Equal("Jobs", subArea.GetAttribute("Title"));
                Assert.False(subArea.HasAttribute("Url"));

                // A SubArea's read covers the pane paths; an empty title leaves the file as it was.
                SelectNode(session, "Area Workplace/Group MyWork/SubArea nav_dashboards");
                Assert.Equal("Dashboards_Web_User_Visor.html", session.Get<TextBox>("txtBx_gspp").Text);
                Assert.Equal("Dashboards_Outlook_Admin_Visor.html", session.Get<TextBox>("txtBx_gsppao").Text);
                string before = File.ReadAllText(Session.WorkFile("SitemapUnZip"));
                session.Get<TextBox>("txtBx_title").Text = "";
                session.Click("saveChangesToolStripMenuItem");
                Assert.Equal(new[] { "Please Insert Value." }, session.Messages);
                // The refused save leaves the working copy identical as text, not just equal in
                // content.
                Assert.Equal(before, File.ReadAllText(Session.WorkFile("SitemapUnZip")));

                SelectNode(session, "Area Workplace/Group Customers");
                Assert.Equal("Group_Customers", session.Get<TextBox>("txtBx_resrcid").Text);
                Assert.False(session.Get<CheckBox>("chkBx_isprofile").Checked);
                session.Get<TextBox>("txtBx_title").Text = "";
                session.Click("saveChangesToolStripMenuItem");
                // A Group is refused the same way: the old Customers title stays and Messages
                // grows to two.
                Assert.Equal("Customers", Element("//Group[@Id='Customers']").GetAttribute("Title"));
                Assert.Equal(2, session.Messages.Count);

                // With no node selected, save reports "Please select node".
                Tree(session).SelectedNode = null;
                session.Click("saveChangesToolStripMenuItem");
                Assert.Equal("Please select node", session.Messages.Last());
            }
        }

        [Fact]
        public void AddAndAddUnderAppendAreasGroupsAndSubAreasSeenAfterRefresh()
        {
            using (Session session = Import())
            {
                session.OnDialog("AddArea", dialog =>
                {
                    // The empty first try is refused with "Please Insert Value." and leaves the
                    // dialog open, so the icon and a second Fill complete it.
                    Fill(dialog, "", "");
                    Session.Get<TextBox>(dialog, "txtBx_icon").Text = "/_imgs/sales.gif";
                    Fill(dialog, "Sales", "Sales");
                });
                SelectNode(session, "Area Workplace");
                // Add with an Area selected puts a new Area under SiteMap, and after refresh it
                // appears after the existing Areas.
                session.Click("addToolStripMenuItem");
                Assert.Equal(new[] { "Please Insert Value." }, session.Messages);

                session.OnDialog("AddGroup", dialog => Fill(dialog, "Leads", "Leads"));
                // The selection is still Area Workplace, so Add Under places the new Group inside
                // that Area.
                session.Click("addUnderToolStripMenuItem");

                session.OnDialog("AddSubArea", dialog =>
                {
                    Session.Get<ComboBox>(dialog, "cBx_entity").SelectedValue = "contact";
                    Fill(dialog, "nav_people", "People");
                });
                SelectNode(session, "Area Workplace/Group Customers/SubArea nav_accts");
                // Add with a SubArea selected adds a sibling SubArea to the same Group, here
                // Customers, and after refresh it is last among that Group's children.
                session.Click("addToolStripMenuItem");

                XmlElement area = Element("/SiteMap/Area[@Id='Sales']");
                Assert.Equal("/_imgs/sales.gif", area.GetAttribute("Icon"));
                Assert.False(area.HasAttribute("Url"));
                Assert.Equal("Leads", Element("//Area[@Id='Workplace']/Group[@Id='Leads']").GetAttribute("Title"));
                Assert.Equal("contact", Element("//Group[@Id='Customers']/SubArea[@Id='nav_people']").GetAttribute("Entity"));

                // The tree is checked only after refresh, which rebuilds it from the working copy
                // that the adds wrote.
                session.Click("refreshToolStripMenuItem");
                Assert.Equal(new[] { "Area Workplace", "Area Settings", "Area Sales" }, Children(Tree(session).Nodes[0]));
                Assert.Contains("Group Leads", Children(Node(session, "Area Workplace")));
                Assert.Equal("SubArea nav_people", Children(Node(session, "Area Workplace/Group Customers")).Last());
            }
        }

        [Fact]
        public void RemoveTakesTheNodeOutOfTreeAndWorkingCopy()
        {
            using (Session session = Import())
            {
                SelectNode(session, "Area Settings/Group Customization/SubArea nav_solution");
                // Removing the SubArea leaves only its sibling; removing an Area further down also
                // drops its Groups and SubAreas.
                session.Click("removeToolStripMenuItem");
                Assert.Equal(new[] { "SubArea nav_projects" }, Children(Node(session, "Area Settings/Group Customization")));
                Assert.Equal(new[] { "nav_projects" }, Ids("//Group[@Id='Customization']/SubArea"));

                SelectNode(session, "Area Workplace");
                session.Click("removeToolStripMenuItem");
                Assert.Equal(new[] { "Area Settings" }, Children(Tree(session).Nodes[0]));
                Assert.Equal(new[] { "Settings" }, Ids("/SiteMap/Area"));
            }
        }

        [Fact]
        public void MoveUpAndDownReorderTreeAndWorkingCopy()
        {
            using (Session session = Import())
            {
                SelectNode(session, "Area Settings/Group System");
                // System is second under Settings, so moving it up swaps it with Customization;
                // moving the first Area down later swaps the two Areas.
                session.Click("moveUpToolStripMenuItem");
                Assert.Equal(new[] { "Group System", "Group Customization" }, Children(Node(session, "Area Settings")));
                Assert.Equal(new[] { "System", "Customization" }, Ids("//Area[@Id='Settings']/Group"));

                SelectNode(session, "Area Workplace");
                session.Click("moveDownToolStripMenuItem");
                Assert.Equal(new[] { "Area Settings", "Area Workplace" }, Children(Tree(session).Nodes[0]));
                Assert.Equal(new[] { "Settings", "Workplace" }, Ids("/SiteMap/Area"));
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void RefreshRebuildsTheTreeFromTheWorkingCopy()
        {
            using (Session session = Import())
            {
                XmlDocument doc = Session.Load("SitemapUnZip");
                XmlNode settings = doc.SelectSingleNode("//Area[@Id='Settings']");
                settings.ParentNode.RemoveChild(settings);
                // The working copy is changed on disk without the tool, so refresh has to read the
                // file rather than keep the old tree.
                doc.Save(Session.WorkFile("SitemapUnZip"));
                session.Click("refreshToolStripMenuItem");
                Assert.Equal(new[] { "Area Workplace" }, Children(Tree(session).Nodes[0]));
            }
        }

        [Fact]
        public void RestoreBringsBackTheBackup()
        {
            using (Session session = Import())
            {
                SelectNode(session, "Area Workplace");
                session.Click("removeToolStripMenuItem");
                // Restore asks first; answering No keeps the tree with Workplace removed.
                session.Click("restoreToolStripMenuItem", "No");
                Assert.Equal(new[] { "Area Settings" }, Children(Tree(session).Nodes[0]));

                // Yes reloads the backup written at import, which brings back the removed Area in
                // first place in both the tree and the file.
                session.Click("restoreToolStripMenuItem", "Yes");
                Assert.Equal(new[] { "Area Workplace", "Area Settings" }, Children(Tree(session).Nodes[0]));
                Assert.Equal(new[] { "Workplace", "Settings" }, Ids("/SiteMap/Area"));
            }
        }

        [Fact]
        public void SaveWritesTheWorkingCopyWhereTheUserChose()
        {
            using (Session session = Import())
            {
                string target = Path.Combine(Path.GetTempPath(), "SitemapZip", "chosen.xml");
                // The save dialog opens as a DialogForm whose owner field holds the FileDialog;
                // its private file name box and open/save button are set and clicked by
                // reflection.
                session.OnDialog("DialogForm", form =>
                {
                    object dialog = Session.Get<object>(form, "owner");
                    FieldInfo name = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic);
                    ((ComboBox)name.GetValue(dialog)).Text = target;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                });
                session.Click("saveToolStripMenuItem");
                Assert.Equal(new[] { "SiteMap saved!" }, session.Messages);
                XmlDocument saved = new XmlDocument();
                saved.Load(target);
                // The chosen file holds the same XML as the working copy.
                Assert.Equal(Session.Load("SitemapUnZip").OuterXml, saved.OuterXml);

                // A working copy that fails to load is reported and leaves the menus usable.
                File.WriteAllText(Session.WorkFile("SitemapUnZip"), "<SiteMap>");
                // The lambda captures the variable, so the dialog fill reads target when it runs
                // and this new path is used for the second save.
                target = Path.Combine(Path.GetTempPath(), "SitemapZip", "broken.xml");
                session.Click("saveToolStripMenuItem");
                Assert.Equal(2, session.Messages.Count);
                // An unclosed root element makes the load throw XmlException, whose type name
                // appears in the reported message.
                Assert.Contains("XmlException", session.Messages.Last());
                Assert.True(session.Get<ToolStripMenuItem>("saveToolStripMenuItem").Enabled);
                Assert.True(session.Get<ToolStripMenuItem>("publishToCRMToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void PublishUpdatesAndPublishesTheSitemapRecord()
        {
            using (Session session = Import())
            {
                SelectNode(session, "Area Workplace");
                session.Click("removeToolStripMenuItem");
                // Answering No leaves the sitemap record on the server with Workplace still in its
                // sitemapxml.
                session.Click("publishToCRMToolStripMenuItem", "No");
                Entity record = session.Service.RetrieveMultiple(new QueryExpression("sitemap") { ColumnSet = new ColumnSet(true) }).Entities[0];
                Assert.Contains("Workplace", (string)record["sitemapxml"]);

                // Yes writes the working copy into the record, so the published XML lacks
                // Workplace but keeps Settings.
                session.Click("publishToCRMToolStripMenuItem", "Yes");
                record = session.Service.RetrieveMultiple(new QueryExpression("sitemap") { ColumnSet = new ColumnSet(true) }).Entities[0];
                XmlDocument published = new XmlDocument();
                published.LoadXml((string)record["sitemapxml"]);
                Assert.Null(published.SelectSingleNode("//Area[@Id='Workplace']"));
                Assert.NotNull(published.SelectSingleNode("//Area[@Id='Settings']"));
                // Two message boxes in all across both publish clicks.
                Assert.Equal(2, session.Messages.Count);
            }
        }
    }
}

/*
 * These tests drive the ribbon editor end to end against the session's service, through its menus
 * and panels. Import opens the editor for an entity and imports its solution into the working
 * folder, and each test then edits through the panels. Results are checked in the saved working
 * copy read back with Session.Load, and on the server through Exported. The static helpers are
 * also used by RibbonRuleTests.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Crm.Sdk.Messages;
using Xunit;

namespace PelsaLix.Tests
{
    /// <summary>
    /// Jobs 12 to 18: the ribbon editor driven through its menus and panels.
    /// </summary>
    public class RibbonTests
    {
        /// <summary>
        /// The editor is opened and the entity is selected before the import is clicked, because
        /// import refuses when no entity is chosen.
        /// </summary>
        internal static Session Import(string entity = "Account")
        {
            Session session = new Session();
            session.Click("btn_ribbon");
            session.Select("comboBox1", entity);
            session.Click("importFromCRMToolStripMenuItem1");
            return session;
        }

        /// <summary>
        /// Opens the add panel and fills a button with a Url action.
        /// </summary>
        internal static void FillButton(Session session, string name, string url = "http://crm/page")
        {
            // Each call reopens the add panel. Both image paths are filled because a save without
            // them is refused. No place is ticked and nothing is saved.
            session.Click("addButtonToolStripMenuItem");
            session.Get<TextBox>("txtBox_buttonname").Text = name;
            session.Select("cBx_action", "Url");
            session.Get<TextBox>("txtBox_url").Text = url;
            session.Get<TextBox>("txtBx_img16").Text = "i16.png";
            session.Get<TextBox>("txtBx_img32").Text = "i32.png";
        }

        internal static void AddGridButton(Session session, string name)
        {
            // The button goes into the built-in Management group of the home grid, and the save is
            // clicked with two Yes arguments.
            FillButton(session, name);
            session.Get<CheckBox>("chkBox_ongrid").Checked = true;
            session.Select("cbx_groupname", "Management");
            session.Click("saveToolStripMenuItem1", "Yes", "Yes");
        }

        /// <summary>
        /// Opens the hide panel through one of the Hide menu items and lets it paint, which fills
        /// its tab lists.
        /// </summary>
        internal static void OpenHide(Session session, string menuItem)
        {
            session.Click(menuItem);
            // DoEvents runs the queued paint before the caller's next Select.
            Application.DoEvents();
        }

        internal static XmlElement Element(XmlNode doc, string xpath)
        {
            // SelectSingleNode returns null when nothing matches, so this returns null too. A
            // match that is an attribute or a text node would throw on the cast.
            return (XmlElement)doc.SelectSingleNode(xpath);
        }

        internal static XmlDocument Exported(Session session, string solution)
        {
            // The solution is exported again from the server, so the result reflects what is
            // published and not the local working copy.
            ExportSolutionResponse response = (ExportSolutionResponse)session.Service.Execute(new ExportSolutionRequest { SolutionName = solution });
            string folder = Path.Combine(Path.GetTempPath(), "Exported");
            // The archive is written beside the folder it is unzipped into, both under the temp
            // path, and the folder is loaded through Session.Load("Exported").
            File.WriteAllBytes(folder + ".zip", response.ExportSolutionFile);
            CRMHelper.UnZipFile(folder + ".zip", folder);
            return Session.Load("Exported");
        }

        [Fact]
        public void ImportExportsTheEntitySolutionUnzipsItAndEnablesTheEditors()
        {
            using (Session session = Import())
            {
                Assert.Empty(session.Messages);
                // Import leaves the exported package in the Zip folder and its contents unzipped
                // in the UnZip folder.
                Assert.True(File.Exists(Session.WorkFile("Zip", "custom_account.zip")));
                XmlDocument doc = Session.Load("UnZip");
                Assert.NotNull(Element(doc, "/ImportExportXml/Entities/Entity[Name='account']/RibbonDiffXml/CustomActions"));
                Assert.True(File.Exists(Session.WorkFile("UnZip", "solution.xml")));
                foreach (string item in new[] { "addButtonToolStripMenuItem", "hideButtonToolStripMenuItem", "showToolStripMenuItem", "editToolStripMenuItem1" })
                {
                    Assert.True(session.Get<ToolStripMenuItem>(item).Enabled, item);
                }
                // The entity combo and import are disabled, so no other entity can be chosen until
                // the session moves on.
                Assert.False(session.Get<ComboBox>("comboBox1").Enabled);
                Assert.False(session.Get<ToolStripMenuItem>("importFromCRMToolStripMenuItem1").Enabled);
                Assert.False(session.Get<Panel>("pnl_exportimport").Visible);
            }
        }

        [Fact]
        public void AddButtonWritesTheButtonItsCustomActionAndCommandForEachTickedPlace()
        {
            using (Session session = Import())
            {
                FillButton(session, "Send Mail", "http://crm/mail");
                Assert.True(session.Get<Panel>("pnl_addbutton").Visible);
                // One button is ticked for three places. The grid uses a built-in group, while the
                // form and subgrid each get a new group with the same title.
                session.Get<CheckBox>("chkBox_ongrid").Checked = true;
                session.Select("cbx_groupname", "Management");
                session.Get<CheckBox>("chkBox_onform").Checked = true;
                session.Select("cBx_formgroupname", "New");
                session.Get<TextBox>("txtBox_formtitle").Text = "Mail Tools";
                session.Get<CheckBox>("chkBox_onsubgrid").Checked = true;
                session.Select("cBx_subgridgroupname", "New");
                session.Get<TextBox>("txtBox_subgridtitle").Text = "Mail Tools";
                session.Click("saveToolStripMenuItem1", "Yes", "Yes");

                XmlDocument doc = Session.Load("UnZip");
                // The grid button's Id and command come from the name lowercased with the space
                // removed, and its images are copied from the add panel.
                XmlElement grid = Element(doc, "//CustomAction[@Location='Mscrm.HomepageGrid.account.MainTab.Management.Controls._children']/CommandUIDefinition/Button");
                Assert.Equal("B_gridsendmail", grid.GetAttribute("Id"));
                Assert.Equal("Cmd_Action_sendmail", grid.GetAttribute("Command"));
                Assert.Equal("i16.png", grid.GetAttribute("Image16by16"));
                XmlElement group = Element(doc, "//CustomAction[@Location='Mscrm.Form.account.MainTab.Groups._children']/CommandUIDefinition/Group");
                Assert.Equal("Mail Tools", group.GetAttribute("Title"));
                // The form Controls Id comes from the group title in the same way ("mailtools").
                Assert.Equal("B_formsendmail", Element(group, "Controls[@Id='FormControl_mailtools']/Button").GetAttribute("Id"));
                // The MaxSize entry points at the new group's Id.
                Assert.Equal(group.GetAttribute("Id"), Element(doc, "//MaxSize").GetAttribute("GroupId"));
                // A new group in two places for one button gives each place its own Ids.
                foreach (string ids in new[] { "//CustomAction/@Id", "//MaxSize/@Id" })
                {
                    string[] values = doc.SelectNodes(ids).Cast<XmlNode>().Select(n => n.Value).ToArray();
                    Assert.Equal(values.Distinct(), values);
                }
                Assert.Equal("B_subgridsendmail", Element(doc, "//Controls[@Id='SubGridControl_mailtools']/Button").GetAttribute("Id"));
                // One CommandDefinition carries the Url for the button in all three places.
                Assert.Equal("http://crm/mail", Element(doc, "//CommandDefinition[@Id='Cmd_Action_sendmail']/Actions/Url").GetAttribute("Address"));
                // A successful save closes the panel and makes publishing available.
                Assert.False(session.Get<Panel>("pnl_addbutton").Visible);
                Assert.True(session.Get<ToolStripMenuItem>("publishToCRMToolStripMenuItem1").Enabled);

                FillButton(session, "Other");
                session.Get<CheckBox>("chkBox_ongrid").Checked = true;
                // Cancel clears the name, the ticks and the action, so a reopened panel starts
                // empty.
                session.Click("canceladdbuttonMenuItem");
                Assert.False(session.Get<Panel>("pnl_addbutton").Visible);
                Assert.Equal("", session.Get<TextBox>("txtBox_buttonname").Text);
                Assert.False(session.Get<CheckBox>("chkBox_ongrid").Checked);
                Assert.Null(session.Get<ComboBox>("cBx_action").SelectedItem);
            }
        }

        [Fact]
        public void HideWritesAHideCustomActionForAButtonAGroupAndATab()
        {
            using (Session session = Import())
            {
                // One panel serves the button, group and tab hides, depending on the menu item
                // used to open it.
                OpenHide(session, "hideButtonToolStripMenuItem1");
                Assert.True(session.Get<Panel>("pnl_hidebutton").Visible);
                session.Get<CheckBox>("chkBx_grid").Checked = true;
                session.Select("cBx_gridtabname", "MainTab");
                session.Select("cBx_gridgroupname", "Management");
                session.Select("cBx_gridbuttonname", "Delete");
                session.Click("SavecusomizationtoolStripMenuItem1", "Yes", "No");

                OpenHide(session, "hideGroupToolStripMenuItem");
                session.Get<CheckBox>("chkBx_form").Checked = true;
                session.Select("cBx_formtabname", "MainTab");
                session.Select("cBx_formsgroupname", "Workflow");
                session.Click("SavecusomizationtoolStripMenuItem1", "Yes", "No");

                OpenHide(session, "hideTabToolStripMenuItem");
                session.Get<CheckBox>("chkBx_subgrid").Checked = true;
                session.Select("cBx_subgridtabname", "MainTab");
                session.Click("SavecusomizationtoolStripMenuItem1", "Yes", "Yes");

                // None of the three saves was refused for a missing selection.
                Assert.DoesNotContain(session.Messages, m => m.StartsWith("Select"));
                string[] hidden = Session.Load("UnZip").SelectNodes("//CustomActions/HideCustomAction").Cast<XmlElement>()
                    .Select(e => e.GetAttribute("Location") + " " + e.GetAttribute("HideActionId")).ToArray();
                // The button's Location leaves out tab and group, the group's keeps the tab, and
                // the tab's ends at the tab. Each HideActionId is its Location plus ".HideAction",
                // and the entries keep the order they were saved in.
                Assert.Equal(new[]
                {
                    "Mscrm.HomepageGrid.account.Delete Mscrm.HomepageGrid.account.Delete.HideAction",
                    "Mscrm.Form.account.MainTab.Workflow Mscrm.Form.account.MainTab.Workflow.HideAction",
                    "Mscrm.SubGrid.account.MainTab Mscrm.SubGrid.account.MainTab.HideAction"
                }, hidden);
                Assert.False(session.Get<Panel>("pnl_hidebutton").Visible);
                Assert.True(session.Get<ToolStripMenuItem>("publishToCRMToolStripMenuItem1").Enabled);

                OpenHide(session, "hideButtonToolStripMenuItem1");
                session.Get<CheckBox>("chkBx_grid").Checked = true;
                session.Select("cBx_gridtabname", "MainTab");
                // Cancel clears the tick and the tab selection.
                session.Click("cancelhidebutton");
                Assert.False(session.Get<Panel>("pnl_hidebutton").Visible);
                Assert.False(session.Get<CheckBox>("chkBx_grid").Checked);
                Assert.Null(session.Get<ComboBox>("cBx_gridtabname").SelectedItem);
            }
        }

        [Fact]
        public void ShowRemovesTheChosenHideCustomAction()
        {
            using (Session session = Import())
            {
                // Two hides are inserted straight into the working copy before show is clicked.
                // This shows the show panel reads the file when it opens.
                XmlDocument doc = Session.Load("UnZip");
                XmlNode actions = doc.SelectSingleNode("//CustomActions");
                foreach (string location in new[] { "Mscrm.Form.account.MainTab", "Mscrm.HomepageGrid.account.Edit" })
                {
                    XmlElement hide = doc.CreateElement("HideCustomAction");
                    hide.SetAttribute("Location", location);
                    hide.SetAttribute("HideActionId", location + ".HideAction");
                    actions.AppendChild(hide);
                }
                doc.Save(Session.WorkFile("UnZip"));

                session.Click("showToolStripMenuItem");
                Assert.True(session.Get<Panel>("pnl_show").Visible);
                // The locations are listed in file order.
                Assert.Equal(new object[] { "Mscrm.Form.account.MainTab", "Mscrm.HomepageGrid.account.Edit" }, session.Get<ComboBox>("cBx_show").Items.Cast<object>());
                session.Select("cBx_show", "Mscrm.HomepageGrid.account.Edit");
                session.Click("saveToolshow");

                // Only the chosen location's HideCustomAction is removed, and the other stays.
                Assert.Equal(new[] { "Mscrm.Form.account.MainTab" }, Session.Load("UnZip").SelectNodes("//HideCustomAction/@Location").Cast<XmlNode>().Select(n => n.Value));
                Assert.False(session.Get<Panel>("pnl_show").Visible);
                Assert.True(session.Get<ToolStripMenuItem>("publishToCRMToolStripMenuItem1").Enabled);

                session.Click("showToolStripMenuItem");
                session.Select("cBx_show", "Mscrm.Form.account.MainTab");
                // Cancel clears the selection without writing anything or reporting any message.
                session.Click("cancelshowbutton");
                Assert.False(session.Get<Panel>("pnl_show").Visible);
                Assert.Null(session.Get<ComboBox>("cBx_show").SelectedItem);
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void EditFillsTheFieldsFromTheButtonAndRewritesItsAttributesAndAction()
        {
            using (Session session = Import())
            {
                AddGridButton(session, "Send Mail");
                session.Click("editToolStripMenuItem1");
                Assert.True(session.Get<Panel>("pnl_editbutton").Visible);
                // Only the grid button is listed, since it is the only button in the working copy
                // after the add.
                Assert.Equal(new object[] { "B_gridsendmail" }, session.Get<ComboBox>("cBx_buttonidvalue").Items.Cast<object>());
                session.Select("cBx_buttonidvalue", "B_gridsendmail");
                Assert.Equal("Send Mail", session.Get<TextBox>("txtBx_labeltext").Text);
                // The first button in Management was given sequence 10, and the group and place
                // are read from its CustomAction.
                Assert.Equal("10", session.Get<TextBox>("txtBx_sequence").Text);
                Assert.Equal("Management", session.Get<TextBox>("txtBx_group").Text);
                Assert.Equal("HomepageGrid", session.Get<TextBox>("txtBx_location").Text);
                Assert.Equal("http://crm/page", session.Get<TextBox>("txtBx_actionurl").Text);

                session.Get<TextBox>("txtBx_labeltext").Text = "Mail";
                session.Get<TextBox>("txtBx_sequence").Text = "35";
                session.Get<TextBox>("txtBx_img3232").Text = "m32.png";
                session.Get<TextBox>("txtBx_actionurl").Text = "http://crm/other";
                // This menu item saves the edit, and the click is given two Yes arguments.
                session.Click("toolStripMenuItem1", "Yes", "Yes");

                XmlDocument doc = Session.Load("UnZip");
                XmlElement button = Element(doc, "//Button[@Id='B_gridsendmail']");
                Assert.Equal("Mail", button.GetAttribute("LabelText"));
                Assert.Equal("35", button.GetAttribute("Sequence"));
                Assert.Equal("m32.png", button.GetAttribute("Image32by32"));
                // ToolTipTitle keeps the original name, because editing the label does not touch
                // the tooltip title.
                Assert.Equal("Send Mail", button.GetAttribute("ToolTipTitle"));
                // The Url is changed in the existing command rather than in a new one.
                Assert.Equal("http://crm/other", Element(doc, "//CommandDefinition[@Id='Cmd_Action_sendmail']/Actions/Url").GetAttribute("Address"));
                Assert.False(session.Get<Panel>("pnl_editbutton").Visible);
                Assert.True(session.Get<ToolStripMenuItem>("publishToCRMToolStripMenuItem1").Enabled);

                session.Click("editToolStripMenuItem1");
                session.Select("cBx_buttonidvalue", "B_gridsendmail");
                // Cancel clears the fields and the selected Id.
                session.Click("canceleditbutton");
                Assert.False(session.Get<Panel>("pnl_editbutton").Visible);
                Assert.Equal("", session.Get<TextBox>("txtBx_labeltext").Text);
                Assert.Null(session.Get<ComboBox>("cBx_buttonidvalue").SelectedItem);
            }
        }

        [Fact]
        public void PublishZipsImportsAndPublishesTheSolutionAndKeepsRestoreZip()
        {
            using (Session session = Import())
            {
                AddGridButton(session, "Send Mail");
                // Before publishing, the server copy has no Button, so local edits stay local
                // until publish.
                Assert.Null(Element(Exported(session, "custom_account"), "//Button"));
                session.Click("publishToCRMToolStripMenuItem1", "Yes");

                // Publish writes the updated package to the Zip folder and a Restore.zip to the
                // Restore folder.
                Assert.True(File.Exists(Session.WorkFile("Zip", "Updated.zip")));
                Assert.True(File.Exists(Session.WorkFile("Restore", "Restore.zip")));
                Assert.NotNull(Element(Exported(session, "custom_account"), "//Entity[Name='account']//Button[@Id='B_gridsendmail']"));
                Assert.Equal("To continue customizing this entity click Yes.To select another entity for customization click No.", session.Messages.Last());
                // After publishing, publish is disabled until a further change, while restore and
                // adding stay available.
                Assert.False(session.Get<ToolStripMenuItem>("publishToCRMToolStripMenuItem1").Enabled);
                Assert.True(session.Get<ToolStripMenuItem>("restoreToolStripMenuItem1").Enabled);
                Assert.True(session.Get<ToolStripMenuItem>("addButtonToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void RestoreUnzipsThePublishedOrTheOriginalPackageIntoTheWorkingFolder()
        {
            using (Session session = Import())
            {
                // The first button is published, and the second exists only in the working copy.
                AddGridButton(session, "Send Mail");
                session.Click("publishToCRMToolStripMenuItem1", "Yes");
                AddGridButton(session, "Later");
                Assert.NotNull(Element(Session.Load("UnZip"), "//Button[@Id='B_gridlater']"));

                // Restoring the previous state unzips the last published package. The published
                // button returns and the unpublished one is gone.
                session.Click("restorePreviousToolStripMenuItem");
                XmlDocument doc = Session.Load("UnZip");
                Assert.NotNull(Element(doc, "//Button[@Id='B_gridsendmail']"));
                Assert.Null(Element(doc, "//Button[@Id='B_gridlater']"));

                // Restoring the original brings back the imported package, which has no Button at
                // all.
                session.Click("restoreOriginalToolStripMenuItem");
                Assert.Null(Element(Session.Load("UnZip"), "//Button"));
                // Both restores report success, in the order they were clicked.
                Assert.Equal(new[] { "Previous customization restored successfully.", "Original customization restored successfully." }, session.Messages.Where(m => m.Contains("restored")));
            }
        }
    }
}

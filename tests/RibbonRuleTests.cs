/*
 * These tests check the rules under the ribbon editor by calling its helpers directly through
 * Session.Call and the static CRMHelper methods, rather than only through the menus. Working opens
 * the editor for Account and overwrites the working customizations file with a given text, by
 * default the Custom fixture. Buttons, CustomGroup and Actions build small RibbonDiffXml
 * documents, and those are passed straight to the sequence methods. The remaining tests drive the
 * panels with Select and Click, then read the saved working copy back with Session.Load. The
 * RibbonTests helpers Import, FillButton, AddGridButton, OpenHide and Element are shared here.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PelsaLix.Tests
{
    /// <summary>
    /// The rules the ribbon jobs rest on: sequences, duplicate checks, the XML each branch writes,
    /// the group and hide lookups, the panels' lists, the zips and the refusals.
    /// </summary>
    public class RibbonRuleTests
    {
        // A working copy holding a custom form group with a script button, a custom button in the
        // built-in Save group, a custom group of another entity, and two hide actions (one
        // without Location).
        const string Custom = @"<ImportExportXml><Entities><Entity><Name>account</Name><RibbonDiffXml><CustomActions>
<CustomAction Id='g' Location='Mscrm.Form.account.MainTab.Groups._children'><CommandUIDefinition>
<Group Id='MyAccountFormCustomGrouprun' Title='Run Tools'><Controls Id='FormControl_runtools'>
<Button Id='B_formrun' Command='Cmd_Action_run' Sequence='10' LabelText='Run' ToolTipTitle='Run' ToolTipDescription='Form Level Button' Image16by16='r16' Image32by32='r32'/>
</Controls></Group></CommandUIDefinition></CustomAction>
<CustomAction Id='s' Location='Mscrm.Form.account.MainTab.Save.Controls._children'><CommandUIDefinition><Button Id='B_formsave'/></CommandUIDefinition></CustomAction>
<CustomAction Id='c' Location='Mscrm.Form.contact.MainTab.Groups._children'><CommandUIDefinition><Group Id='MyContactFormCustomGroupx' Title='Contact Tools'/></CommandUIDefinition></CustomAction>
<HideCustomAction Location='Mscrm.Form.account.MainTab.Save' HideActionId='h1'/><HideCustomAction HideActionId='h2'/>
</CustomActions><CommandDefinitions><CommandDefinition Id='Cmd_Action_run'><EnableRules/><DisplayRules/><Actions>
<JavaScriptFunction Library='$webresource:new_lib.js' FunctionName='run'/></Actions></CommandDefinition></CommandDefinitions></RibbonDiffXml></Entity></Entities></ImportExportXml>";

        /// <summary>
        /// LoadXml throws on malformed text, so a broken fixture fails the test while it is being
        /// set up, not inside the code under test.
        /// </summary>
        static XmlDocument Xml(string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            return doc;
        }

        /// <summary>
        /// A session with Account chosen and the given text as the working customizations.xml.
        /// </summary>
        static Session Working(string customizations = Custom)
        {
            // The editor is opened and Account is chosen before the file is written, so the
            // fixture replaces whatever the session left in the working folder and is the copy
            // every later call reads.
            Session session = new Session();
            session.Click("btn_ribbon");
            session.Select("comboBox1", "Account");
            File.WriteAllText(Session.WorkFile("UnZip"), customizations);
            return session;
        }

        /// <summary>
        /// Each sequence becomes one bare Button with no Id inside a single CustomAction at the
        /// given location. For example, Buttons(loc, 10, 20) gives two Buttons with Sequence 10 and
        /// 20.
        /// </summary>
        static string Buttons(string location, params int[] sequences)
        {
            return "<CustomAction Location='" + location + "'><CommandUIDefinition>"
                + string.Concat(sequences.Select(s => "<Button Sequence='" + s + "'/>")) + "</CommandUIDefinition></CustomAction>";
        }

        /// <summary>
        /// The entity is always account, and only the place varies. For example,
        /// CustomGroup("Form", "G", 10) gives a Group G at
        /// Mscrm.Form.account.MainTab.Groups._children holding one Button at Sequence 10.
        /// </summary>
        static string CustomGroup(string location, string group, params int[] sequences)
        {
            return "<CustomAction Location='Mscrm." + location + ".account.MainTab.Groups._children'><CommandUIDefinition><Group Id='" + group + "'><Controls>"
                + string.Concat(sequences.Select(s => "<Button Sequence='" + s + "'/>")) + "</Controls></Group></CommandUIDefinition></CustomAction>";
        }

        /// <summary>
        /// With no arguments this yields an empty CustomActions element, which the tests use as the
        /// nothing-found case.
        /// </summary>
        static XmlDocument Actions(params string[] actions)
        {
            return Xml("<RibbonDiffXml><CustomActions>" + string.Concat(actions) + "</CustomActions></RibbonDiffXml>");
        }

        /// <summary>
        /// Each row pairs a sequence method with the location segment and a built-in group of that
        /// place. The same assertions then hold for form, home grid and subgrid alike.
        /// </summary>
        [Theory]
        [InlineData("calculatesequence", "Form", "Save")]
        [InlineData("calculategridsequence", "HomepageGrid", "Management")]
        [InlineData("calculatesubgridsequence", "SubGrid", "Layout")]
        public void ABuiltInGroupsSequenceIsTheHighestOfTheEntitysButtonsThere(string method, string location, string group)
        {
            using (Session session = Working())
            {
                // For example, group Save gives ".Save.Controls._children", so the first location
                // becomes Mscrm.Form.account.MainTab.Save.Controls._children.
                string children = "." + group + ".Controls._children";
                // The account buttons sit in two separate CustomActions at 10 and 20. A contact
                // button at 90 is placed under the same group path.
                XmlDocument doc = Actions(Buttons("Mscrm." + location + ".account.MainTab" + children, 10),
                    Buttons("Mscrm." + location + ".account.MainTab" + children, 20),
                    Buttons("Mscrm." + location + ".contact.MainTab" + children, 90));
                // The expected 20 shows that the highest account sequence across separate
                // CustomActions is returned. It is not stepped or summed, and the contact button's
                // 90 is ignored because its location names another entity.
                Assert.Equal(20, session.Call(method, doc, group));
                // With no CustomAction at all, the result is 0.
                Assert.Equal(0, session.Call(method, Actions(), group));
            }
        }

        /// <summary>
        /// Here the group names are custom Group Ids, which follow the pattern MyAccount plus the
        /// place plus CustomGroup.
        /// </summary>
        [Theory]
        [InlineData("calculatesequence", "Form", "MyAccountFormCustomGroupa")]
        [InlineData("calculategridsequence", "HomepageGrid", "MyAccountGridCustomGroupa")]
        [InlineData("calculatesubgridsequence", "SubGrid", "MyAccountSubGridCustomGroupa")]
        public void ACustomGroupsSequenceStepsPastItsButtons(string method, string location, string group)
        {
            using (Session session = Working())
            {
                // A custom group holding one button at 10 yields 10.
                Assert.Equal(10, session.Call(method, Actions(CustomGroup(location, group, 10)), group));
                // The group's buttons at 10 and 20 yield 30. The other group's button at 70 has no
                // effect, so only the matching Group Id's controls count.
                Assert.Equal(30, session.Call(method, Actions(CustomGroup(location, "MyAccountOther", 70), CustomGroup(location, group, 10, 20)), group));
                // A group name that matches no Group Id yields 0, even though a custom group
                // exists.
                Assert.Equal(0, session.Call(method, Actions(CustomGroup(location, group, 10)), "Unknown"));
            }
        }

        [Fact]
        public void CheckButtonRefusesADuplicateOnATickedPlaceAndCheckCommandKeepsOneCommand()
        {
            // Import goes through the real service, so the working copy here is the exported
            // entity solution, not the Custom fixture.
            using (Session session = RibbonTests.Import())
            {
                // The three names differ only in case, and they all map to the Id B_gridsendmail.
                // Both later adds are refused on the grid, which gives two messages.
                RibbonTests.AddGridButton(session, "Send Mail");
                RibbonTests.AddGridButton(session, "send mail");
                RibbonTests.AddGridButton(session, "Send Mail");
                Assert.Equal(2, session.Messages.Count(m => m == "Button Already Present On HomePage Grid."));

                // The same name is accepted on the form's Save group, because the duplicate check
                // is made per ticked place.
                RibbonTests.FillButton(session, "Send Mail");
                session.Get<CheckBox>("chkBox_onform").Checked = true;
                session.Select("cBx_formgroupname", "Save");
                session.Click("saveToolStripMenuItem1", "Yes", "Yes");

                XmlDocument doc = Session.Load("UnZip");
                // Exactly one grid button remains, which confirms that the refused adds wrote
                // nothing.
                Assert.Single(doc.SelectNodes("//Button[@Id='B_gridsendmail']").Cast<XmlNode>());
                Assert.NotNull(RibbonTests.Element(doc, "//CustomAction[@Location='Mscrm.Form.account.MainTab.Save.Controls._children']/CommandUIDefinition/Button[@Id='B_formsendmail']"));
                // The form button reuses the command the grid button created, so the whole file
                // holds just one CommandDefinition.
                Assert.Single(doc.SelectNodes("//CommandDefinition").Cast<XmlNode>());
                // CheckCommand is given the name already lowercased with its space removed, the
                // form used inside Cmd_Action_sendmail.
                Assert.Equal(true, session.Call("CheckCommand", doc, "sendmail"));
                Assert.Equal(false, session.Call("CheckCommand", doc, "other"));
            }
        }

        /// <summary>
        /// The rows in order are: Url with an address passes, Url without one fails, Script with
        /// resource and function passes, Script missing its function fails, an empty name fails,
        /// and no selected action fails.
        /// </summary>
        [Theory]
        [InlineData("Send", "Url", "http://u", "", "", true)]
        [InlineData("Send", "Url", "", "", "", false)]
        [InlineData("Send", "Script", "", "new_lib.js", "run", true)]
        [InlineData("Send", "Script", "", "new_lib.js", "", false)]
        [InlineData("", "Url", "http://u", "", "", false)]
        [InlineData("Send", null, "http://u", "", "", false)]
        public void CheckValueNeedsANameAndTheChosenActionsFields(string name, string action, string url, string resource, string function, bool expected)
        {
            using (Session session = Working())
            {
                // Setting SelectedItem to null in the last row leaves no action chosen, so none of
                // the action fields can make the check pass.
                session.Get<ComboBox>("cBx_action").SelectedItem = action;
                session.Get<TextBox>("txtBox_buttonname").Text = name;
                session.Get<TextBox>("txtBox_url").Text = url;
                session.Get<TextBox>("txtBox_resourcename").Text = resource;
                session.Get<TextBox>("txtBox_functionname").Text = function;
                Assert.Equal(expected, session.Call("checkValue"));
            }
        }

        [Fact]
        public void AppendXmlWritesAScriptActionANewGroupAndAddsToAnExistingCustomGroup()
        {
            using (Session session = RibbonTests.Import())
            {
                // FillButton leaves a Url action, and the next line switches it to Script. The Url
                // text stays in its box but should not count once Script is chosen.
                RibbonTests.FillButton(session, "Run It");
                session.Select("cBx_action", "Script");
                session.Get<TextBox>("txtBox_resourcename").Text = "new_lib.js";
                session.Get<TextBox>("txtBox_functionname").Text = "run";
                session.Get<CheckBox>("chkBox_onsubgrid").Checked = true;
                // Choosing New with a title creates a fresh custom group on the subgrid for this
                // first button.
                session.Select("cBx_subgridgroupname", "New");
                session.Get<TextBox>("txtBox_subgridtitle").Text = "Sub Tools";
                session.Click("saveToolStripMenuItem1", "Yes", "Yes");

                // This second button keeps FillButton's default Url and is placed in the group
                // created above, chosen by its title.
                RibbonTests.FillButton(session, "Run More");
                session.Get<CheckBox>("chkBox_onsubgrid").Checked = true;
                session.Select("cBx_subgridgroupname", "Sub Tools");
                session.Click("saveToolStripMenuItem1", "Yes", "Yes");

                XmlDocument doc = Session.Load("UnZip");
                XmlElement script = RibbonTests.Element(doc, "//CommandDefinition[@Id='Cmd_Action_runit']/Actions/JavaScriptFunction");
                Assert.Equal("$webresource:new_lib.js", script.GetAttribute("Library"));
                Assert.Equal("run", script.GetAttribute("FunctionName"));
                // There are only two CustomActions in this order: a Scaling entry and then the
                // Groups entry for the new group. The second button adds no CustomAction, because
                // it goes into the existing group's Controls.
                Assert.Equal(new[] { "Mscrm.SubGrid.account.MainTab.Scaling._children", "Mscrm.SubGrid.account.MainTab.Groups._children" },
                    doc.SelectNodes("//CustomAction/@Location").Cast<XmlNode>().Select(n => n.Value));
                XmlElement group = RibbonTests.Element(doc, "//Group[@Title='Sub Tools']");
                // The group Id is built from the place and the first button's name, lowercased
                // with the space removed ("runit"), not from the group's title.
                Assert.Equal("MyAccountSubGridCustomGrouprunit", group.GetAttribute("Id"));
                // The Controls Id comes from the title in the same way ("subtools"). The two
                // buttons take sequences 10 and 20 in the order they were added.
                Assert.Equal(new[] { "B_subgridrunit 10", "B_subgridrunmore 20" }, group.SelectNodes("Controls[@Id='SubGridControl_subtools']/Button").Cast<XmlElement>()
                    .Select(b => b.GetAttribute("Id") + " " + b.GetAttribute("Sequence")));
                Assert.Equal("http://crm/page", RibbonTests.Element(doc, "//CommandDefinition[@Id='Cmd_Action_runmore']/Actions/Url").GetAttribute("Address"));
            }
        }

        [Fact]
        public void CheckGroupListsTheBuiltInGroupsThenTheEntitysCustomGroupsThenNew()
        {
            XmlDocument doc = Xml(Custom);
            // checkgroup is called on the fixture itself, with no session. Passing true for the
            // form list is what adds the custom group and the New row.
            DataTable form = CRMHelper.checkgroup(doc, "Form", "account", true);
            Assert.Equal(new[] { "GroupId", "GroupName" }, form.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Built-in groups use their name as both Id and name, and a custom group shows its Id
            // with its Title. The contact group in the fixture is left out, and New comes last.
            Assert.Equal(new[] { "Save Save", "Collaborate Collaborate", "ExportData ExportData", "Workflow Workflow", "MyAccountFormCustomGrouprun Run Tools", "New New" },
                form.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            // The subgrid list adds Filters and Layout after the four groups shared with the home
            // grid. No New row appears when false is passed.
            Assert.Equal(new[] { "Management", "Collaborate", "ExportData", "Workflow", "Filters", "Layout" },
                CRMHelper.checkgroup(doc, "SubGrid", "account", false).Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new[] { "Management", "Collaborate", "ExportData", "Workflow" },
                CRMHelper.checkgroup(doc, "HomepageGrid", "account", false).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void GetButtonAttributesReadsACustomGroupsScriptButtonAndWritesItBack()
        {
            using (Session session = Working())
            {
                ComboBox buttons = session.Get<ComboBox>("cBx_buttonidvalue");
                // Adding and selecting the Id in the combo is what fills the fields; no separate
                // load call is made.
                buttons.Items.Add("B_formrun");
                buttons.SelectedItem = "B_formrun";
                // The group box shows the custom group's Title, not its Id. The location box shows
                // the place segment taken from the CustomAction Location.
                Assert.Equal("Run Tools", session.Get<TextBox>("txtBx_group").Text);
                Assert.Equal("Form", session.Get<TextBox>("txtBx_location").Text);
                Assert.Equal("Run", session.Get<TextBox>("txtBx_labeltext").Text);
                Assert.Equal("r32", session.Get<TextBox>("txtBx_img3232").Text);
                // The resource box shows the library with its $webresource: prefix removed.
                Assert.Equal("new_lib.js", session.Get<TextBox>("txtBx_resourcename").Text);
                Assert.Equal("run", session.Get<TextBox>("txtBx_functionname").Text);
                // Because the button runs a script, the URL box is disabled.
                Assert.False(session.Get<TextBox>("txtBx_actionurl").Enabled);

                session.Get<TextBox>("txtBx_labeltext").Text = "Go";
                session.Get<TextBox>("txtBx_ttipdescription").Text = "Goes";
                session.Get<TextBox>("txtBx_resourcename").Text = "new_go.js";
                session.Get<TextBox>("txtBx_functionname").Text = "go";
                // The write-back goes into a fresh parse of the fixture passed as an argument, not
                // into the working file.
                XmlDocument doc = Xml(Custom);
                session.Call("GetButtonAttributes", doc, true);
                XmlElement button = RibbonTests.Element(doc, "//Button[@Id='B_formrun']");
                Assert.Equal("Go", button.GetAttribute("LabelText"));
                Assert.Equal("Goes", button.GetAttribute("ToolTipDescription"));
                // Sequence was not edited and stays 10, so only changed fields are expected to
                // differ.
                Assert.Equal("10", button.GetAttribute("Sequence"));
                XmlElement script = RibbonTests.Element(doc, "//JavaScriptFunction");
                // The $webresource: prefix is added back when the library is written.
                Assert.Equal("$webresource:new_go.js", script.GetAttribute("Library"));
                Assert.Equal("go", script.GetAttribute("FunctionName"));
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void TheHideLookupsFindRibbonIdsAndFallBackToTheWorkingCopy()
        {
            using (Session session = Working())
            {
                // ExportButtonCustomization writes the entity ribbon that the lookups search. It
                // is read back from RibbonBackup/accountRibbon.xml.
                session.Call("ExportButtonCustomization");
                XmlDocument ribbon = Session.Load("RibbonBackup", "accountRibbon.xml");
                // A tab resolves to place, entity and tab name. A group appends its own name to
                // that.
                Assert.Equal("Mscrm.SubGrid.account.MainTab", session.Call("FindTabToHide", ribbon, "SubGrid", "MainTab"));
                Assert.Equal("Mscrm.HomepageGrid.account.MainTab.Collaborate", session.Call("FindGroupToHide", ribbon, "HomepageGrid", "MainTab", "Collaborate"));
                // A built-in button's Id carries only place, entity and button name, without the
                // tab or group passed in.
                Assert.Equal("Mscrm.Form.account.Delete", session.Call("FindButtonToHide", ribbon, "Form", "MainTab", "Save", "Delete"));

                // Custom groups and buttons are not in the exported ribbon, so they are found in
                // the working copy and returned as their own Ids.
                Assert.Equal("MyAccountFormCustomGrouprun", session.Call("FindGroupToHide", ribbon, "Form", "MainTab", "MyAccountFormCustomGrouprun"));
                Assert.Equal("B_formrun", session.Call("FindButtonToHide", ribbon, "Form", "MainTab", "MyAccountFormCustomGrouprun", "B_formrun"));
                // An unknown button or group yields an empty string rather than null.
                Assert.Equal("", session.Call("FindButtonToHide", ribbon, "Form", "MainTab", "Save", "B_none"));
                Assert.Equal("", session.Call("FindGroupToHide", ribbon, "Form", "MainTab", "None"));
                // After a fallback the caller's document holds the ribbon again.
                Assert.Equal("Mscrm.Form.account.MainTab", session.Call("FindTabToHide", ribbon, "Form", "MainTab"));
            }
        }

        [Fact]
        public void TheHideListsOfferTheCustomGroupsAndButtonsToo()
        {
            using (Session session = Working())
            {
                // The hide lists are built from the exported ribbon, so the export must run before
                // a tab is chosen.
                session.Call("ExportButtonCustomization");
                ComboBox tabs = session.Get<ComboBox>("cBx_formtabname");
                // MainTab is added by hand because the combo's own tab list is filled only when
                // the panel paints.
                tabs.Items.Add("MainTab");
                tabs.SelectedItem = "MainTab";
                // The four built-in form groups come first, followed by the account custom group
                // from the working copy. The contact group is left out.
                Assert.Equal(new object[] { "Save", "Collaborate", "ExportData", "Workflow", "MyAccountFormCustomGrouprun" }, session.Get<ComboBox>("cBx_formsgroupname").Items.Cast<object>());
                session.Select("cBx_formsgroupname", "Save");
                // Save's built-in buttons are followed by B_formsave, the custom button the
                // fixture places in that group.
                Assert.Equal(new object[] { "SaveAndClose", "SaveAndNew", "Delete", "B_formsave" }, session.Get<ComboBox>("cBx_formbuttonname").Items.Cast<object>());
                session.Select("cBx_formsgroupname", "MyAccountFormCustomGrouprun");
                // A custom group lists just its own Controls buttons.
                Assert.Equal(new object[] { "B_formrun" }, session.Get<ComboBox>("cBx_formbuttonname").Items.Cast<object>());
            }
        }

        [Fact]
        public void FillShowPanelListsTheHiddenLocationsOrClosesWhenThereAreNone()
        {
            using (Session session = Working())
            {
                // Only the HideCustomAction with a Location is offered. The one with only a
                // HideActionId is skipped.
                session.Call("FillShowPanel", Xml(Custom));
                Assert.Equal(new object[] { "Mscrm.Form.account.MainTab.Save" }, session.Get<ComboBox>("cBx_show").Items.Cast<object>());

                // The panel is shown first, so that hiding it can be observed when the list comes
                // out empty.
                session.Get<Panel>("pnl_show").Show();
                session.Call("FillShowPanel", Actions());
                Assert.False(session.Get<Panel>("pnl_show").Visible);
                Assert.Equal(new[] { "HideCustomAction not available." }, session.Messages);
            }
        }

        [Fact]
        public void FillEditPanelListsEveryButtonOrClosesWhenThereAreNone()
        {
            // An extra named button and a button with an empty Id are added inside the custom
            // group's Controls.
            using (Session session = Working(Custom.Replace("</Controls>", "<Button Id='B_formmore'/><Button Id=''/></Controls>")))
            {
                // FillEditPanel takes no document and reads the working file itself.
                session.Call("FillEditPanel");
                // Buttons appear in document order, and the empty Id is skipped. The contact group
                // holds no button, so it adds nothing.
                Assert.Equal(new object[] { "B_formrun", "B_formmore", "B_formsave" }, session.Get<ComboBox>("cBx_buttonidvalue").Items.Cast<object>());

                // The working file is replaced with one that has no buttons, to reach the empty
                // branch.
                File.WriteAllText(Session.WorkFile("UnZip"), "<ImportExportXml><RibbonDiffXml><CustomActions/></RibbonDiffXml></ImportExportXml>");
                session.Get<Panel>("pnl_editbutton").Show();
                session.Call("FillEditPanel");
                Assert.False(session.Get<Panel>("pnl_editbutton").Visible);
                Assert.Equal(new[] { "Button not available." }, session.Messages);
            }
        }

        [Fact]
        public void CreateZipAndUnZipFileRoundTripAFolder()
        {
            // Everything lives under a fixed folder in the temp path, with a subfolder so that
            // nesting is exercised.
            string root = Path.Combine(Path.GetTempPath(), "ZipRoundTrip");
            string source = Path.Combine(root, "source");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "customizations.xml"), "<a/>");
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");

            // The target folder is passed with a trailing separator, and the archive appears as
            // Pack.zip directly under root.
            Assert.True(CRMHelper.CreateZip(root + Path.DirectorySeparatorChar, "Pack", source));
            Assert.True(CRMHelper.UnZipFile(Path.Combine(root, "Pack.zip"), Path.Combine(root, "out")));
            Assert.Equal("<a/>", File.ReadAllText(Path.Combine(root, "out", "customizations.xml")));
            // The nested file comes back in its subfolder, so relative paths survive the round
            // trip.
            Assert.Equal("b", File.ReadAllText(Path.Combine(root, "out", "sub", "b.txt")));
            // A source folder that does not exist makes CreateZip return false rather than throw.
            Assert.False(CRMHelper.CreateZip(root + Path.DirectorySeparatorChar, "Missing", Path.Combine(root, "none")));
        }

        [Fact]
        public void ImportWithoutARecordTypeSaysEntityIsRequired()
        {
            using (Session session = new Session())
            {
                // No record type is selected before the import is clicked.
                session.Click("btn_ribbon");
                session.Click("importFromCRMToolStripMenuItem1");
                Assert.Equal(new[] { "Entity is Required." }, session.Messages);
                // No package is written, and the editors stay disabled.
                Assert.False(File.Exists(Session.WorkFile("Zip", "custom_account.zip")));
                Assert.False(session.Get<ToolStripMenuItem>("addButtonToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void AddButtonRefusesMissingInputAndWritesNothing()
        {
            using (Session session = RibbonTests.Import())
            {
                // Each save click reports only the first rule still broken, so the expected
                // messages follow the order the checks run.
                session.Click("addButtonToolStripMenuItem");
                // With nothing filled, the image check is what fails first.
                session.Click("saveToolStripMenuItem1");
                session.Get<TextBox>("txtBx_img16").Text = "i16.png";
                session.Get<TextBox>("txtBx_img32").Text = "i32.png";
                // With the images set, the missing name and action are reported next.
                session.Click("saveToolStripMenuItem1");
                session.Get<TextBox>("txtBox_buttonname").Text = "Send";
                session.Select("cBx_action", "Url");
                session.Get<TextBox>("txtBox_url").Text = "http://u";
                // Name and Url are complete, but no place is ticked yet.
                session.Click("saveToolStripMenuItem1");
                session.Get<CheckBox>("chkBox_ongrid").Checked = true;
                // The grid is ticked but no group is chosen.
                session.Click("saveToolStripMenuItem1");
                session.Select("cbx_groupname", "New");
                // New is chosen with no title for the new group.
                session.Click("saveToolStripMenuItem1");

                Assert.Equal(new[] { "Write Image Url", "Missing required information.", "Select atleast one checkbox to locate the button.",
                    "Select Group to locate the button.", "Give Title to New Custom Group" }, session.Messages);
                // No CustomAction was written by any of the refused saves.
                Assert.Null(RibbonTests.Element(Session.Load("UnZip"), "//CustomAction"));
                // The panel stays open after every refusal.
                Assert.True(session.Get<Panel>("pnl_addbutton").Visible);
            }
        }

        [Fact]
        public void HideRefusesASaveWithoutPlaceTabGroupOrButton()
        {
            using (Session session = RibbonTests.Import())
            {
                // As with adding a button, each click gets one message, from the first missing
                // selection.
                RibbonTests.OpenHide(session, "hideButtonToolStripMenuItem1");
                // No place is ticked yet.
                session.Click("SavecusomizationtoolStripMenuItem1");
                session.Get<CheckBox>("chkBx_form").Checked = true;
                // The form is ticked but has no tab.
                session.Click("SavecusomizationtoolStripMenuItem1");
                session.Select("cBx_formtabname", "MainTab");
                // A tab is chosen, so the group is now missing.
                session.Click("SavecusomizationtoolStripMenuItem1");
                session.Select("cBx_formsgroupname", "Save");
                // The group is chosen, so only the button is still missing.
                session.Click("SavecusomizationtoolStripMenuItem1");

                Assert.Equal(new[] { "Please select atleast one location.", "Select Tab to Hide.", "Select Group to Hide.", "Select Button to Hide." }, session.Messages);
                // Nothing was written by any of the refused saves.
                Assert.Null(RibbonTests.Element(Session.Load("UnZip"), "//HideCustomAction"));
            }
        }
    }
}

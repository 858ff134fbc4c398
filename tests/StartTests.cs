/*
 * Checks sign-in and the main tool's views: a successful sign-in, a refused password, switching
 * between the home, sitemap and ribbon views, and the views of a tool that has no connection. Each
 * test builds its own Session, so work folders are cleared first and the forms are closed at the
 * end.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelsaLix.Tests
{
    public class StartTests
    {
        [Fact]
        public void SignInOpensTheToolWithItsStatusAndRemembersTheValues()
        {
            using (Session session = new Session())
            {
                Assert.NotNull(session.Tool);
                Assert.False(session.Login.Visible);
                Assert.Equal("You are connected to Microsoft Dynamic CRM", session.Get<Label>("lbl_connectionstatus").Text);
                Assert.Equal("contoso", session.Get<Label>("lbl_orgname").Text);
                // comboBox1 is bound to a DataTable that pairs logical and display names; for
                // new_project both columns hold the logical name.
                DataTable entities = (DataTable)session.Get<ComboBox>("comboBox1").DataSource;
                Assert.Contains(entities.Rows.Cast<DataRow>(), r => (string)r["Logical_Name"] == "account" && (string)r["Display_Name"] == "Account");
                Assert.Contains(entities.Rows.Cast<DataRow>(), r => (string)r["Logical_Name"] == "new_project" && (string)r["Display_Name"] == "new_project");

                // A new MapEditorConfig reads back what sign-in stored, and a new Login starts
                // filled with those values but with an empty password.
                MapEditorConfig config = new MapEditorConfig();
                Assert.Equal("localhost", config.rootUrl);
                Assert.Equal("CONTOSO", config.serverDomain);
                Assert.Equal("admin", config.userName);
                Assert.Equal("On-Premise", config.usageMode);
                using (Login next = new Login())
                {
                    Assert.Equal("localhost", Session.Get<TextBox>(next, "txtBx_serverurl").Text);
                    Assert.Equal("On-Premise", Session.Get<ComboBox>(next, "cBx_mode").SelectedItem);
                    Assert.Equal("", Session.Get<TextBox>(next, "txtBx_password").Text);
                }
            }
        }

        [Fact]
        public void AFailedSignInSaysWhyAndOpensNothing()
        {
            // An empty password makes sign-in fail, so no tool form opens and Tool stays null.
            using (Session session = new Session(password: ""))
            {
                Assert.Null(session.Tool);
                Assert.Equal(new[] { "The user name or password is incorrect." }, session.Messages);
            }
        }

        [Fact]
        public void EachViewShowsItsPanelMenuAndPicture()
        {
            using (Session session = new Session())
            {
                // Each view button shows its own panel and menus and sets label2 and the picture;
                // switching hides the previous view's controls.
                session.Click("btn_sitemap");
                Assert.True(session.Get<Panel>("pnl_sitemap").Visible);
                Assert.False(session.Get<Panel>("pnl_home").Visible);
                Assert.Equal("Sitemap Editor", session.Get<Label>("label2").Text);
                Assert.NotNull(session.Get<PictureBox>("pictureBox6").Image);

                session.Click("btn_ribbon");
                Assert.False(session.Get<Panel>("pnl_sitemap").Visible);
                Assert.True(session.Get<ComboBox>("comboBox1").Visible);
                // The ribbon view starts with import enabled and Add Button disabled.
                Assert.True(session.Get<ToolStripMenuItem>("importFromCRMToolStripMenuItem1").Enabled);
                Assert.False(session.Get<ToolStripMenuItem>("addButtonToolStripMenuItem").Enabled);
                Assert.Equal("Ribbon Editor", session.Get<Label>("label2").Text);

                session.Click("btn_home");
                Assert.False(session.Get<ComboBox>("comboBox1").Visible);
                Assert.Equal("Home", session.Get<Label>("label2").Text);
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void WithoutCredentialsTheViewsReportAConnectionFailure()
        {
            // The tool is built on the Login of a failed sign-in, so it has no connection.
            using (Session session = new Session(password: ""))
            using (MSCRMTool tool = new MSCRMTool(session.Login))
            {
                tool.Show();
                Session.Get<Button>(tool, "btn_ribbon").PerformClick();
                Session.Get<Button>(tool, "btn_sitemap").PerformClick();
                // Skip(1) drops the sign-in failure message from the Session constructor, which
                // leaves one connection failure per view button.
                Assert.Equal(new[] { "CRM connection failure.", "CRM connection failure." }, session.Messages.Skip(1));
                // After each failure, the tool stays on the home panel.
                Assert.True(Session.Get<Panel>(tool, "pnl_home").Visible);
                Assert.False(Session.Get<Panel>(tool, "pnl_sitemap").Visible);
            }
        }
    }
}

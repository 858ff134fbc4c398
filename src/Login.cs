/*
 * Shows the sign-in fields prefilled from the saved MapEditorConfig. On Connect it signs in, reads
 * every entity's logical and display name into a table, and opens MSCRMTool with that table, the
 * service and the entered values. Any exception along the way shows its message and leaves this
 * form open for another try.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Xrm.Client;
using Microsoft.Xrm.Client.Services;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;

namespace PelsaLix
{
    /// <summary>
    /// The sign-in window: connects to the organization, then hands the connection to MSCRMTool.
    /// It stays the program's main form, hidden while the tool is open.
    /// </summary>
    public partial class Login : Form
    {
        MapEditorConfig config = new MapEditorConfig();

        public Login()
        {
            InitializeComponent();
            cBx_mode.SelectedItem = config.usageMode;
            txtBx_serverurl.Text = config.rootUrl;
            txtBx_domain.Text = config.serverDomain;
            txtBx_username.Text = config.userName;
        }

        private void btn_connect_Click(object sender, EventArgs e)
        {
            try
            {
                // MapEditorConfig keeps the URL without "http://", so it is added back here.
                string url = txtBx_serverurl.Text;
                if (!url.Contains("://"))
                {
                    url = "http://" + url;
                }
                CrmConnection connection = CrmConnection.Parse("Url=" + url + "; Domain=" + txtBx_domain.Text + "; Username=" + txtBx_username.Text + "; Password=" + txtBx_password.Text);
                OrganizationService service = new OrganizationService(connection);

                // Asking only for EntityFilters.Entity returns each entity's top-level metadata
                // without attributes or relationships, which is all the table below needs.
                RetrieveAllEntitiesResponse response = (RetrieveAllEntitiesResponse)service.Execute(new RetrieveAllEntitiesRequest() { EntityFilters = EntityFilters.Entity });
                DataTable entity = new DataTable();
                entity.Columns.Add("Logical_Name");
                entity.Columns.Add("Display_Name");
                foreach (EntityMetadata item in response.EntityMetadata)
                {
                    // An entity with no label in the user's language is shown by its logical name,
                    // so it still gets a readable row.
                    entity.Rows.Add(item.LogicalName, item.DisplayName.UserLocalizedLabel != null ? item.DisplayName.UserLocalizedLabel.Label : item.LogicalName);
                }

                MSCRMTool tool = new MSCRMTool(this);
                tool.OrgName = txtBx_organization.Text;
                tool.Entity = entity;
                tool.OrgService = service;
                tool.Mode = cBx_mode.Text;
                tool.ServerUrl = url;
                tool.userName = txtBx_username.Text;
                tool.domain = txtBx_domain.Text;
                tool.password = txtBx_password.Text;
                // This runs only after every step above has succeeded, so a failed sign-in keeps
                // the earlier saved values; the password is not handed to the config.
                config.updateConfig(txtBx_domain.Text, url, txtBx_username.Text, cBx_mode.Text);
                Hide();
                tool.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sign in failed");
            }
        }
    }
}

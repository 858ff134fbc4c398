using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PelsaLix
{
    /// <summary>
    /// Appends an Area to the SiteMap element of the sitemap working copy. Empty fields are not
    /// written; the Id is required.
    /// </summary>
    public partial class AddArea : Form
    {
        public AddArea()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (txtBx_id.Text == "")
            {
                MessageBox.Show("Please Insert Value.");
                return;
            }
            try
            {
                string path = Path.GetTempPath() + "SitemapUnZip" + "\\";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path + "customizations.xml");
                // Id goes first: the attribute editor only reads attributes that follow it.
                XmlElement area = doc.CreateElement("Area");
                area.SetAttribute("Id", txtBx_id.Text);
                if (txtBx_title.Text != "")
                {
                    area.SetAttribute("Title", txtBx_title.Text);
                }
                if (txtBx_icon.Text != "")
                {
                    area.SetAttribute("Icon", txtBx_icon.Text);
                }
                area.SetAttribute("ShowGroups", chkBx_showgroups.Checked ? "true" : "false");
                doc.GetElementsByTagName("SiteMap")[0].AppendChild(area);
                doc.Save(path + "customizations.xml");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}

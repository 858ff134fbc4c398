using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PelsaLix
{
    /// <summary>
    /// Appends a Group to the Area whose Id is areaName in the sitemap working copy. Empty fields
    /// are not written; the Id is required.
    /// </summary>
    public partial class AddGroup : Form
    {
        public string areaName = "";

        public AddGroup()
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
                XmlElement group = doc.CreateElement("Group");
                group.SetAttribute("Id", txtBx_id.Text);
                if (txtBx_title.Text != "")
                {
                    group.SetAttribute("Title", txtBx_title.Text);
                }
                group.SetAttribute("IsProfile", chkBx_isprofile.Checked ? "true" : "false");
                foreach (XmlElement area in doc.GetElementsByTagName("Area"))
                {
                    if (area.GetAttribute("Id") == areaName)
                    {
                        area.AppendChild(group);
                        break;
                    }
                }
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

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PelsaLix
{
    /// <summary>
    /// Appends a SubArea to the Group groupName of the Area areaName in the sitemap working copy.
    /// Empty fields are not written; the Id is required. entity is the Logical_Name/Display_Name
    /// table that the entity list is bound to.
    /// </summary>
    public partial class AddSubArea : Form
    {
        public string areaName = "";
        public string groupName = "";
        public DataTable entity;

        public AddSubArea()
        {
            InitializeComponent();
        }

        private void AddSubArea_Load(object sender, EventArgs e)
        {
            cBx_entity.DataSource = entity;
            cBx_entity.DisplayMember = "Display_Name";
            cBx_entity.ValueMember = "Logical_Name";
            // No entity chosen at first, so a SubArea with only a Url writes no Entity.
            cBx_entity.SelectedIndex = -1;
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
                XmlElement subarea = doc.CreateElement("SubArea");
                subarea.SetAttribute("Id", txtBx_id.Text);
                if (txtBx_title.Text != "")
                {
                    subarea.SetAttribute("Title", txtBx_title.Text);
                }
                if (cBx_entity.SelectedValue != null)
                {
                    subarea.SetAttribute("Entity", cBx_entity.SelectedValue.ToString());
                }
                if (txtBx_url.Text != "")
                {
                    subarea.SetAttribute("Url", txtBx_url.Text);
                }
                if (txtBx_icon.Text != "")
                {
                    subarea.SetAttribute("Icon", txtBx_icon.Text);
                }
                foreach (XmlElement area in doc.GetElementsByTagName("Area"))
                {
                    if (area.GetAttribute("Id") == areaName)
                    {
                        foreach (XmlNode group in area.ChildNodes)
                        {
                            if (group.Name == "Group" && ((XmlElement)group).GetAttribute("Id") == groupName)
                            {
                                group.AppendChild(subarea);
                                break;
                            }
                        }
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

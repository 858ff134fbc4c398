using System;
using System.Windows.Forms;

namespace PelsaLix
{
    partial class MSCRMTool
    {
        private void GetButtonAttributes(System.Xml.XmlDocument xmldocmnt, bool iswrite) //Gets the button attributes for edit button form
        {
            try
            {
                int boolvalue = 0;
                int boolvalidationvalue = 0;
                string commandvalue = "";
                string selectedbuttondisplaylabel = cBx_buttonidvalue.SelectedItem.ToString(); //Value to be searched in the XML 
                System.Xml.XmlNodeList nodes = xmldocmnt.GetElementsByTagName("Button"); //Captures the button nodes

                txtBx_tab.Text = "Main Tab";
                txtBx_tab.Enabled = false;   

                foreach (System.Xml.XmlNode node in nodes) //For each button node 
                {
                    System.Xml.XmlAttributeCollection attrs = node.Attributes; //Capture the attributes of the nodes
                    foreach (System.Xml.XmlAttribute attr in attrs) //For each attribute in the collection
                    {
                        if (attr.Name == "Id" && attr.Value == selectedbuttondisplaylabel) //If we found the attribute that has an Id of the selected button                            
                        {
                            boolvalue = 1;
                            boolvalidationvalue = 1;
                            System.Xml.XmlNode pnode = node.ParentNode.ParentNode;
                            if (pnode.Name == "Group")
                            {
                                System.Xml.XmlAttributeCollection gattrs = pnode.Attributes;
                                foreach (System.Xml.XmlAttribute gattr in gattrs)
                                {
                                    if (gattr.Name == "Title" && gattr.Value != "")
                                    {
                                        if (iswrite == false)
                                        {
                                            txtBx_group.Text = gattr.Value;
                                            txtBx_group.Enabled = false;
                                        }
                                    }
                                }
                                pnode = pnode.ParentNode.ParentNode;
                                gattrs = pnode.Attributes;
                                foreach (System.Xml.XmlAttribute gattr in gattrs)
                                {
                                    if (gattr.Name == "Location" && gattr.Value != "")
                                    {
                                        if (iswrite == false)
                                        {
                                            string Location = gattr.Value;
                                            Location = Location.Substring(6);
                                            int dotvalue = Location.IndexOf(".");
                                            Location = Location.Substring(0, dotvalue);
                                            txtBx_location.Text = Location;
                                            txtBx_location.Enabled = false;
                                        }
                                    }
                                }
                            }
                            else if (pnode.Name == "CustomAction")
                            {
                                System.Xml.XmlAttributeCollection gattrs = pnode.Attributes;
                                foreach (System.Xml.XmlAttribute gattr in gattrs)
                                {
                                    if (gattr.Name == "Location" && gattr.Value != "")
                                    {
                                        if (iswrite == false)
                                        {
                                            string Location = gattr.Value;
                                            string Groupstring = gattr.Value;
                                            int dotvalue = Groupstring.IndexOf("MainTab.");
                                            Groupstring = Groupstring.Substring(dotvalue);
                                            dotvalue = Groupstring.IndexOf(".");
                                            Groupstring = Groupstring.Substring(dotvalue + 1);
                                            dotvalue = Groupstring.IndexOf(".");
                                            Groupstring = Groupstring.Substring(0, dotvalue);
                                            txtBx_group.Text = Groupstring;
                                            txtBx_group.Enabled = false;
                                            Location = Location.Substring(6);
                                            dotvalue = Location.IndexOf(".");
                                            Location = Location.Substring(0, dotvalue);
                                            txtBx_location.Text = Location;
                                            txtBx_location.Enabled = false;
                                        }
                                    }
                                }
                            }
                        }

                        if (attr.Name == "Command" && boolvalue == 1)
                        {
                            commandvalue = attr.Value;
                        }

                        if (attr.Name == "Sequence" && boolvalue == 1)
                        {
                            if (iswrite == true)
                            {
                                attr.Value = txtBx_sequence.Text;
                            }
                            else
                            {
                                txtBx_sequence.Text = attr.Value;
                            }   
                        }

                        if (attr.Name == "LabelText" && boolvalue == 1)
                        {
                            if (iswrite == true) 
                            {
                                attr.Value = txtBx_labeltext.Text;
                            }
                            else
                            {
                                txtBx_labeltext.Text = attr.Value;
                            }
                        }

                        if (attr.Name == "ToolTipTitle" && boolvalue == 1)
                        {
                            if (iswrite == true)
                            {
                                attr.Value = txtBx_ttiptitle.Text;
                            }
                            else
                            {
                                txtBx_ttiptitle.Text = attr.Value;
                            }
                        }

                        if (attr.Name == "ToolTipDescription" && boolvalue == 1)
                        {
                            if (iswrite == true)
                            {
                                attr.Value = txtBx_ttipdescription.Text;
                            }
                            else
                            {
                                txtBx_ttipdescription.Text = attr.Value;
                            }
                        }

                        if (attr.Name == "Image16by16" && boolvalue == 1)
                        {
                            if (iswrite == true)
                            {
                                attr.Value = txtBx_img1616.Text;
                            }
                            else
                            {
                                txtBx_img1616.Text = attr.Value;
                            }
                        }

                        if (attr.Name == "Image32by32" && boolvalue == 1)
                        {
                            if (iswrite == true)
                            {
                                attr.Value = txtBx_img3232.Text;
                            }
                            else
                            {
                                txtBx_img3232.Text = attr.Value;
                            }
                        }
                    }

                    boolvalue = 0;
                }

                if(commandvalue != "" && boolvalidationvalue == 1)
                {
                    System.Xml.XmlNodeList cnodes = xmldocmnt.GetElementsByTagName("CommandDefinition"); //Captures the commanddefinition nodes
                    foreach (System.Xml.XmlNode cnode in cnodes) //For each commanddefinition node 
                    {
                        System.Xml.XmlAttributeCollection cattrs = cnode.Attributes; //Capture the attributes of the nodes
                        foreach (System.Xml.XmlAttribute cattr in cattrs) //For each attribute in the collection
                        {
                            if(cattr.Name == "Id" && cattr.Value == commandvalue)
                            {
                                System.Xml.XmlNodeList childcommandnodes = cnode.ChildNodes; //Child nodes of this commandnode
                                foreach(System.Xml.XmlNode chldnode in childcommandnodes) //For each child node
                                {
                                    if(chldnode.Name == "Actions")
                                    {
                                        System.Xml.XmlNodeList actionnodes = chldnode.ChildNodes; //Child Nodes of the Actions node
                                        foreach(System.Xml.XmlNode actionnode in actionnodes) //For each childnode of action
                                        { 
                                            System.Xml.XmlAttributeCollection actionattributecollection = actionnode.Attributes; //Capture the attribute
                                            foreach(System.Xml.XmlAttribute argattribute in actionattributecollection) //For each attribute
                                            {
                                                if(actionnode.Name == "Url")
                                                {
                                                    txtBx_actionurl.Enabled = true; //Enable the text field to type in action url
                                                    txtBx_resourcename.Text = "";
                                                    txtBx_resourcename.Enabled = false;
                                                    txtBx_functionname.Text = "";
                                                    txtBx_functionname.Enabled = false;
                                                    lbl_actionurlastrk.Visible = true;
                                                    lbl_resorseastrk.Visible = false;
                                                    lbl_functionastrk.Visible = false;
                                                    if(argattribute.Name == "Address")
                                                    {
                                                        if(iswrite == true)
                                                        {
                                                            argattribute.Value = txtBx_actionurl.Text;
                                                        }
                                                        else
                                                        {
                                                            txtBx_actionurl.Text = argattribute.Value;   
                                                        }
                                                    }
                                                }
                                                if(actionnode.Name == "JavaScriptFunction")
                                                {
                                                    txtBx_actionurl.Text = "";
                                                    txtBx_actionurl.Enabled = false;
                                                    txtBx_resourcename.Enabled = true;
                                                    txtBx_functionname.Enabled = true;
                                                    lbl_actionurlastrk.Visible = false;
                                                    lbl_resorseastrk.Visible = true;
                                                    lbl_functionastrk.Visible = true;
                                                    if(argattribute.Name == "Library")
                                                    {
                                                        if(iswrite == true)
                                                        {
                                                            argattribute.Value = "$webresource:" + txtBx_resourcename.Text;
                                                        }
                                                        else
                                                        {
                                                            string resourcenamestring = argattribute.Value;
                                                            if (resourcenamestring.StartsWith("$webresource:"))
                                                            {
                                                                resourcenamestring = resourcenamestring.Substring(13);
                                                            }
                                                            txtBx_resourcename.Text = resourcenamestring;
                                                        }
                                                    }
                                                    if(argattribute.Name == "FunctionName")
                                                    {
                                                        if(iswrite == true)
                                                        {
                                                            argattribute.Value = txtBx_functionname.Text;
                                                        }
                                                        else
                                                        {
                                                            txtBx_functionname.Text = argattribute.Value;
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
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void editToolStripMenuItem1_Click(object sender, EventArgs e) //Edit Buttons
        {
            try
            {
                pnl_addbutton.Hide();
                pnl_exportimport.Hide();
                pnl_hidebutton.Hide();
                pnl_show.Hide();

                cBx_buttonidvalue.Items.Clear();
                ResetEditPanel();
                FillEditPanel();

                System.Xml.XmlDocument xmldocmnt = new System.Xml.XmlDocument();
                xmldocmnt.Load(UnZipFolderPath + "\\customizations.xml"); //Loads the XML into the doc
                System.Xml.XmlNodeList nodes = xmldocmnt.GetElementsByTagName("Button"); //Captures the button nodes

                int count = nodes.Count;
                if(count > 0)
                {
                    pnl_editbutton.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void cancelshowbutton_Click(object sender, EventArgs e)
        {
            cBx_show.SelectedItem = null;
            pnl_show.Hide();
        }

        private void cancelhidebutton_Click(object sender, EventArgs e)
        {
            ResetHidePanel();
            pnl_hidebutton.Hide();
        }

        private void canceladdbuttonMenuItem_Click(object sender, EventArgs e)
        {
            ResetPanel();
            pnl_addbutton.Hide();
        }

        private void canceleditbutton_Click_1(object sender, EventArgs e)
        {
            ResetEditPanel();
            pnl_editbutton.Hide();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Handlers of a Windows Forms tool that edits a CRM organization's sitemap and entity ribbons by
 * working on customization files on disk. Sitemap removal and restore work on customizations.xml
 * in the SitemapUnzip folder, with SitemapBackup holding the copy used for restore; the tree view
 * mirrors that XML through node names of the form "Type Id". Ribbon work runs in sequence. Import
 * from CRM builds and exports a one-entity solution and unpacks it into UnZipFolderPath. Saving a
 * new button checks the panel's inputs and edits that folder's customizations.xml, and Publish To
 * CRM zips the folder again, imports it and publishes. Each handler enables and disables menu
 * items and panels so that this order is kept, while unzipRibbon separately pulls RibbonXml.xml
 * out of an in-memory zip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Crm.Sdk;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Client.Services;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;

namespace PelsaLix
{
    public partial class MSCRMTool : Form
    {
        /// <summary>
        /// Turns the seven sitemap commands on or off as a group with one flag, so save, restore,
        /// add, refresh, reordering and publishing always share the same state.
        /// </summary>
        private void EnableMenuControls(bool p)
        {
            saveToolStripMenuItem.Enabled = p;
            restoreToolStripMenuItem.Enabled = p;
            addUnderToolStripMenuItem.Enabled = p;
            refreshToolStripMenuItem.Enabled = p;
            moveUpToolStripMenuItem.Enabled = p;
            moveDownToolStripMenuItem.Enabled = p;
            publishToCRMToolStripMenuItem.Enabled = p;
        }

        /// <summary>
        /// Removes the selected sitemap tree node together with its matching element in the working
        /// customizations.xml under SitemapUnzip. Group and SubArea elements must match on their
        /// own Id and also on the Id of their XML parent, which must equal the parent tree node's
        /// Id, so equal Ids under different parents are told apart. Any exception, such as having
        /// no selected node, is shown in a message box.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode currentNode = trview_sitemap.SelectedNode;
                TreeNode parentNode = currentNode.Parent;
                // Example: a node named "SubArea nav_orders" gives NodeType "SubArea" and label
                // "nav_orders". A name without a space makes IndexOf return -1, and Substring(0,
                // -1) then throws, which lands in the catch.
                string label = currentNode.Name;
                int index = label.IndexOf(" ");
                string NodeType = label.Substring(0,index);
                label = label.Substring(index+1);
                string path = SitemapUnzip + "\\";
                XmlDocument doc = new XmlDocument();
                doc.Load(path + "customizations.xml");

                // The tag list is live and tied to doc; both loops below return right after a
                // removal, so they never walk the list once it has changed.
                XmlNodeList nl = doc.GetElementsByTagName(NodeType);
                // For any other NodeType neither branch runs and nothing is changed or reported;
                // the same holds when no element matches.
                if (NodeType == "Group" || NodeType == "SubArea")
                {

                    // The parent tree node's name is split the same way, and only its Id part is
                    // compared with the XML parent's Id attribute. A selected node with no tree
                    // parent throws here.
                    string parentlabel = parentNode.Name;
                    index = parentlabel.IndexOf(" ");
                    string ParentNodeContain = parentlabel.Substring(0, index);
                    parentlabel = parentlabel.Substring(index + 1);

                    foreach (XmlNode n in nl)
                    {
                        XmlNode parentnode = n.ParentNode;
                        // A parent element with no attributes cannot carry an Id and is skipped.
                        XmlAttributeCollection gp = parentnode.Attributes;
                        if (gp.Count > 0)
                        {
                            foreach (XmlAttribute attr in gp)
                            {
                                if (attr.Name == "Id" && attr.Value == parentlabel)
                                {
                                    XmlAttributeCollection gh = n.Attributes;
                                    foreach (XmlAttribute an in gh)
                                    {
                                        if (an.Name == "Id" && an.Value == label)
                                        {
                                            // Only the first match is removed, and the file is
                                            // saved at once so the working copy stays in step with
                                            // the tree. The tree node goes only when its element is
                                            // found.
                                            n.ParentNode.RemoveChild(n);
                                            currentNode.Remove();
                                            trview_sitemap.SelectedNode = parentNode;
                                            doc.Save(path + "customizations.xml");
                                            return;
                                        }

                                    }
                                }
                            }

                        }
                    }

                }
                // Areas are matched on their own Id only, with no check on the parent.
                if (NodeType == "Area")
                {
                    foreach (XmlNode n in nl)
                    {
                        XmlAttributeCollection area = n.Attributes;
                        foreach (XmlAttribute attr in area)
                        {
                            if (attr.Name == "Id" && attr.Value == label)
                            {
                                n.ParentNode.RemoveChild(n);
                                currentNode.Remove();
                                doc.Save(path + "customizations.xml");
                                // Here the save comes before the selection moves to the first root
                                // node, since an Area has no tree parent to fall back on. If no
                                // root node is left, Nodes[0] throws and the catch reports it,
                                // with the file already saved.
                                trview_sitemap.SelectedNode = trview_sitemap.Nodes[0];
                                return;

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
        /// Replaces the working sitemap with the backup copy after a Yes answer; No leaves
        /// everything as it is. The backup customizations.xml is loaded, the tree is rebuilt from
        /// it by SiteMapLoad, and the same document is written to the working folder, so later
        /// removals start from the backup contents. Writing it to the backup path rewrites that
        /// file as well.
        /// </summary>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {

          DialogResult dlg = MessageBox.Show("To restore previous Customizations click Yes.Want to continue updated customization click No.", "Restore Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (dlg == DialogResult.Yes)
          {
            string path = SitemapBackup + "\\";
            XmlDocument doc = new XmlDocument();
            doc.Load(path + "customizations.xml");

            // Clearing first means the tree holds only what SiteMapLoad builds from the backup.
            trview_sitemap.Nodes.Clear();
            SiteMapLoad(doc);
            trview_sitemap.CollapseAll();
            doc.Save(path + "customizations.xml");
            doc.Save(SitemapUnzip + "\\customizations.xml");
          }
        }

        /// <summary>
        /// Checks the add-button panel and, after confirmation, calls AppendXml for the working
        /// customizations.xml under UnZipFolderPath. The checks run in a fixed order and each
        /// failure shows a message and returns: a group for each ticked location (grid, subgrid,
        /// form), both image URLs, checkValue, then at least one ticked location. A button name
        /// that CheckButton reports as present stops the save.
        /// </summary>
        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string stat_Grp = "";
            string custm_Grp ="";
            string subArea_Grp="";
            // For each ticked location a group must be chosen, and its value is the first column
            // of the selected row. The value "New" also needs a title in the matching text box.
            // Example: grid ticked, "New" chosen and an empty title gives "Give Title to New
            // Custom Group", and nothing is saved.
            if (chkBox_ongrid.Checked)
            {
                if (cbx_groupname.SelectedItem != null)
                {
                    custm_Grp = ((DataRowView)cbx_groupname.SelectedItem).Row.ItemArray[0].ToString();
                    if (custm_Grp == "New")
                    {
                        string title = txtBox_title.Text;
                        if (title == string.Empty)
                        {
                            MessageBox.Show("Give Title to New Custom Group");
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select Group to locate the button.");
                    return;
                }

            }
            // Same rule for the subgrid location, with its own combo box and title box.
            if (chkBox_onsubgrid.Checked)
            {
                if (cBx_subgridgroupname.SelectedItem != null)
                {
                    subArea_Grp = ((DataRowView)cBx_subgridgroupname.SelectedItem).Row.ItemArray[0].ToString();
                    if (subArea_Grp == "New")
                    {
                        string title = txtBox_subgridtitle.Text;
                        if (title == string.Empty)
                        {
                            MessageBox.Show("Give Title to New Custom Group");
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select Group to locate the button.");
                    return;
                }
            
            }
            // Same rule for the form location, with its own combo box and title box.
            if (chkBox_onform.Checked)
            {
                if (cBx_formgroupname.SelectedItem != null)
                {
                    stat_Grp = ((DataRowView)cBx_formgroupname.SelectedItem).Row.ItemArray[0].ToString();
                    if (stat_Grp == "New")
                    {
                        string title = txtBox_formtitle.Text;
                        if (title == string.Empty)
                        {
                            MessageBox.Show("Give Title to New Custom Group");
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select Group to locate the button.");
                    return;
                }
            }
            
           
            // The image texts go into the img16 and img32 fields before they are checked, so the
            // fields take the new values even when an empty one stops the save.
            img16 = txtBx_img16.Text;
            img32 = txtBx_img32.Text;
            if(img16 == string.Empty)
            {
                MessageBox.Show("Write Image Url");
                return;
            }
            if(img32 == string.Empty)
            {
                MessageBox.Show("Write Image Url");
                return;
            }
            // checkValue decides the "Missing required information." case below; a false result
            // skips the location check and the confirmation.
            bool flag = checkValue();
             string customweburl = txtBox_url.Text;
           
             if (flag == true)
            {
                try
                {
                    // With no location ticked, every group check above passes without testing
                    // anything, so this is where that case is caught.
                    if (chkBox_onform.Checked == true || chkBox_ongrid.Checked == true || chkBox_onsubgrid.Checked == true)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure to Save Customizations", "Save Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {

                            // Spaces are removed and the text is lowercased, so "Send Mail" and
                            // "sendmail" count as the same name for the duplicate check.
                            string _ButtonName = txtBox_buttonname.Text;
                            string buttonname = _ButtonName.Replace(" ", "");
                            buttonname = buttonname.ToLower();

                            XmlDocument doc = new XmlDocument();
                            doc.Load(UnZipFolderPath + "\\customizations.xml");
                            // CheckButton gets the freshly loaded document; a true result ends the
                            // save with a message chosen by _ButtonPresentOn.
                            bool iterate = CheckButton(doc, buttonname);
                            if (iterate)
                            {
                                string present = string.Empty;
                                // Codes "1", "2" and "3" name grid, form and subgrid, and "12" and
                                // "21" both give the "Both" text. Any other value leaves present
                                // empty, and an empty message box appears.
                                switch (_ButtonPresentOn)
                                {
                                    case "1":
                                        present="Button Already Present On HomePage Grid.";
                                        break;
                                    case "2":
                                        present="Button Already Present On Form.";
                                        break;
                                    case "3":
                                        present="Button Already Present On SubGrid.";
                                        break;
                                    case "12":
                                        present="Button Already Present On Both.";
                                        break;
                                    case "21":
                                        present="Button Already Present On Both.";
                                        break;

                                }
                                MessageBox.Show(present);
                                return;
                            }

                            // Reached only when the name is not found. The follow-up question then
                            // either readies the menus for publishing (Yes) or clears the panel
                            // for another button (No).
                            AppendXml();

                                DialogResult dialog = MessageBox.Show("Changes are Saved Successfully.To Import Customization click Yes and click Publish To CRM.To create another button click No.", "Import Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dialog == DialogResult.Yes)
                                {
                                    pnl_addbutton.Hide();
                                    addButtonToolStripMenuItem.Enabled = true;
                                    pnl_hidebutton.Hide();
                                    pnl_editbutton.Hide();
                                    pnl_show.Hide();
                                    showToolStripMenuItem.Enabled = true;
                                    hideButtonToolStripMenuItem.Enabled = true;
                                    editToolStripMenuItem1.Enabled = true;
                                    publishToCRMToolStripMenuItem1.Enabled = true;
                                }
                                if (dialog == DialogResult.No)
                                {
                                    ResetPanel();
                                }
                        }
                        if (dialogResult == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select atleast one checkbox to locate the button.");
                        return;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("This Entity is not Supported for Ribbon Customization. Please select another Entity.");
                    ResetPanel();
                    pnl_addbutton.Hide();
                    pnl_exportimport.Hide();
                    pnl_hidebutton.Hide();
                    pnl_show.Hide();
                    pnl_editbutton.Hide();
                    showToolStripMenuItem.Enabled = false;
                    addButtonToolStripMenuItem.Enabled = false;
                    importFromCRMToolStripMenuItem1.Enabled = true;
                    hideButtonToolStripMenuItem.Enabled = false;
                    editToolStripMenuItem1.Enabled = false;
                    restoreToolStripMenuItem1.Enabled = false;
                    comboBox1.Enabled = true;
                    comboBox1.SelectedItem = null;
                }
              }
            else
            {
                MessageBox.Show("Missing required information.");
            }   
        }

        /// <summary>
        /// Builds a one-entity unmanaged solution in CRM for the entity chosen in comboBox1,
        /// exports it as a zip into ZipFolderPath and unpacks it into UnZipFolderPath, where the
        /// ribbon handlers read customizations.xml. The entity combo box and the import command are
        /// locked while this runs and are released again on failure.
        /// </summary>
        private void importFromCRMToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The publisher is read by a fixed id only for its logical name, which goes into the
            // new solution's publisher reference.
            Guid PublisherId = new Guid("d21aab71-79e7-11dd-8874-00188b01e34f");
            Entity publisher = orgService.Retrieve("publisher", PublisherId, new ColumnSet(new String[] { "friendlyname" }));

            try
            {
                if (comboBox1.SelectedItem != null)
                {
                    comboBox1.Enabled = false;
                    importFromCRMToolStripMenuItem1.Enabled = false;
                    pnl_exportimport.Show();
                    lbl_status.Visible = true;
                    lbl_status.Text = "Importing From CRM...";
                    // Refresh makes the status panel paint at once, because the service calls that
                    // follow run on the UI thread and block painting until the handler returns.
                    pnl_exportimport.Refresh();


                    Solution solution = new Solution();
                    EntityName = comboBox1.Text;
                    var query = new QueryExpression
                    {
                        EntityName = "solution",
                        ColumnSet = new ColumnSet(),
                        Criteria = new FilterExpression()
                    };
                    // The unique name is "custom_" plus the first column of the selected row; for
                    // a row value "account" it is "custom_account". The same text is built again
                    // below for the friendly name and for the zip file name.
                    solution.UniqueName = "custom_" + ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                    query.Criteria.AddCondition("uniquename", ConditionOperator.Equal, solution.UniqueName);
                    // The query asks for no columns, because only the id of a found solution is
                    // needed to delete it.
                    EntityCollection SolutionType = orgService.RetrieveMultiple(query);
                    Solution solutiondelete = null;
                    int flag = 0;
                    // An existing solution with the same unique name is deleted, so the new one
                    // holds only the entity added below. The condition that follows is true in
                    // both cases, so a new solution is always created with version "1.0" and its
                    // id is kept in _solutionId.
                    if (SolutionType.Entities.Count > 0)
                    {
                        solutiondelete = (Solution)SolutionType.Entities[0];
                        orgService.Delete(solutiondelete.LogicalName, solutiondelete.SolutionId.Value);
                        flag = 1;
                    }
                    if (solutiondelete == null || flag == 1)
                    {
                        solution.UniqueName = "custom_" + ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                        solution.FriendlyName = "custom_" + ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                        solution.PublisherId = new EntityReference(publisher.LogicalName, PublisherId);
                        solution.Description = "This solution was created by the WorkWithSolutions sample code in the Microsoft Dynamics CRM SDK samples.";
                        solution.Version = "1.0";
                        _solutionId = orgService.Create(solution);
                    }

                    // The entity's metadata supplies its MetadataId, which the component request
                    // needs as ComponentId.
                    RetrieveEntityRequest entityRequest = new RetrieveEntityRequest
                    {
                        LogicalName = ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString()
                    };

                    RetrieveEntityResponse entityResponse = (RetrieveEntityResponse)orgService.Execute(entityRequest);

                    AddSolutionComponentRequest componentReq1 = new AddSolutionComponentRequest();
                    componentReq1.ComponentType = 1; //1 = Entity
                    componentReq1.ComponentId = entityResponse.EntityMetadata.MetadataId.Value;
                    componentReq1.SolutionUniqueName = solution.UniqueName;
                    orgService.Execute(componentReq1);

                    // Every file directly in ZipFolderPath is deleted before the export;
                    // subfolders are left alone.
                    string path = ZipFolderPath;
                    string[] filePaths = Directory.GetFiles(path);
                    foreach (string filenew in filePaths)
                    {
                        if (File.Exists(filenew))
                        {
                            File.Delete(filenew);
                        }
                    }


                    string path1 = ZipFolderPath + "\\";
                    ExportSolutionRequest exportSolutionRequest = new ExportSolutionRequest();
                    // The solution is exported unmanaged, so its customizations can be edited and
                    // imported back.
                    exportSolutionRequest.Managed = false;
                    exportSolutionRequest.SolutionName = solution.UniqueName;
                    ExportSolutionResponse exportSolutionResponse = (ExportSolutionResponse)orgService.Execute(exportSolutionRequest);

                    byte[] exportXml = exportSolutionResponse.ExportSolutionFile;
                    string filename = solution.UniqueName + ".zip";
                    // With the example above the file is "<ZipFolderPath>\custom_account.zip". The
                    // path built for unzipping points at this same file, and the publish handler's
                    // recovery step reads it again.
                    File.WriteAllBytes(path1 + filename, exportXml);

                    string file = "custom_" + ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                    string path2 = UnZipFolderPath + "\\";
                    try
                    {
                        // The ribbon menus are enabled only when unzipping succeeds; on failure
                        // they stay disabled and the entity can be chosen and imported again.
                        bool flag1 =  CRMHelper.UnZipFile(path1 + file + ".zip", path2);
                        if (flag1 == true)
                        {
                            addButtonToolStripMenuItem.Enabled = true;
                            hideButtonToolStripMenuItem.Enabled = true;
                            showToolStripMenuItem.Enabled = true;
                            editToolStripMenuItem1.Enabled = true;
                            pnl_exportimport.Hide();
                        }
                    
                    }

                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("File cannot be Unzipped");
                        pnl_exportimport.Hide();
                        comboBox1.Enabled = true;
                        importFromCRMToolStripMenuItem1.Enabled = true;
                    }
                   
                }
                else
                {
                    MessageBox.Show("Entity is Required.");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                pnl_exportimport.Hide();
                comboBox1.SelectedItem = null;
                comboBox1.Enabled = true;
                importFromCRMToolStripMenuItem1.Enabled = true;
            }

        }

        /// <summary>
        /// Returns the bytes of the RibbonXml.xml part of a zip held in data, without touching the
        /// disk. GetPart throws if the package has no such part.
        /// </summary>
        public byte[] unzipRibbon(byte[] data)
        {
            System.IO.Packaging.ZipPackage szp = null;
            System.IO.MemoryStream ms = null;
            ms = new System.IO.MemoryStream();
            ms.Write(data, 0, data.Length);
            // The stream is left at its end after the write; ZipPackage.Open works on it as a
            // whole. The package and the stream are closed once the part has been read.
            szp = (System.IO.Packaging.ZipPackage)System.IO.Packaging.ZipPackage.Open(ms, System.IO.FileMode.Open);
            System.IO.Packaging.ZipPackagePart part = (System.IO.Packaging.ZipPackagePart)szp.GetPart(new Uri("/RibbonXml.xml", UriKind.Relative));
            using (ms)
            using (szp)
            using (System.IO.Stream stream = part.GetStream())
            {
                long length = stream.Length;
                byte[] bytes = new byte[length];
                // One read may return fewer bytes than asked, so reading goes on until the whole
                // part is in. This assumes the part is smaller than int.MaxValue bytes.
                int read = 0;
                int count;
                // Example: a 5,000-byte part read in chunks of 4,096 and 904 bytes ends with read
                // equal to length. A read of zero also stops the loop, leaving any unread tail of
                // the array as zeros.
                while (read < length && (count = stream.Read(bytes, read, (int)length - read)) > 0)
                {
                    read += count;
                }
                return bytes;
            }
        }

        /// <summary>
        /// Hides the hide, show and edit panels and opens a cleared add-button panel, so only one
        /// of these panels is visible at a time.
        /// </summary>
        private void addButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                pnl_hidebutton.Hide();
                pnl_show.Hide();
                pnl_editbutton.Hide();

                ResetPanel();
                pnl_addbutton.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Packs the edited UnZipFolderPath folder into "Updated.zip" in ZipFolderPath through
        /// CRMHelper.CreateZip, imports that file into CRM and publishes all customizations. The
        /// same folder is then packed as "Restore" in RestoreFolderpath. The follow-up question
        /// sets the menus either for more work on this entity or for choosing a new one.
        /// </summary>
        private void publishToCRMToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pnl_addbutton.Hide();
            pnl_hidebutton.Hide();
            pnl_show.Hide();
            pnl_editbutton.Hide();
            pnl_exportimport.Show();
            lbl_status.Visible = true;
            lbl_status.Text = "Publishing To CRM...";
            pnl_exportimport.Refresh();
            try
            {
                string path = UnZipFolderPath;
                string customfilename = ZipFolderPath + "\\";
                string filename = "Updated";
                // The zip is then read from ZipFolderPath as "Updated.zip", so this step relies on
                // CreateZip writing under that name when it returns true. A false result resets
                // the form to choosing an entity without importing anything.
                bool flag = CRMHelper.CreateZip(customfilename, filename, path);
                if (flag == true)
                {
                    byte[] bytes = File.ReadAllBytes(customfilename + filename+ ".zip");
                    ImportSolutionRequest impSolutionRequest = new ImportSolutionRequest();
                    impSolutionRequest.CustomizationFile = bytes;
                    orgService.Execute(impSolutionRequest);
                    // PublishAllXmlRequest publishes every pending customization in the
                    // organization, not only this solution.
                    PublishAllXmlRequest publishRequest = new PublishAllXmlRequest();
                    orgService.Execute(publishRequest);
                    bool f = CRMHelper.CreateZip(RestoreFolderpath +"\\","Restore",path);
                    pnl_exportimport.Hide();
                    DialogResult dlgres = MessageBox.Show("To continue customizing this entity click Yes.To select another entity for customization click No.", "Import Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgres == DialogResult.Yes)
                    {
                        importFromCRMToolStripMenuItem1.Enabled = true;
                        publishToCRMToolStripMenuItem1.Enabled = false;
                        addButtonToolStripMenuItem.Enabled = true;
                        hideButtonToolStripMenuItem.Enabled = true;
                        importFromCRMToolStripMenuItem1.Enabled = false;
                        restoreToolStripMenuItem1.Enabled = true;
                        comboBox1.Enabled = false;

                    }
                    if (dlgres == DialogResult.No)
                    {
                        importFromCRMToolStripMenuItem1.Enabled = true;
                        publishToCRMToolStripMenuItem1.Enabled = false;
                        addButtonToolStripMenuItem.Enabled = false;
                        hideButtonToolStripMenuItem.Enabled = false;
                        showToolStripMenuItem.Enabled = false;
                        editToolStripMenuItem1.Enabled = false;
                        comboBox1.Enabled = true;
                        comboBox1.SelectedItem = null;

                    }
                }
                else
                {
                    pnl_exportimport.Hide();
                    importFromCRMToolStripMenuItem1.Enabled = true;
                    publishToCRMToolStripMenuItem1.Enabled = false;
                    addButtonToolStripMenuItem.Enabled = false;
                    hideButtonToolStripMenuItem.Enabled = false;
                    restoreToolStripMenuItem1.Enabled = false;
                    comboBox1.Enabled = true;
                    comboBox1.SelectedItem = null;
                }
            }
            catch (Exception e1)
            {
                pnl_exportimport.Hide();
                DialogResult dlgres = MessageBox.Show("Error in Importing Customization.To Import previous Customizations, click Yes. To try agian click No and then Publish To CRM.", "Import Customization", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgres == DialogResult.Yes)
                {
                    pnl_exportimport.Show();
                    pnl_exportimport.Refresh();
                    lbl_status.Text = "Loading...";
                    string path = ZipFolderPath + "\\";
                    string file = "custom_" + ((DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();
                    byte[] bytes = File.ReadAllBytes(path + file + ".zip");
                    ImportSolutionRequest impSolutionRequest = new ImportSolutionRequest();
                    impSolutionRequest.CustomizationFile = bytes;
                    orgService.Execute(impSolutionRequest);
                    PublishAllXmlRequest publishRequest = new PublishAllXmlRequest();
                    orgService.Execute(publishRequest);
                    pnl_exportimport.Hide();

                }
                if (dlgres == DialogResult.No)
                {
                    pnl_exportimport.Hide();
                }

            }
        }
    }
}

/*
 * Hosts a desktop window for editing a Dynamics CRM organization's ribbon and sitemap through an
 * organization service. The caller builds the form with its main window, then fills in the
 * connection details (credentials, mode, service, entity table) through the public properties
 * before the form loads. On load, if both UserName and Password are set, the form shows a status
 * text for the connection mode and copies the service into crmsvc. It also creates its temp
 * working folders and binds the entity combo to the table passed in. The left-menu handlers switch
 * which panel and menu items are visible, and the ribbon and sitemap views open only when both
 * credentials are set.
 */
#region Namespace

using System;

using System.Data;

using System.Drawing;

using System.IO;


using System.Windows.Forms;

using System.Xml;



using Microsoft.Xrm.Sdk;

using ICSharpCode.SharpZipLib.Checksum;

using ICSharpCode.SharpZipLib.Zip;

using Microsoft.Crm.Sdk.Messages;

using Microsoft.Xrm.Client;

using Microsoft.Xrm.Client.Services;


#endregion

namespace PelsaLix
{
    public partial class MSCRMTool : Form
    {
        #region "Variables"

        /// <summary>
        /// Organization name shown in lbl_orgname, but only in "On-Premise" mode; it is set through
        /// the OrgName property.
        /// </summary>
        string orgName = null;

        /// <summary>
        /// Connection credentials set through the userName, password and domain properties; the
        /// load and menu handlers check UserName and Password against null to decide whether a
        /// connection exists.
        /// </summary>
        string UserName;

        string Password;

        string Domain;

        string serverUrl;

        string EntityName;

        /// <summary>
        /// Working folder paths under the user's temp directory; they stay empty until Form1_Load
        /// runs with both credentials set.
        /// </summary>
        string ZipFolderPath = "";

        string UnZipFolderPath = "";

        string RestoreFolderpath = "";

        string SitemapZip = "";

        string SitemapUnzip = "";

        string SitemapBackup = "";

        string RibbonBackup = "";

        string img16 = "";

        string img32 = "";

        string _ButtonPresentOn = "";

        bool IsCustom = false;

        int checksitemap = 0;

        /// <summary>
        /// Entity list supplied through the Entity property and bound to comboBox1, so it must have
        /// "Display_Name" and "Logical_Name" columns.
        /// </summary>
        DataTable dataTable = new DataTable();

        /// <summary>
        /// Receives the table returned by FillEntity during load; comboBox1 is bound to dataTable,
        /// not to this table.
        /// </summary>
        DataTable subdataTable = new DataTable();

        /// <summary>
        /// Connection mode text; Form1_Load matches it exactly, case included, against four fixed
        /// strings.
        /// </summary>
        string mode;



        private Guid _solutionId;

        private OrganizationService orgService = null;

        /// <summary>
        /// Service used by the editors; it is copied from orgService in Form1_Load only when mode
        /// matches one of the four known strings, and otherwise stays null.
        /// </summary>
        private IOrganizationService crmsvc = null;

        private Entity siteMap = null;

        private XmlDocument siteMapDoc = null;

        /// <summary>
        /// Window that opened this form; it is closed when this form closes.
        /// </summary>
        private System.Windows.Forms.Form M_Form = null;

        private System.ComponentModel.IContainer components = null;

        #region New Components
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Button btn_home;
        private System.Windows.Forms.Button btn_ribbon;
        private System.Windows.Forms.Button btn_sitemap;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_buttonname;
        private System.Windows.Forms.TextBox txtBox_buttonname;
        private System.Windows.Forms.Panel pnl_addbutton;
        private System.Windows.Forms.Label lbl_action;
        private System.Windows.Forms.ComboBox cBx_action;
        private System.Windows.Forms.Label lbl_resourcename;
        private System.Windows.Forms.TextBox txtBox_resourcename;
        private System.Windows.Forms.TextBox txtBox_functionname;
        private System.Windows.Forms.Label lbl_functionname;
        private System.Windows.Forms.CheckBox chkBox_onform;
        private System.Windows.Forms.CheckBox chkBox_ongrid;
        private System.Windows.Forms.Panel pnl_exportimport;
        private System.Windows.Forms.Label lbl_url;
        private System.Windows.Forms.TextBox txtBox_url;
        private System.Windows.Forms.ComboBox cbx_groupname;
        private System.Windows.Forms.Label lbl_group;
        private System.Windows.Forms.TextBox txtBox_title;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.ComboBox cBx_formgroupname;
        private System.Windows.Forms.Label lbl_form;
        private System.Windows.Forms.TextBox txtBox_formtitle;
        private System.Windows.Forms.Label lbl_formtitle;
        private System.Windows.Forms.CheckBox chkBox_onsubgrid;
        private System.Windows.Forms.TextBox txtBox_subgridtitle;
        private System.Windows.Forms.Label lbl_subgridtitle;
        private System.Windows.Forms.Label lbl_subgrid;
        private System.Windows.Forms.ComboBox cBx_subgridgroupname;
        private System.Windows.Forms.Panel pnl_sitemap;
        private System.Windows.Forms.TreeView trview_sitemap;
        private System.Windows.Forms.Panel pnl_home;
        private System.Windows.Forms.Label lbl_connectionstatus;
        private System.Windows.Forms.Label lbl_orgname;
        private System.Windows.Forms.Label lbl_ogname;
        private System.Windows.Forms.Label lbl_header;
        private System.Windows.Forms.PictureBox pBx_logo;
        private System.Windows.Forms.Label lbl_subgridastrk;
        private System.Windows.Forms.Label lbl_formtitleastrk;
        private System.Windows.Forms.Label lbl_gridtitleastrk;
        private System.Windows.Forms.Label lbl_formastrk;
        private System.Windows.Forms.Label lbl_gridastrk;
        private System.Windows.Forms.Label lbl_subgridtitleastrk;
        private System.Windows.Forms.Label lbl_urlastrk;
        private System.Windows.Forms.Label lbl_funname;
        private System.Windows.Forms.Label lbl_rscname;
        private System.Windows.Forms.Label lbl_actionastrk;
        private System.Windows.Forms.Label lbl_btnnameastrk;
        private System.Windows.Forms.Label lbl_entityastrk;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem importFromCRMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addUnderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem publishToCRMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.MenuStrip menuStrip3;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem importFromCRMToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem publishToCRMToolStripMenuItem1;
        private System.Windows.Forms.Panel pnl_hidebutton;
        private System.Windows.Forms.MenuStrip menuStrip4;
        private System.Windows.Forms.ToolStripMenuItem SavecusomizationtoolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hideButtonToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkBx_subgrid;
        private System.Windows.Forms.CheckBox chkBx_form;
        private System.Windows.Forms.CheckBox chkBx_grid;
        private System.Windows.Forms.GroupBox gBx_grid;
        private System.Windows.Forms.Label lbl_gridgroupname;
        private System.Windows.Forms.Label lbl_tabname;
        private System.Windows.Forms.ComboBox cBx_gridtabname;
        private System.Windows.Forms.Label lbl_gridbuttonname;
        private System.Windows.Forms.ComboBox cBx_gridgroupname;
        private System.Windows.Forms.GroupBox gBx_subgrid;
        private System.Windows.Forms.ComboBox cBx_subgridbuttonname;
        private System.Windows.Forms.Label lbl_subgridbuttonname;
        private System.Windows.Forms.ComboBox cBx_subgridgroupsname;
        private System.Windows.Forms.Label lbl_subgridsgropname;
        private System.Windows.Forms.Label lbl_subgridtabname;
        private System.Windows.Forms.ComboBox cBx_subgridtabname;
        private System.Windows.Forms.GroupBox gBx_forms;
        private System.Windows.Forms.ComboBox cBx_formbuttonname;
        private System.Windows.Forms.Label lbl_formbuttonname;
        private System.Windows.Forms.ComboBox cBx_formsgroupname;
        private System.Windows.Forms.Label lbl_formsgroupname;
        private System.Windows.Forms.Label lbl_formtabname;
        private System.Windows.Forms.ComboBox cBx_formtabname;
        private System.Windows.Forms.ComboBox cBx_gridbuttonname;
        private System.Windows.Forms.ToolStripMenuItem hideGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideButtonToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hideTabToolStripMenuItem;
        private System.Windows.Forms.PictureBox pBx_exportimport;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem restorePreviousToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreOriginalToolStripMenuItem;
        private System.Windows.Forms.Panel pnl_show;
        private System.Windows.Forms.ComboBox cBx_show;
        private System.Windows.Forms.Label lbl_select;
        private System.Windows.Forms.MenuStrip menuStrip5;
        private System.Windows.Forms.ToolStripMenuItem saveToolshow;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.GroupBox gBx_attribute;
        private System.Windows.Forms.Label lbl_gsspa;
        private System.Windows.Forms.Label lbl_entity;
        private System.Windows.Forms.Label lbl_gsppo;
        private System.Windows.Forms.Label lbl_gsppao;
        private System.Windows.Forms.Label lbl_gspp;
        private System.Windows.Forms.Label lbl_desresrcid;
        private System.Windows.Forms.Label lbl_resrcid;
        private System.Windows.Forms.Label lbl_controltitle;
        private System.Windows.Forms.Label lbl_icon;
        private System.Windows.Forms.Label lbl_controlurl;
        private System.Windows.Forms.Label lbl_id;
        private System.Windows.Forms.MenuStrip menuStrip6;
        private System.Windows.Forms.ToolStripMenuItem saveChangesToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkBx_isprofile;
        private System.Windows.Forms.CheckBox chkBx_showgroups;
        private System.Windows.Forms.TextBox txtBx_id;
        private System.Windows.Forms.TextBox txtBx_gsppa;
        private System.Windows.Forms.TextBox txtBx_gsppo;
        private System.Windows.Forms.TextBox txtBx_gsppao;
        private System.Windows.Forms.TextBox txtBx_desresrcid;
        private System.Windows.Forms.TextBox txtBx_gspp;
        private System.Windows.Forms.TextBox txtBx_resrcid;
        private System.Windows.Forms.TextBox txtBx_title;
        private System.Windows.Forms.TextBox txtBx_icon;
        private System.Windows.Forms.TextBox txtBx_url;
        private System.Windows.Forms.ComboBox cBx_entity;
        private System.Windows.Forms.Label lbl_img32;
        private System.Windows.Forms.Label lbl_img16astrk;
        private System.Windows.Forms.TextBox txtBx_img16;
        private System.Windows.Forms.Label lbl_img16;
        private System.Windows.Forms.Label lbl_img32astrk;
        private System.Windows.Forms.TextBox txtBx_img32;
        private System.Windows.Forms.Panel pnl_editbutton;
        private System.Windows.Forms.ComboBox cBx_buttonidvalue;
        private System.Windows.Forms.Label lbl_selectbutton;
        private System.Windows.Forms.Label lbl_actionfunctionname;
        private System.Windows.Forms.Label lbl_actionresrcname;
        private System.Windows.Forms.Label lbl_actionurl;
        private System.Windows.Forms.Label lbl_img3232;
        private System.Windows.Forms.Label lbl_img1616;
        private System.Windows.Forms.Label lbl_ttipdescription;
        private System.Windows.Forms.Label lbl_ttiptitle;
        private System.Windows.Forms.Label lbl_lableltext;
        private System.Windows.Forms.Label lbl_sequence;
        private System.Windows.Forms.MenuStrip menuStrip7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.TextBox txtBx_functionname;
        private System.Windows.Forms.TextBox txtBx_resourcename;
        private System.Windows.Forms.TextBox txtBx_actionurl;
        private System.Windows.Forms.TextBox txtBx_img3232;
        private System.Windows.Forms.TextBox txtBx_img1616;
        private System.Windows.Forms.TextBox txtBx_ttipdescription;
        private System.Windows.Forms.TextBox txtBx_ttiptitle;
        private System.Windows.Forms.TextBox txtBx_labeltext;
        private System.Windows.Forms.TextBox txtBx_sequence;
        private System.Windows.Forms.TextBox txtBx_group;
        private System.Windows.Forms.TextBox txtBx_tab;
        private System.Windows.Forms.Label lbl_buttongroup;
        private System.Windows.Forms.Label lbl_tab;
        private System.Windows.Forms.TextBox txtBx_location;
        private System.Windows.Forms.Label lbl_location;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cancelshowbutton;
        private System.Windows.Forms.ToolStripMenuItem cancelhidebutton;
        private System.Windows.Forms.Label lbl_functionastrk;
        private System.Windows.Forms.Label lbl_resorseastrk;
        private System.Windows.Forms.Label lbl_actionurlastrk;
        private System.Windows.Forms.ToolStripMenuItem canceladdbuttonMenuItem;
        private System.Windows.Forms.ToolStripMenuItem canceleditbutton;
        #endregion

        #endregion

        #region "For Download and Sitemap Edit"
        /// <summary>
        /// Takes the launching window so that closing this tool can close that window as well.
        /// </summary>
        public MSCRMTool(System.Windows.Forms.Form mainform)
        {

            // Builds all the control fields; the handlers below rely on it running first, because
            // they read those fields.
            InitializeComponent();

            M_Form = mainform;

        }

       


        /// <summary>
        /// Closes the launching window as this form closes; if the constructor got null, this
        /// throws a NullReferenceException while the form is closing.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            M_Form.Close();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Any failure during setup, whether in folder creation, FillEntity or data binding, is
            // shown as a message box with the full exception text and is not rethrown. Steps after
            // the failing one are skipped.
            try
            {
                // Only a null value blocks setup, so empty strings still pass. When the check
                // fails, no folders are created, crmsvc stays null and comboBox1 stays unbound.
                if (UserName != null && Password != null)
                {
                    // GetTempPath returns a path ending in a directory separator, so plain
                    // concatenation works, giving for example "<temp>\Zip".
                    string TemPath = System.IO.Path.GetTempPath();
                    // Each mode sets its own status text and points crmsvc at orgService. Only
                    // "On-Premise" shows the organization name labels, and the other three modes
                    // hide them.
                    if (mode == "On-Premise")
                    {
                        lbl_connectionstatus.Visible = true;
                        lbl_connectionstatus.Text = "You are connected to Microsoft Dynamic CRM";
                        lbl_orgname.Visible = true;
                        lbl_ogname.Visible = true;
                        lbl_orgname.Text = orgName;
                        crmsvc = orgService;
                    }

                    if (mode == "OnLine with Live ID")
                    {
                        lbl_connectionstatus.Visible = true;
                        lbl_ogname.Visible = false;
                        lbl_orgname.Visible = false;
                        lbl_connectionstatus.Text = "You are connected to Microsoft Dynamic CRM OnLine with Live ID.";
                        crmsvc = orgService;
                    }

                    if (mode == "Online with Office 365")
                    {
                        lbl_connectionstatus.Visible = true;
                        lbl_ogname.Visible = false;
                        lbl_orgname.Visible = false;
                        lbl_connectionstatus.Text = "You are connected to Microsoft Dynamic CRM OnLine with Office 365.";
                        crmsvc = orgService;
                    }

                    if (mode == "IFD")
                    {
                        lbl_connectionstatus.Visible = true;
                        lbl_ogname.Visible = false;
                        lbl_orgname.Visible = false;
                        lbl_connectionstatus.Text = "You are connected to Microsoft Dynamic CRM IFD.";
                        crmsvc = orgService;
                    }

                    // Each folder is created only when it is missing, so files left from an
                    // earlier run in the same temp location stay in place.
                    ZipFolderPath = TemPath + "Zip";

                    if (!Directory.Exists(ZipFolderPath))
                    {
                        Directory.CreateDirectory(ZipFolderPath);

                    }

                    UnZipFolderPath = TemPath + "UnZip";

                    if (!Directory.Exists(UnZipFolderPath))
                    {
                        Directory.CreateDirectory(UnZipFolderPath);

                    }

                    SitemapZip = TemPath + "SitemapZip";

                    if (!Directory.Exists(SitemapZip))
                    {
                        Directory.CreateDirectory(SitemapZip);
                    }

                    SitemapUnzip = TemPath + "SitemapUnZip";

                    if (!Directory.Exists(SitemapUnzip))
                    {
                        Directory.CreateDirectory(SitemapUnzip);
                    }

                    // Backup folders for the sitemap and the ribbon sit beside the working
                    // folders, under the same temp root.
                    SitemapBackup = TemPath + "SitemapBackup";
                    if (!Directory.Exists(SitemapBackup))
                    {
                        Directory.CreateDirectory(SitemapBackup);
                    }

                    RibbonBackup = TemPath + "RibbonBackup";
                    if (!Directory.Exists(RibbonBackup))
                    {
                        Directory.CreateDirectory(RibbonBackup);
                    }

                    RestoreFolderpath = TemPath + "Restore";

                    if (!Directory.Exists(RestoreFolderpath))
                    {
                        Directory.CreateDirectory(RestoreFolderpath);
                    }

                    // Passes the service set through OrgService, not crmsvc, so it runs even when
                    // mode matched none of the four strings.
                    subdataTable = FillEntity(orgService);

                    // DataSource is set before DisplayMember and ValueMember; both names must be
                    // columns of dataTable, or setting them throws and the catch block reports it.
                    comboBox1.DataSource = dataTable;

                    comboBox1.DisplayMember = "Display_Name";

                    comboBox1.ValueMember = "Logical_Name";

                    // Clears the selection so the list starts with no entity chosen.
                    comboBox1.SelectedItem = null;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


        }

        /// <summary>
        /// Each of these properties reads and writes one private field; the caller sets them before
        /// the form loads so that Form1_Load can see them.
        /// </summary>
        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }

        /// <summary>
        /// Exposes dataTable, which Form1_Load binds to comboBox1.
        /// </summary>
        public DataTable Entity
        {
            get { return dataTable; }
            set { dataTable = value; }
        }

        public OrganizationService OrgService
        {
            get { return orgService; }
            set { orgService = value; }
        }

        public string Mode
        {
            get { return mode; }
            set { mode = value; }
        }


        public string ServerUrl
        {
            get { return serverUrl; }
            set { serverUrl = value; }
        }
        /// <summary>
        /// Lower-case property names map to the capitalized fields: userName to UserName, domain to
        /// Domain, password to Password.
        /// </summary>
        public string userName
        {
            get { return UserName; }
            set { UserName = value; }
        }

        public string domain
        {
            get { return Domain; }
            set { Domain = value; }
        }

        public string password
        {
            get { return Password; }
            set { Password = value; }
        }



        #endregion
        
        #region Left Menu
        /// <summary>
        /// Shows the home banner and hides every editor panel and ribbon menu item. It does not
        /// check the credentials, so it works with or without a connection.
        /// </summary>
        private void btn_home_Click(object sender, EventArgs e)
        {          
            label2.Visible = true;
            label2.Text = btn_home.Text;
            panel2.Visible = true;
            panel2.Show();
            label3.Visible = false;
            hideButtonToolStripMenuItem.Visible = false;
            comboBox1.Visible = false;
            importFromCRMToolStripMenuItem1.Visible = false;
            addButtonToolStripMenuItem.Visible = false;
            publishToCRMToolStripMenuItem1.Visible = false;
            restoreToolStripMenuItem1.Visible = false;
            showToolStripMenuItem.Visible = false;
            editToolStripMenuItem1.Visible = false;
            pnl_sitemap.Visible = false;
            pictureBox6.Visible = true;
            lbl_entityastrk.Visible = false;
            // The image is cleared here and then set to the Home resource at the end, so the
            // banner ends up showing Home.
            pictureBox6.Image = null;            
            pnl_addbutton.Hide();
            pnl_hidebutton.Hide();
            pnl_editbutton.Hide();
            pnl_show.Hide();
            pnl_exportimport.Hide();
            pnl_sitemap.Hide();
            // The home panel is also hidden here, leaving only panel2 with the banner image.
            pnl_home.Visible = false;           
            pictureBox6.Image = global::PelsaLix.Properties.Resources.Home;
            
        }
        
        /// <summary>
        /// First puts the window into a state with no editor showing (pnl_home visible, other
        /// panels hidden). It then opens the ribbon view only if both credentials are set.
        /// </summary>
        private void btn_ribbon_Click(object sender, EventArgs e)
        {      
            pnl_home.Visible = true;
            pictureBox6.Image = null;
            pnl_exportimport.Hide();
            pnl_sitemap.Hide();
            pnl_hidebutton.Hide();
            pnl_show.Hide();
            pnl_editbutton.Hide();
            // This runs before the credential check, so the hide-button menu item stays visible
            // even when the connection check fails.
            hideButtonToolStripMenuItem.Visible = true;
            label2.Visible = false;
            // On success, every ribbon menu item is made visible, but only import and the entity
            // combo are enabled; add, hide, show, restore and edit stay disabled here.
            if (UserName != null && Password != null)
            {
                pnl_home.Visible = false;
                lbl_entityastrk.Visible = true;
                panel2.Visible = true;
                label2.Visible = true;
                label2.Text = btn_ribbon.Text;
                addButtonToolStripMenuItem.Visible = true;
                addButtonToolStripMenuItem.Enabled = false;
                hideButtonToolStripMenuItem.Enabled = false;
                showToolStripMenuItem.Visible = true;
                showToolStripMenuItem.Enabled = false;
                restoreToolStripMenuItem1.Visible = true;
                restoreToolStripMenuItem1.Enabled = false;   
                importFromCRMToolStripMenuItem1.Visible = true;
                importFromCRMToolStripMenuItem1.Enabled = true;
                editToolStripMenuItem1.Visible = true;
                editToolStripMenuItem1.Enabled = false;
                comboBox1.Visible = true;
                comboBox1.Enabled = true;
                // Clears any earlier entity choice each time the ribbon view opens.
                comboBox1.SelectedItem = null;
                publishToCRMToolStripMenuItem1.Visible = true;
                label3.Visible = true;               
                pictureBox6.Visible = true;
                pictureBox6.Image = global::PelsaLix.Properties.Resources.Ribbon_Editor;
            }
            else
            {
                // On failure, pnl_home stays visible and no ribbon controls are enabled.
                MessageBox.Show("CRM connection failure.");
            }

        }

        /// <summary>
        /// Hides the ribbon panels, as the ribbon handler does, before the sitemap editor shows.
        /// </summary>
        private void btn_sitemap_Click(object sender, EventArgs e)
        {
            // pnl_home is shown first and is hidden again only once the credentials check passes,
            // so on failure the home panel stays on screen.
            pnl_home.Visible = true;
            label2.Visible = false;
            panel2.Visible = false;          
            pnl_addbutton.Hide();
            pnl_hidebutton.Hide();
            pnl_show.Hide();
            pnl_editbutton.Hide();
            pnl_exportimport.Hide();
            if (UserName != null && Password != null)
            {
                pnl_home.Visible = false;
                label2.Visible = true;
                label2.Text = btn_sitemap.Text;               
                // Sets Visible and also calls Show, since earlier handlers hid this panel by both
                // means.
                pnl_sitemap.Visible = true;                
                pnl_sitemap.Show();
                pictureBox6.Visible = true;
                // Clears the banner before loading the sitemap image, the same pattern the other
                // menu handlers use.
                pictureBox6.Image = null;
                pictureBox6.Image = global::PelsaLix.Properties.Resources.Sitemap_Editor;
            }
            else
            {
                MessageBox.Show("CRM connection failure.");
            }
        }

        /// <summary>
        /// Returns the add-button inputs to a blank state. Entity import and the entity combo are
        /// disabled, so the entity can't change while a button is being defined.
        /// </summary>
        private void ResetPanel()
        {
            try
            {
                // Hides the required-field asterisks; only the fields that the current choice
                // needs should show them.
                lbl_formastrk.Visible = false;            
                lbl_formtitleastrk.Visible = false;
                lbl_subgridtitleastrk.Visible = false;
                lbl_subgridastrk.Visible = false;
                lbl_gridastrk.Visible = false;
                lbl_gridtitleastrk.Visible = false;
                lbl_urlastrk.Visible = false;
                lbl_rscname.Visible = false;
                lbl_funname.Visible = false;
                importFromCRMToolStripMenuItem1.Enabled = false;
                comboBox1.Enabled = false;
                txtBox_buttonname.Text = "";
                // Text and SelectedItem are both cleared, so neither typed text nor a selected
                // action is left over.
                cBx_action.Text = "";
                cBx_action.SelectedItem = null;
                txtBx_img16.Text = "";
                txtBx_img32.Text = "";
                chkBox_onform.Checked = false;
                chkBox_ongrid.Checked = false;
                // Location fields such as group names, titles, URL and function or resource names
                // are emptied and disabled. ResetPanel itself never enables them again.
                cbx_groupname.Text = "";
                cbx_groupname.Enabled = false;
                cBx_formgroupname.Text = "";
                cBx_formgroupname.Enabled = false;
                cBx_subgridgroupname.Text = "";
                cBx_subgridgroupname.Enabled = false;
                txtBox_subgridtitle.Text = "";
                txtBox_subgridtitle.Enabled = false;
                txtBox_formtitle.Text = "";
                txtBox_formtitle.Enabled = false;
                txtBox_functionname.Text = "";
                txtBox_functionname.Enabled = false;
                txtBox_resourcename.Text = "";
                txtBox_resourcename.Enabled = false;
                txtBox_title.Text = "";
                txtBox_title.Enabled = false;
                txtBox_url.Text = "";
                txtBox_url.Enabled = false;
                // The subgrid check box is cleared along with the form and grid ones, so no
                // location stays selected after a reset.
                chkBox_onsubgrid.Checked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion
    }
}

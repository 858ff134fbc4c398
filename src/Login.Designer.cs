namespace PelsaLix
{
    partial class Login
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_mode = new System.Windows.Forms.Label();
            this.cBx_mode = new System.Windows.Forms.ComboBox();
            this.lbl_serverurl = new System.Windows.Forms.Label();
            this.txtBx_serverurl = new System.Windows.Forms.TextBox();
            this.lbl_domain = new System.Windows.Forms.Label();
            this.txtBx_domain = new System.Windows.Forms.TextBox();
            this.lbl_organization = new System.Windows.Forms.Label();
            this.txtBx_organization = new System.Windows.Forms.TextBox();
            this.lbl_username = new System.Windows.Forms.Label();
            this.txtBx_username = new System.Windows.Forms.TextBox();
            this.lbl_password = new System.Windows.Forms.Label();
            this.txtBx_password = new System.Windows.Forms.TextBox();
            this.btn_connect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_mode
            // 
            this.lbl_mode.AutoSize = true;
            this.lbl_mode.Location = new System.Drawing.Point(12, 18);
            this.lbl_mode.Name = "lbl_mode";
            this.lbl_mode.Text = "Mode";
            // 
            // cBx_mode
            // 
            this.cBx_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBx_mode.Items.AddRange(new object[] {
            "On-Premise",
            "OnLine with Live ID",
            "Online with Office 365",
            "IFD"});
            this.cBx_mode.Location = new System.Drawing.Point(110, 15);
            this.cBx_mode.Name = "cBx_mode";
            this.cBx_mode.Size = new System.Drawing.Size(240, 20);
            // 
            // lbl_serverurl
            // 
            this.lbl_serverurl.AutoSize = true;
            this.lbl_serverurl.Location = new System.Drawing.Point(12, 48);
            this.lbl_serverurl.Name = "lbl_serverurl";
            this.lbl_serverurl.Text = "Server URL";
            // 
            // txtBx_serverurl
            // 
            this.txtBx_serverurl.Location = new System.Drawing.Point(110, 45);
            this.txtBx_serverurl.Name = "txtBx_serverurl";
            this.txtBx_serverurl.Size = new System.Drawing.Size(240, 20);
            // 
            // lbl_domain
            // 
            this.lbl_domain.AutoSize = true;
            this.lbl_domain.Location = new System.Drawing.Point(12, 78);
            this.lbl_domain.Name = "lbl_domain";
            this.lbl_domain.Text = "Domain";
            // 
            // txtBx_domain
            // 
            this.txtBx_domain.Location = new System.Drawing.Point(110, 75);
            this.txtBx_domain.Name = "txtBx_domain";
            this.txtBx_domain.Size = new System.Drawing.Size(240, 20);
            // 
            // lbl_organization
            // 
            this.lbl_organization.AutoSize = true;
            this.lbl_organization.Location = new System.Drawing.Point(12, 108);
            this.lbl_organization.Name = "lbl_organization";
            this.lbl_organization.Text = "Organization";
            // 
            // txtBx_organization
            // 
            this.txtBx_organization.Location = new System.Drawing.Point(110, 105);
            this.txtBx_organization.Name = "txtBx_organization";
            this.txtBx_organization.Size = new System.Drawing.Size(240, 20);
            // 
            // lbl_username
            // 
            this.lbl_username.AutoSize = true;
            this.lbl_username.Location = new System.Drawing.Point(12, 138);
            this.lbl_username.Name = "lbl_username";
            this.lbl_username.Text = "User Name";
            // 
            // txtBx_username
            // 
            this.txtBx_username.Location = new System.Drawing.Point(110, 135);
            this.txtBx_username.Name = "txtBx_username";
            this.txtBx_username.Size = new System.Drawing.Size(240, 20);
            // 
            // lbl_password
            // 
            this.lbl_password.AutoSize = true;
            this.lbl_password.Location = new System.Drawing.Point(12, 168);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Text = "Password";
            // 
            // txtBx_password
            // 
            this.txtBx_password.UseSystemPasswordChar = true;
            this.txtBx_password.Location = new System.Drawing.Point(110, 165);
            this.txtBx_password.Name = "txtBx_password";
            this.txtBx_password.Size = new System.Drawing.Size(240, 20);
            // 
            // btn_connect
            // 
            this.btn_connect.Location = new System.Drawing.Point(275, 195);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(75, 23);
            this.btn_connect.Text = "Connect";
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.btn_connect;
            this.ClientSize = new System.Drawing.Size(364, 233);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.lbl_password);
            this.Controls.Add(this.txtBx_password);
            this.Controls.Add(this.lbl_username);
            this.Controls.Add(this.txtBx_username);
            this.Controls.Add(this.lbl_organization);
            this.Controls.Add(this.txtBx_organization);
            this.Controls.Add(this.lbl_domain);
            this.Controls.Add(this.txtBx_domain);
            this.Controls.Add(this.lbl_serverurl);
            this.Controls.Add(this.txtBx_serverurl);
            this.Controls.Add(this.lbl_mode);
            this.Controls.Add(this.cBx_mode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sign in to Microsoft Dynamics CRM";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_mode;
        private System.Windows.Forms.ComboBox cBx_mode;
        private System.Windows.Forms.Label lbl_serverurl;
        private System.Windows.Forms.TextBox txtBx_serverurl;
        private System.Windows.Forms.Label lbl_domain;
        private System.Windows.Forms.TextBox txtBx_domain;
        private System.Windows.Forms.Label lbl_organization;
        private System.Windows.Forms.TextBox txtBx_organization;
        private System.Windows.Forms.Label lbl_username;
        private System.Windows.Forms.TextBox txtBx_username;
        private System.Windows.Forms.Label lbl_password;
        private System.Windows.Forms.TextBox txtBx_password;
        private System.Windows.Forms.Button btn_connect;
    }
}

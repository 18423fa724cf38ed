using System.Windows.Forms;

namespace CameraController
{
    partial class LoginPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginPage));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.rememberCheck = new System.Windows.Forms.CheckBox();
            this.languageList = new System.Windows.Forms.ComboBox();
            this.forgotPassword = new System.Windows.Forms.LinkLabel();
            this.language = new System.Windows.Forms.Label();
            this.password = new System.Windows.Forms.TextBox();
            this.username = new System.Windows.Forms.TextBox();
            this.hidePassword = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.loginButton = new System.Windows.Forms.Button();
            this.Userpanel = new System.Windows.Forms.Panel();
            this.PasswordPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.hidePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Userpanel.SuspendLayout();
            this.PasswordPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rememberCheck
            // 
            resources.ApplyResources(this.rememberCheck, "rememberCheck");
            this.rememberCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rememberCheck.ForeColor = System.Drawing.Color.White;
            this.rememberCheck.Name = "rememberCheck";
            this.rememberCheck.UseVisualStyleBackColor = true;
            this.rememberCheck.CheckedChanged += new System.EventHandler(this.RememberCheck_CheckedChanged);
            // 
            // languageList
            // 
            this.languageList.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.languageList, "languageList");
            this.languageList.FormattingEnabled = true;
            this.languageList.Items.AddRange(new object[] {
            resources.GetString("languageList.Items"),
            resources.GetString("languageList.Items1")});
            this.languageList.Name = "languageList";
            this.languageList.SelectedIndexChanged += new System.EventHandler(this.languageList_SelectedIndexChanged);
            this.languageList.SelectionChangeCommitted += new System.EventHandler(this.languageList_SelectionChangeCommitted);
            this.languageList.KeyDown += new KeyEventHandler(this.languageList_KeyDown);
            // 
            // forgotPassword
            // 
            resources.ApplyResources(this.forgotPassword, "forgotPassword");
            this.forgotPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.forgotPassword.LinkColor = System.Drawing.Color.FromArgb(24, 200, 255);
            this.forgotPassword.Name = "forgotPassword";
            this.forgotPassword.TabStop = true;
            this.forgotPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ForgotPassword_LinkClicked);
            // 
            // language
            // 
            resources.ApplyResources(this.language, "language");
            this.language.ForeColor = System.Drawing.Color.White;
            this.language.Name = "language";
            // 
            // password
            // 
            this.password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.password, "password");
            this.password.ForeColor = System.Drawing.Color.Gray;
            this.password.Name = "password";
            this.password.TextChanged += new System.EventHandler(this.Password_TextChanged);
            this.password.Enter += new System.EventHandler(this.textPassword_Enter);
            this.password.KeyUp += new KeyEventHandler(this.Password_KeyUp);
            this.password.Leave += new System.EventHandler(this.textPassword_Leave);
            // 
            // username
            // 
            this.username.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.username, "username");
            this.username.ForeColor = System.Drawing.Color.Gray;
            this.username.Name = "username";
            this.username.TextChanged += new System.EventHandler(this.Username_TextChanged);
            this.username.Enter += new System.EventHandler(this.textUsername_Enter);
            this.username.KeyUp += new KeyEventHandler(this.Username_KeyUp);
            this.username.Leave += new System.EventHandler(this.textUsername_Leave);
            // 
            // hidePassword
            // 
            this.hidePassword.BackColor = System.Drawing.Color.White;
            this.hidePassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hidePassword.Image = global::CameraController.Properties.Resources.icon_login_nodisplay_Property_1_false;
            resources.ApplyResources(this.hidePassword, "hidePassword");
            this.hidePassword.Name = "hidePassword";
            this.hidePassword.TabStop = false;
            this.hidePassword.Click += new System.EventHandler(this.HidePassword_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::CameraController.Properties.Resources.logologin;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(67,67,67);
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // loginButton
            // 
            this.loginButton.BackColor = System.Drawing.Color.Transparent;
            this.loginButton.BackgroundImage = global::CameraController.Properties.Resources.btn_a_d_property_word__status_disable;
            resources.ApplyResources(this.loginButton, "loginButton");
            this.loginButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.loginButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.loginButton.FlatAppearance.BorderSize = 0;
            this.loginButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.loginButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.loginButton.ForeColor = System.Drawing.SystemColors.Control;
            this.loginButton.Name = "loginButton";
            this.loginButton.Tag = "Log in";
            this.loginButton.UseVisualStyleBackColor = false;
            this.loginButton.EnabledChanged += new System.EventHandler(this.loginButton_EnabledChanged);
            this.loginButton.Click += new System.EventHandler(this.LoginButton_Click);
            this.loginButton.Paint += new PaintEventHandler(this.loginButton_Paint);
            this.loginButton.MouseDown += new MouseEventHandler(this.loginButton_MouseDown);
            this.loginButton.MouseEnter += new System.EventHandler(this.loginButton_MouseEnter);
            this.loginButton.MouseLeave += new System.EventHandler(this.loginButton_MouseLeave);
            this.loginButton.MouseUp += new MouseEventHandler(this.loginButton_MouseUp);
            // 
            // Userpanel
            // 
            this.Userpanel.BackColor = System.Drawing.Color.White;
            this.Userpanel.Controls.Add(this.pictureBox1);
            this.Userpanel.Controls.Add(this.username);
            resources.ApplyResources(this.Userpanel, "Userpanel");
            this.Userpanel.Name = "Userpanel";
            // 
            // PasswordPanel
            // 
            this.PasswordPanel.BackColor = System.Drawing.Color.White;
            this.PasswordPanel.Controls.Add(this.pictureBox2);
            this.PasswordPanel.Controls.Add(this.password);
            this.PasswordPanel.Controls.Add(this.hidePassword);
            resources.ApplyResources(this.PasswordPanel, "PasswordPanel");
            this.PasswordPanel.Name = "PasswordPanel";
            // 
            // LoginPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.PasswordPanel);
            this.Controls.Add(this.Userpanel);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.rememberCheck);
            this.Controls.Add(this.languageList);
            this.Controls.Add(this.forgotPassword);
            this.Controls.Add(this.language);
            this.Controls.Add(this.loginButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LoginPage";
            this.Load += new System.EventHandler(this.LoginPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hidePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Userpanel.ResumeLayout(false);
            this.Userpanel.PerformLayout();
            this.PasswordPanel.ResumeLayout(false);
            this.PasswordPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        private PictureBox hidePassword;

        private System.Windows.Forms.CheckBox rememberCheck;
        private PictureBox pictureBox3;
        private ComboBox languageList;
        private LinkLabel forgotPassword;
        private Label language;

        private Button loginButton;
        private TextBox password;
        private TextBox username;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Panel Userpanel;
        private Panel PasswordPanel;
    }
}

namespace CameraController
{
    partial class Setting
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.LanguagelistPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LanguageListBtn = new System.Windows.Forms.PictureBox();
            this.languageList = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.linkPolicy = new System.Windows.Forms.LinkLabel();
            this.VersionUpdate = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRole = new System.Windows.Forms.Label();
            this.information = new System.Windows.Forms.PictureBox();
            this.Logout = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.LanguagelistPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageListBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.information)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logout)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.panel1.Controls.Add(this.LanguagelistPanel);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.linkPolicy);
            this.panel1.Controls.Add(this.VersionUpdate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblRole);
            this.panel1.Location = new System.Drawing.Point(22, 66);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(976, 496);
            this.panel1.TabIndex = 0;
            // 
            // LanguagelistPanel
            // 
            this.LanguagelistPanel.BackColor = System.Drawing.Color.White;
            this.LanguagelistPanel.Controls.Add(this.panel2);
            this.LanguagelistPanel.Controls.Add(this.LanguageListBtn);
            this.LanguagelistPanel.Controls.Add(this.languageList);
            this.LanguagelistPanel.Location = new System.Drawing.Point(194, 102);
            this.LanguagelistPanel.Name = "LanguagelistPanel";
            this.LanguagelistPanel.Size = new System.Drawing.Size(176, 32);
            this.LanguagelistPanel.TabIndex = 49;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(127, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(17, 25);
            this.panel2.TabIndex = 50;
            // 
            // LanguageListBtn
            // 
            this.LanguageListBtn.BackColor = System.Drawing.Color.White;
            this.LanguageListBtn.BackgroundImage = global::CameraController.Properties.Resources.btn_combo_s_n_status_Default__size_24;
            this.LanguageListBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LanguageListBtn.Location = new System.Drawing.Point(144, 0);
            this.LanguageListBtn.Name = "LanguageListBtn";
            this.LanguageListBtn.Size = new System.Drawing.Size(32, 32);
            this.LanguageListBtn.TabIndex = 50;
            this.LanguageListBtn.TabStop = false;
            this.LanguageListBtn.EnabledChanged += new System.EventHandler(this.DropDownBtn_EnableChange);
            this.LanguageListBtn.Click += new System.EventHandler(this.LanguageListBtn_Click);
            this.LanguageListBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DropDownBtn_MouseDown);
            this.LanguageListBtn.MouseEnter += new System.EventHandler(this.DropDownBtn_MouseEnter);
            this.LanguageListBtn.MouseLeave += new System.EventHandler(this.DropDownBtn_MouseLeave);
            this.LanguageListBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DropDownBtn_MouseUp);
            // 
            // languageList
            // 
            this.languageList.BackColor = System.Drawing.Color.White;
            this.languageList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.languageList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.languageList.Font = new System.Drawing.Font("Arial", 10.5F);
            this.languageList.FormattingEnabled = true;
            this.languageList.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.languageList.Items.AddRange(new object[] {
            "English",
            "Traditional Chinese"});
            this.languageList.Location = new System.Drawing.Point(0, 4);
            this.languageList.Name = "languageList";
            this.languageList.Size = new System.Drawing.Size(144, 24);
            this.languageList.TabIndex = 43;
            this.languageList.SelectedIndexChanged += new System.EventHandler(this.LanguageList_SelectedIndexChanged);
            this.languageList.SelectionChangeCommitted += new System.EventHandler(this.languageList_SelectionChangeCommitted);
            this.languageList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.languageList_KeyDown);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox1.Location = new System.Drawing.Point(37, 166);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 48;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // linkPolicy
            // 
            this.linkPolicy.AutoSize = true;
            this.linkPolicy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkPolicy.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkPolicy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.linkPolicy.Location = new System.Drawing.Point(67, 163);
            this.linkPolicy.Name = "linkPolicy";
            this.linkPolicy.Size = new System.Drawing.Size(291, 17);
            this.linkPolicy.TabIndex = 47;
            this.linkPolicy.TabStop = true;
            this.linkPolicy.Text = "User Experiences Improvement Plan Notice";
            this.linkPolicy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPolicy_LinkClicked);
            // 
            // VersionUpdate
            // 
            this.VersionUpdate.BackgroundImage = global::CameraController.Properties.Resources.btn_a_n_property_word__status_normal;
            this.VersionUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VersionUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VersionUpdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.VersionUpdate.FlatAppearance.BorderSize = 0;
            this.VersionUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.VersionUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.VersionUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VersionUpdate.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionUpdate.ForeColor = System.Drawing.Color.White;
            this.VersionUpdate.Location = new System.Drawing.Point(194, 40);
            this.VersionUpdate.Name = "VersionUpdate";
            this.VersionUpdate.Size = new System.Drawing.Size(112, 32);
            this.VersionUpdate.TabIndex = 46;
            this.VersionUpdate.Tag = "Update";
            this.VersionUpdate.Text = "Update";
            this.VersionUpdate.UseVisualStyleBackColor = true;
            this.VersionUpdate.EnabledChanged += new System.EventHandler(this.VersionUpdate_EnabledChanged);
            this.VersionUpdate.Click += new System.EventHandler(this.VersionUpdate_Click);
            this.VersionUpdate.Paint += new System.Windows.Forms.PaintEventHandler(this.VersionUpdate_Paint);
            this.VersionUpdate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VersionUpdate_MouseDown);
            this.VersionUpdate.MouseEnter += new System.EventHandler(this.VersionUpdate_MouseEnter);
            this.VersionUpdate.MouseLeave += new System.EventHandler(this.VersionUpdate_MouseLeave);
            this.VersionUpdate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VersionUpdate_MouseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(34, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 18);
            this.label2.TabIndex = 42;
            this.label2.Text = "Language";
            // 
            // lblRole
            // 
            this.lblRole.AutoSize = true;
            this.lblRole.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRole.ForeColor = System.Drawing.Color.White;
            this.lblRole.Location = new System.Drawing.Point(34, 47);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(116, 18);
            this.lblRole.TabIndex = 38;
            this.lblRole.Text = "Version Update";
            // 
            // information
            // 
            this.information.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.information.Cursor = System.Windows.Forms.Cursors.Hand;
            this.information.Image = global::CameraController.Properties.Resources.icon_page_information;
            this.information.Location = new System.Drawing.Point(920, 12);
            this.information.Name = "information";
            this.information.Size = new System.Drawing.Size(24, 24);
            this.information.TabIndex = 47;
            this.information.TabStop = false;
            this.information.Click += new System.EventHandler(this.information_Click);
            this.information.MouseDown += new System.Windows.Forms.MouseEventHandler(this.information_MouseDown);
            this.information.MouseEnter += new System.EventHandler(this.information_MouseEnter);
            this.information.MouseLeave += new System.EventHandler(this.information_MouseLeave);
            this.information.MouseUp += new System.Windows.Forms.MouseEventHandler(this.information_MouseUp);
            // 
            // Logout
            // 
            this.Logout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Logout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Logout.Image = global::CameraController.Properties.Resources.icon_page_export;
            this.Logout.Location = new System.Drawing.Point(968, 8);
            this.Logout.Name = "Logout";
            this.Logout.Size = new System.Drawing.Size(32, 32);
            this.Logout.TabIndex = 48;
            this.Logout.TabStop = false;
            this.Logout.Click += new System.EventHandler(this.Logout_Click);
            this.Logout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Logout_MouseDown);
            this.Logout.MouseEnter += new System.EventHandler(this.Logout_MouseEnter);
            this.Logout.MouseLeave += new System.EventHandler(this.Logout_MouseLeave);
            this.Logout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Logout_MouseUp);
            // 
            // Setting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(1024, 664);
            this.Controls.Add(this.information);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Logout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Setting";
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.Setting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.LanguagelistPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LanguageListBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.information)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logout)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox languageList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblRole;
        private System.Windows.Forms.Button VersionUpdate;
        private System.Windows.Forms.PictureBox information;
        private System.Windows.Forms.PictureBox Logout;
        private System.Windows.Forms.LinkLabel linkPolicy;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.PictureBox LanguageListBtn;
        private System.Windows.Forms.Panel LanguagelistPanel;
        private System.Windows.Forms.Panel panel2;
    }
}

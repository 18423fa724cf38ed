namespace CameraController
{
    partial class EditCamera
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.hidePassword = new System.Windows.Forms.PictureBox();
            this.textPort = new System.Windows.Forms.TextBox();
            this.textIPAddress = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.textUserName = new System.Windows.Forms.TextBox();
            this.textCameraName = new System.Windows.Forms.TextBox();
            this.password = new System.Windows.Forms.Label();
            this.username = new System.Windows.Forms.Label();
            this.port = new System.Windows.Forms.Label();
            this.ipAddress = new System.Windows.Forms.Label();
            this.cameraName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CameraNamePanel = new System.Windows.Forms.Panel();
            this.PortPanel = new System.Windows.Forms.Panel();
            this.UserNamePanel = new System.Windows.Forms.Panel();
            this.PasswordPanel = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hidePassword)).BeginInit();
            this.CameraNamePanel.SuspendLayout();
            this.PortPanel.SuspendLayout();
            this.UserNamePanel.SuspendLayout();
            this.PasswordPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.panel1.Controls.Add(this.PasswordPanel);
            this.panel1.Controls.Add(this.UserNamePanel);
            this.panel1.Controls.Add(this.PortPanel);
            this.panel1.Controls.Add(this.CameraNamePanel);
            this.panel1.Controls.Add(this.textIPAddress);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonSave);
            this.panel1.Controls.Add(this.password);
            this.panel1.Controls.Add(this.username);
            this.panel1.Controls.Add(this.port);
            this.panel1.Controls.Add(this.ipAddress);
            this.panel1.Controls.Add(this.cameraName);
            this.panel1.Location = new System.Drawing.Point(16, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(976, 448);
            this.panel1.TabIndex = 4;
            // 
            // hidePassword
            // 
            this.hidePassword.BackColor = System.Drawing.SystemColors.Window;
            this.hidePassword.Image = global::CameraController.Properties.Resources.icon_login_nodisplay_Property_1_false;
            this.hidePassword.Location = new System.Drawing.Point(272, 4);
            this.hidePassword.Name = "hidePassword";
            this.hidePassword.Size = new System.Drawing.Size(24, 24);
            this.hidePassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.hidePassword.TabIndex = 5;
            this.hidePassword.TabStop = false;
            this.hidePassword.Click += new System.EventHandler(this.hidePassword_Click);
            // 
            // textPort
            // 
            this.textPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textPort.Font = new System.Drawing.Font("Arial", 10.5F);
            this.textPort.Location = new System.Drawing.Point(0, 8);
            this.textPort.Name = "textPort";
            this.textPort.Size = new System.Drawing.Size(296, 17);
            this.textPort.TabIndex = 13;
            this.textPort.TextChanged += new System.EventHandler(this.TextChange);
            // 
            // textIPAddress
            // 
            this.textIPAddress.AutoSize = true;
            this.textIPAddress.Font = new System.Drawing.Font("Arial", 10.5F);
            this.textIPAddress.ForeColor = System.Drawing.Color.White;
            this.textIPAddress.Location = new System.Drawing.Point(211, 74);
            this.textIPAddress.Name = "textIPAddress";
            this.textIPAddress.Size = new System.Drawing.Size(91, 16);
            this.textIPAddress.TabIndex = 12;
            this.textIPAddress.Text = "xxx.xxx.xxx.xxx";
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackgroundImage= global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal; 
            this.buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(428, 327);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 32);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseDown);
            this.buttonCancel.MouseEnter += new System.EventHandler(this.OtherBtn_MouseEnter);
            this.buttonCancel.MouseLeave += new System.EventHandler(this.OtherBtn_MouseLeave);
            this.buttonCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseUp);
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            this.buttonSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.buttonSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSave.Location = new System.Drawing.Point(342, 327);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 32);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Tag = "Save";
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.EnabledChanged += new System.EventHandler(this.buttonSave_EnableChange);
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonSave.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonSave_Paint);
            this.buttonSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseDown);
            this.buttonSave.MouseEnter += new System.EventHandler(this.OtherBtn_MouseEnter);
            this.buttonSave.MouseLeave += new System.EventHandler(this.OtherBtn_MouseLeave);
            this.buttonSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseUp);
            // 
            // textPassword
            // 
            this.textPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textPassword.Font = new System.Drawing.Font("Arial", 10.5F);
            this.textPassword.Location = new System.Drawing.Point(0, 8);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(272, 17);
            this.textPassword.TabIndex = 9;
            this.textPassword.TextChanged += new System.EventHandler(this.TextChange);
            // 
            // textUserName
            // 
            this.textUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserName.Font = new System.Drawing.Font("Arial", 10.5F);
            this.textUserName.Location = new System.Drawing.Point(0, 8);
            this.textUserName.Name = "textUserName";
            this.textUserName.Size = new System.Drawing.Size(296, 17);
            this.textUserName.TabIndex = 8;
            this.textUserName.TextChanged += new System.EventHandler(this.TextChange);
            this.textUserName.Enter += new System.EventHandler(this.textUserName_Enter);
            this.textUserName.Leave += new System.EventHandler(this.textUserName_Leave);
            // 
            // textCameraName
            // 
            this.textCameraName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCameraName.Font = new System.Drawing.Font("Arial", 10.5F);
            this.textCameraName.Location = new System.Drawing.Point(0, 8);
            this.textCameraName.Name = "textCameraName";
            this.textCameraName.Size = new System.Drawing.Size(296, 17);
            this.textCameraName.TabIndex = 5;
            this.textCameraName.TextChanged += new System.EventHandler(this.TextChange);
            // 
            // password
            // 
            this.password.AutoSize = true;
            this.password.Font = new System.Drawing.Font("Arial", 12F);
            this.password.ForeColor = System.Drawing.Color.White;
            this.password.Location = new System.Drawing.Point(25, 220);
            this.password.Name = "password";
            this.password.Size = new System.Drawing.Size(86, 18);
            this.password.TabIndex = 4;
            this.password.Text = "Password :";
            // 
            // username
            // 
            this.username.AutoSize = true;
            this.username.Font = new System.Drawing.Font("Arial", 12F);
            this.username.ForeColor = System.Drawing.Color.White;
            this.username.Location = new System.Drawing.Point(25, 170);
            this.username.Name = "username";
            this.username.Size = new System.Drawing.Size(95, 18);
            this.username.TabIndex = 3;
            this.username.Text = "User Name :";
            // 
            // port
            // 
            this.port.AutoSize = true;
            this.port.Font = new System.Drawing.Font("Arial", 12F);
            this.port.ForeColor = System.Drawing.Color.White;
            this.port.Location = new System.Drawing.Point(25, 120);
            this.port.Name = "port";
            this.port.Size = new System.Drawing.Size(45, 18);
            this.port.TabIndex = 2;
            this.port.Text = "Port :";
            // 
            // ipAddress
            // 
            this.ipAddress.AutoSize = true;
            this.ipAddress.Font = new System.Drawing.Font("Arial", 12F);
            this.ipAddress.ForeColor = System.Drawing.Color.White;
            this.ipAddress.Location = new System.Drawing.Point(25, 73);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Size = new System.Drawing.Size(92, 18);
            this.ipAddress.TabIndex = 1;
            this.ipAddress.Text = "IP Address :";
            // 
            // cameraName
            // 
            this.cameraName.AutoSize = true;
            this.cameraName.Font = new System.Drawing.Font("Arial", 12F);
            this.cameraName.ForeColor = System.Drawing.Color.White;
            this.cameraName.Location = new System.Drawing.Point(25, 26);
            this.cameraName.Name = "cameraName";
            this.cameraName.Size = new System.Drawing.Size(119, 18);
            this.cameraName.TabIndex = 0;
            this.cameraName.Text = "Camera Name :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(17, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "Edit Camera";
            // 
            // CameraNamePanel
            // 
            this.CameraNamePanel.BackColor = System.Drawing.Color.White;
            this.CameraNamePanel.Controls.Add(this.textCameraName);
            this.CameraNamePanel.Location = new System.Drawing.Point(212, 19);
            this.CameraNamePanel.Name = "CameraNamePanel";
            this.CameraNamePanel.Size = new System.Drawing.Size(296, 32);
            this.CameraNamePanel.TabIndex = 14;
            // 
            // PortPanel
            // 
            this.PortPanel.BackColor = System.Drawing.Color.White;
            this.PortPanel.Controls.Add(this.textPort);
            this.PortPanel.Location = new System.Drawing.Point(212, 113);
            this.PortPanel.Name = "PortPanel";
            this.PortPanel.Size = new System.Drawing.Size(296, 32);
            this.PortPanel.TabIndex = 15;
            // 
            // UserNamePanel
            // 
            this.UserNamePanel.BackColor = System.Drawing.Color.White;
            this.UserNamePanel.Controls.Add(this.textUserName);
            this.UserNamePanel.Location = new System.Drawing.Point(212, 162);
            this.UserNamePanel.Name = "UserNamePanel";
            this.UserNamePanel.Size = new System.Drawing.Size(296, 32);
            this.UserNamePanel.TabIndex = 16;
            // 
            // PasswordPanel
            // 
            this.PasswordPanel.BackColor = System.Drawing.Color.White;
            this.PasswordPanel.Controls.Add(this.hidePassword);
            this.PasswordPanel.Controls.Add(this.textPassword);
            this.PasswordPanel.Location = new System.Drawing.Point(212, 213);
            this.PasswordPanel.Name = "PasswordPanel";
            this.PasswordPanel.Size = new System.Drawing.Size(296, 32);
            this.PasswordPanel.TabIndex = 9;
            // 
            // EditCamera
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(1024, 624);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EditCamera";
            this.Text = "EditCamera";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hidePassword)).EndInit();
            this.CameraNamePanel.ResumeLayout(false);
            this.CameraNamePanel.PerformLayout();
            this.PortPanel.ResumeLayout(false);
            this.PortPanel.PerformLayout();
            this.UserNamePanel.ResumeLayout(false);
            this.UserNamePanel.PerformLayout();
            this.PasswordPanel.ResumeLayout(false);
            this.PasswordPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.TextBox textUserName;
        private System.Windows.Forms.TextBox textCameraName;
        private System.Windows.Forms.Label password;
        private System.Windows.Forms.Label username;
        private System.Windows.Forms.Label port;
        private System.Windows.Forms.Label ipAddress;
        private System.Windows.Forms.Label cameraName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label textIPAddress;
        private System.Windows.Forms.TextBox textPort;
        private System.Windows.Forms.PictureBox hidePassword;
        private System.Windows.Forms.Panel PasswordPanel;
        private System.Windows.Forms.Panel UserNamePanel;
        private System.Windows.Forms.Panel PortPanel;
        private System.Windows.Forms.Panel CameraNamePanel;
    }
}

namespace CameraController
{
    partial class CreateAccount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateAccount));
            this.passwordcheck = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TextConfirmPassword = new System.Windows.Forms.TextBox();
            this.TextEmail = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TextPassword = new System.Windows.Forms.TextBox();
            this.TextUsername = new System.Windows.Forms.TextBox();
            this.registerButton = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.hidePassword = new System.Windows.Forms.PictureBox();
            this.hideConfirmPassword = new System.Windows.Forms.PictureBox();
            this.UserNamePanel = new System.Windows.Forms.Panel();
            this.EmailPanel = new System.Windows.Forms.Panel();
            this.PasswordPanel = new System.Windows.Forms.Panel();
            this.ConfirmPasswordPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hidePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideConfirmPassword)).BeginInit();
            this.UserNamePanel.SuspendLayout();
            this.EmailPanel.SuspendLayout();
            this.PasswordPanel.SuspendLayout();
            this.ConfirmPasswordPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // passwordcheck
            // 
            this.passwordcheck.AutoSize = true;
            this.passwordcheck.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold);
            this.passwordcheck.ForeColor = System.Drawing.Color.Red;
            this.passwordcheck.Location = new System.Drawing.Point(100, 251);
            this.passwordcheck.Name = "passwordcheck";
            this.passwordcheck.Size = new System.Drawing.Size(0, 12);
            this.passwordcheck.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(95, 190);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 18);
            this.label2.TabIndex = 38;
            this.label2.Text = "Confirm Password";
            // 
            // TextConfirmPassword
            // 
            this.TextConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextConfirmPassword.Font = new System.Drawing.Font("Arial", 10.5F);
            this.TextConfirmPassword.ForeColor = System.Drawing.Color.Gray;
            this.TextConfirmPassword.Location = new System.Drawing.Point(32, 8);
            this.TextConfirmPassword.Name = "TextConfirmPassword";
            this.TextConfirmPassword.Size = new System.Drawing.Size(221, 17);
            this.TextConfirmPassword.TabIndex = 28;
            this.TextConfirmPassword.Text = " Confirm Password";
            this.TextConfirmPassword.TextChanged += new System.EventHandler(this.TextConfirmPassword_TextChanged);
            this.TextConfirmPassword.Enter += new System.EventHandler(this.textConfirmPassword_Enter);
            this.TextConfirmPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InputText_KeyUp);
            this.TextConfirmPassword.Leave += new System.EventHandler(this.textConfirmPassword_Leave);
            // 
            // TextEmail
            // 
            this.TextEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextEmail.Font = new System.Drawing.Font("Arial", 10.5F);
            this.TextEmail.ForeColor = System.Drawing.Color.Gray;
            this.TextEmail.Location = new System.Drawing.Point(32, 8);
            this.TextEmail.Name = "TextEmail";
            this.TextEmail.Size = new System.Drawing.Size(245, 17);
            this.TextEmail.TabIndex = 26;
            this.TextEmail.Text = " Email Address";
            this.TextEmail.TextChanged += new System.EventHandler(this.TextEmail_TextChanged);
            this.TextEmail.Enter += new System.EventHandler(this.textEmail_Enter);
            this.TextEmail.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InputText_KeyUp);
            this.TextEmail.Leave += new System.EventHandler(this.textEmail_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(149, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 29);
            this.label1.TabIndex = 39;
            this.label1.Text = "Create Account";
            // 
            // TextPassword
            // 
            this.TextPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextPassword.Font = new System.Drawing.Font("Arial", 10.5F);
            this.TextPassword.ForeColor = System.Drawing.Color.Gray;
            this.TextPassword.Location = new System.Drawing.Point(32, 8);
            this.TextPassword.Name = "TextPassword";
            this.TextPassword.Size = new System.Drawing.Size(221, 17);
            this.TextPassword.TabIndex = 27;
            this.TextPassword.Text = " Password";
            this.TextPassword.TextChanged += new System.EventHandler(this.TextPassword_TextChanged);
            this.TextPassword.Enter += new System.EventHandler(this.textPassword_Enter);
            this.TextPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InputText_KeyUp);
            this.TextPassword.Leave += new System.EventHandler(this.textPassword_Leave);
            // 
            // TextUsername
            // 
            this.TextUsername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextUsername.Font = new System.Drawing.Font("Arial", 10.5F);
            this.TextUsername.ForeColor = System.Drawing.Color.Gray;
            this.TextUsername.Location = new System.Drawing.Point(32, 8);
            this.TextUsername.Name = "TextUsername";
            this.TextUsername.Size = new System.Drawing.Size(245, 17);
            this.TextUsername.TabIndex = 25;
            this.TextUsername.Text = " User Name";
            this.TextUsername.TextChanged += new System.EventHandler(this.TextUsername_TextChanged);
            this.TextUsername.Enter += new System.EventHandler(this.textUsername_Enter);
            this.TextUsername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InputText_KeyUp);
            this.TextUsername.Leave += new System.EventHandler(this.textUsername_Leave);
            // 
            // registerButton
            // 
            this.registerButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.registerButton.BackgroundImage = global::CameraController.Properties.Resources.btn_a_n_property_word__status_normal;
            this.registerButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.registerButton.Enabled = false;
            this.registerButton.FlatAppearance.BorderSize = 0;
            this.registerButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.registerButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.registerButton.ForeColor = System.Drawing.SystemColors.Control;
            this.registerButton.Location = new System.Drawing.Point(191, 274);
            this.registerButton.Name = "registerButton";
            this.registerButton.Size = new System.Drawing.Size(88, 32);
            this.registerButton.TabIndex = 36;
            this.registerButton.Tag = "Register";
            this.registerButton.Text = "Register";
            this.registerButton.UseVisualStyleBackColor = false;
            this.registerButton.EnabledChanged += new System.EventHandler(this.registerButton_EnabledChanged);
            this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
            this.registerButton.Paint += new System.Windows.Forms.PaintEventHandler(this.registerButton_Paint);
            this.registerButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.registerButton_MouseDown);
            this.registerButton.MouseEnter += new System.EventHandler(this.registerButton_MouseEnter);
            this.registerButton.MouseLeave += new System.EventHandler(this.registerButton_MouseLeave);
            this.registerButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.registerButton_MouseUp);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.pictureBox4.Image = global::CameraController.Properties.Resources.icon_login_password;
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(32, 32);
            this.pictureBox4.TabIndex = 33;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.pictureBox3.Image = global::CameraController.Properties.Resources.icon_login_emailw;
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.TabIndex = 31;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.pictureBox2.Image = global::CameraController.Properties.Resources.icon_login_password;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.TabIndex = 40;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.pictureBox1.Image = global::CameraController.Properties.Resources.icon_login_user;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 41;
            this.pictureBox1.TabStop = false;
            // 
            // hidePassword
            // 
            this.hidePassword.BackColor = System.Drawing.Color.White;
            this.hidePassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.hidePassword.Image = global::CameraController.Properties.Resources.icon_login_nodisplay_Property_1_false;
            this.hidePassword.Location = new System.Drawing.Point(253, 4);
            this.hidePassword.Name = "hidePassword";
            this.hidePassword.Size = new System.Drawing.Size(24, 24);
            this.hidePassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.hidePassword.TabIndex = 1;
            this.hidePassword.TabStop = false;
            this.hidePassword.Click += new System.EventHandler(this.HidePassword_Click);
            // 
            // hideConfirmPassword
            // 
            this.hideConfirmPassword.BackColor = System.Drawing.Color.White;
            this.hideConfirmPassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.hideConfirmPassword.Image = global::CameraController.Properties.Resources.icon_login_nodisplay_Property_1_false;
            this.hideConfirmPassword.Location = new System.Drawing.Point(253, 4);
            this.hideConfirmPassword.Name = "hideConfirmPassword";
            this.hideConfirmPassword.Size = new System.Drawing.Size(24, 24);
            this.hideConfirmPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.hideConfirmPassword.TabIndex = 0;
            this.hideConfirmPassword.TabStop = false;
            this.hideConfirmPassword.Click += new System.EventHandler(this.HideConfirmPassword_Click);
            // 
            // UserNamePanel
            // 
            this.UserNamePanel.BackColor = System.Drawing.Color.White;
            this.UserNamePanel.Controls.Add(this.pictureBox1);
            this.UserNamePanel.Controls.Add(this.TextUsername);
            this.UserNamePanel.Location = new System.Drawing.Point(96, 78);
            this.UserNamePanel.Name = "UserNamePanel";
            this.UserNamePanel.Size = new System.Drawing.Size(276, 32);
            this.UserNamePanel.TabIndex = 43;
            // 
            // EmailPanel
            // 
            this.EmailPanel.BackColor = System.Drawing.Color.White;
            this.EmailPanel.Controls.Add(this.pictureBox3);
            this.EmailPanel.Controls.Add(this.TextEmail);
            this.EmailPanel.Location = new System.Drawing.Point(96, 117);
            this.EmailPanel.Name = "EmailPanel";
            this.EmailPanel.Size = new System.Drawing.Size(276, 32);
            this.EmailPanel.TabIndex = 44;
            // 
            // PasswordPanel
            // 
            this.PasswordPanel.BackColor = System.Drawing.Color.White;
            this.PasswordPanel.Controls.Add(this.pictureBox2);
            this.PasswordPanel.Controls.Add(this.TextPassword);
            this.PasswordPanel.Controls.Add(this.hidePassword);
            this.PasswordPanel.Location = new System.Drawing.Point(97, 155);
            this.PasswordPanel.Name = "PasswordPanel";
            this.PasswordPanel.Size = new System.Drawing.Size(276, 32);
            this.PasswordPanel.TabIndex = 45;
            // 
            // ConfirmPasswordPanel
            // 
            this.ConfirmPasswordPanel.BackColor = System.Drawing.Color.White;
            this.ConfirmPasswordPanel.Controls.Add(this.pictureBox4);
            this.ConfirmPasswordPanel.Controls.Add(this.TextConfirmPassword);
            this.ConfirmPasswordPanel.Controls.Add(this.hideConfirmPassword);
            this.ConfirmPasswordPanel.Location = new System.Drawing.Point(98, 212);
            this.ConfirmPasswordPanel.Name = "ConfirmPasswordPanel";
            this.ConfirmPasswordPanel.Size = new System.Drawing.Size(276, 32);
            this.ConfirmPasswordPanel.TabIndex = 46;
            // 
            // CreateAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(464, 321);
            this.Controls.Add(this.ConfirmPasswordPanel);
            this.Controls.Add(this.PasswordPanel);
            this.Controls.Add(this.EmailPanel);
            this.Controls.Add(this.UserNamePanel);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.passwordcheck);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreateAccount";
            this.Text = "Camera Controller";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hidePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideConfirmPassword)).EndInit();
            this.UserNamePanel.ResumeLayout(false);
            this.UserNamePanel.PerformLayout();
            this.EmailPanel.ResumeLayout(false);
            this.EmailPanel.PerformLayout();
            this.PasswordPanel.ResumeLayout(false);
            this.PasswordPanel.PerformLayout();
            this.ConfirmPasswordPanel.ResumeLayout(false);
            this.ConfirmPasswordPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button registerButton;
        private System.Windows.Forms.Label passwordcheck;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.TextBox TextConfirmPassword;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.TextBox TextEmail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox TextPassword;
        private System.Windows.Forms.TextBox TextUsername;
        private System.Windows.Forms.PictureBox hidePassword;
        private System.Windows.Forms.PictureBox hideConfirmPassword;
        private System.Windows.Forms.Panel UserNamePanel;
        private System.Windows.Forms.Panel EmailPanel;
        private System.Windows.Forms.Panel PasswordPanel;
        private System.Windows.Forms.Panel ConfirmPasswordPanel;
    }
}

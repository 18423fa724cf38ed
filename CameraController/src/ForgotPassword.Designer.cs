namespace CameraController
{
    partial class ForgotPassword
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForgotPassword));
            this.emailAddress = new System.Windows.Forms.TextBox();
            this.email = new System.Windows.Forms.Label();
            this.forgotInfo = new System.Windows.Forms.Label();
            this.forgotTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sendEmail = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // emailAddress
            // 
            this.emailAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.emailAddress.Font = new System.Drawing.Font("Arial", 10.5F);
            this.emailAddress.Location = new System.Drawing.Point(27, 8);
            this.emailAddress.Name = "emailAddress";
            this.emailAddress.Size = new System.Drawing.Size(249, 17);
            this.emailAddress.TabIndex = 9;
            this.emailAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.emailAddress.TextChanged += new System.EventHandler(this.EmailAddress_TextChanged);
            this.emailAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Email_KeyUp);
            // 
            // email
            // 
            this.email.AutoSize = true;
            this.email.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.email.ForeColor = System.Drawing.Color.White;
            this.email.Location = new System.Drawing.Point(93, 166);
            this.email.Name = "email";
            this.email.Size = new System.Drawing.Size(105, 16);
            this.email.TabIndex = 8;
            this.email.Text = "Email Address";
            // 
            // forgotInfo
            // 
            this.forgotInfo.AutoSize = true;
            this.forgotInfo.Font = new System.Drawing.Font("Arial", 10.5F);
            this.forgotInfo.ForeColor = System.Drawing.Color.White;
            this.forgotInfo.Location = new System.Drawing.Point(92, 95);
            this.forgotInfo.Name = "forgotInfo";
            this.forgotInfo.Size = new System.Drawing.Size(261, 32);
            this.forgotInfo.TabIndex = 7;
            this.forgotInfo.Text = "Enter the email address associated with \r\nyour account to reset your password.";
            // 
            // forgotTitle
            // 
            this.forgotTitle.AutoSize = true;
            this.forgotTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.forgotTitle.ForeColor = System.Drawing.Color.White;
            this.forgotTitle.Location = new System.Drawing.Point(112, 35);
            this.forgotTitle.Name = "forgotTitle";
            this.forgotTitle.Size = new System.Drawing.Size(232, 29);
            this.forgotTitle.TabIndex = 6;
            this.forgotTitle.Text = "Forgot Password ?";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // sendEmail
            // 
            this.sendEmail.BackColor = System.Drawing.Color.Transparent;
            this.sendEmail.BackgroundImage = global::CameraController.Properties.Resources.btn_log_in_l_normal_2x;
            this.sendEmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sendEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sendEmail.Enabled = false;
            this.sendEmail.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.sendEmail.FlatAppearance.BorderSize = 0;
            this.sendEmail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.sendEmail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.sendEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sendEmail.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.sendEmail.ForeColor = System.Drawing.Color.Transparent;
            this.sendEmail.Location = new System.Drawing.Point(96, 232);
            this.sendEmail.Name = "sendEmail";
            this.sendEmail.Size = new System.Drawing.Size(276, 32);
            this.sendEmail.TabIndex = 10;
            this.sendEmail.Tag = "Send Reset Password";
            this.sendEmail.Text = "Send Reset Password";
            this.sendEmail.UseVisualStyleBackColor = false;
            this.sendEmail.EnabledChanged += new System.EventHandler(this.sendEmail_EnabledChanged);
            this.sendEmail.Click += new System.EventHandler(this.EmailSend_Click);
            this.sendEmail.Paint += new System.Windows.Forms.PaintEventHandler(this.sendEmail_Paint);
            this.sendEmail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sendEmail_MouseDown);
            this.sendEmail.MouseEnter += new System.EventHandler(this.sendEmail_MouseEnter);
            this.sendEmail.MouseLeave += new System.EventHandler(this.sendEmail_MouseLeave);
            this.sendEmail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sendEmail_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.emailAddress);
            this.panel1.Location = new System.Drawing.Point(96, 194);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(276, 32);
            this.panel1.TabIndex = 12;
            // 
            // ForgotPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(464, 321);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sendEmail);
            this.Controls.Add(this.email);
            this.Controls.Add(this.forgotInfo);
            this.Controls.Add(this.forgotTitle);
            this.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ForgotPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camera Controller";
            this.Load += new System.EventHandler(this.ForgotPassword_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button sendEmail;
        private System.Windows.Forms.TextBox emailAddress;
        private System.Windows.Forms.Label email;
        private System.Windows.Forms.Label forgotInfo;
        private System.Windows.Forms.Label forgotTitle;
        private System.Windows.Forms.Panel panel1;
    }
}

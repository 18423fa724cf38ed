namespace CameraController
{
    partial class Information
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
            this.Logo = new System.Windows.Forms.PictureBox();
            this.ProductNameLabel = new System.Windows.Forms.Label();
            this.Version = new System.Windows.Forms.Label();
            this.VersionOutput = new System.Windows.Forms.Label();
            this.CloseBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // Logo
            // 
            this.Logo.Location = new System.Drawing.Point(70, 20);
            this.Logo.Name = "Logo";
            this.Logo.Size = new System.Drawing.Size(220, 48);
            this.Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo.TabIndex = 0;
            this.Logo.TabStop = false;
            // 
            // ProductNameLabel
            // 
            this.ProductNameLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.ProductNameLabel.Location = new System.Drawing.Point(20, 80);
            this.ProductNameLabel.Name = "ProductNameLabel";
            this.ProductNameLabel.Size = new System.Drawing.Size(320, 26);
            this.ProductNameLabel.TabIndex = 1;
            this.ProductNameLabel.Text = "Camera Controller";
            this.ProductNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Version
            // 
            this.Version.Font = new System.Drawing.Font("Arial", 11.25F);
            this.Version.Location = new System.Drawing.Point(60, 114);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(100, 22);
            this.Version.TabIndex = 2;
            this.Version.Text = "Version:";
            this.Version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VersionOutput
            // 
            this.VersionOutput.Font = new System.Drawing.Font("Arial", 11.25F);
            this.VersionOutput.Location = new System.Drawing.Point(164, 114);
            this.VersionOutput.Name = "VersionOutput";
            this.VersionOutput.Size = new System.Drawing.Size(140, 22);
            this.VersionOutput.TabIndex = 3;
            this.VersionOutput.Text = "xx.xx.xx";
            this.VersionOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CloseBtn
            // 
            this.CloseBtn.BackgroundImage = global::CameraController.Properties.Resources.btn_a_n_property_word__status_normal;
            this.CloseBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseBtn.FlatAppearance.BorderSize = 0;
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseBtn.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.CloseBtn.ForeColor = System.Drawing.Color.White;
            this.CloseBtn.Location = new System.Drawing.Point(138, 152);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(84, 33);
            this.CloseBtn.TabIndex = 4;
            this.CloseBtn.Text = "OK";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // Information
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(360, 204);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.VersionOutput);
            this.Controls.Add(this.Version);
            this.Controls.Add(this.ProductNameLabel);
            this.Controls.Add(this.Logo);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Information";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox Logo;
        private System.Windows.Forms.Label ProductNameLabel;
        private System.Windows.Forms.Label Version;
        private System.Windows.Forms.Label VersionOutput;
        private System.Windows.Forms.Button CloseBtn;
    }
}

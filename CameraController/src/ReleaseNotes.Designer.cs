namespace CameraController
{
    partial class ReleaseNotes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReleaseNotes));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ExitBtn = new System.Windows.Forms.Button();
            this.Version = new System.Windows.Forms.Label();
            this.VersionOutput = new System.Windows.Forms.Label();
            this.DescriptionText = new System.Windows.Forms.TextBox();
            this.Hide_Size_NWSE_Point = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(105, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(275, 44);
            this.label1.TabIndex = 0;
            this.label1.Text = "Release Notes";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Location = new System.Drawing.Point(101, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(166, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Description of the updated :";
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackgroundImage = global::CameraController.Properties.Resources.btn_a_n_property_word__status_normal;
            this.ExitBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ExitBtn.FlatAppearance.BorderSize = 0;
            this.ExitBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitBtn.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExitBtn.ForeColor = System.Drawing.Color.White;
            this.ExitBtn.Location = new System.Drawing.Point(195, 288);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(84, 33);
            this.ExitBtn.TabIndex = 4;
            this.ExitBtn.Text = "Done";
            this.ExitBtn.UseVisualStyleBackColor = true;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            this.ExitBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitBtn_MouseDown);
            this.ExitBtn.MouseEnter += new System.EventHandler(this.ExitBtn_MouseEnter);
            this.ExitBtn.MouseLeave += new System.EventHandler(this.ExitBtn_MouseLeave);
            this.ExitBtn.MouseHover += new System.EventHandler(this.ExitBtn_MouseHover);
            this.ExitBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExitBtn_MouseMove);
            // 
            // Version
            // 
            this.Version.AutoSize = true;
            this.Version.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Version.Location = new System.Drawing.Point(151, 86);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(88, 22);
            this.Version.TabIndex = 5;
            this.Version.Text = "Version:";
            this.Version.Click += new System.EventHandler(this.Version_Click);
            // 
            // VersionOutput
            // 
            this.VersionOutput.AutoSize = true;
            this.VersionOutput.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionOutput.Location = new System.Drawing.Point(236, 86);
            this.VersionOutput.Name = "VersionOutput";
            this.VersionOutput.Size = new System.Drawing.Size(86, 22);
            this.VersionOutput.TabIndex = 6;
            this.VersionOutput.Text = "xx.xx.xx";
            // 
            // DescriptionText
            // 
            this.DescriptionText.Location = new System.Drawing.Point(104, 173);
            this.DescriptionText.Multiline = true;
            this.DescriptionText.Name = "DescriptionText";
            this.DescriptionText.ReadOnly = true;
            this.DescriptionText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DescriptionText.Size = new System.Drawing.Size(276, 94);
            this.DescriptionText.TabIndex = 7;
            // 
            // Hide_Size_NWSE_Point
            // 
            this.Hide_Size_NWSE_Point.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Hide_Size_NWSE_Point.Location = new System.Drawing.Point(0, 327);
            this.Hide_Size_NWSE_Point.Name = "Hide_Size_NWSE_Point";
            this.Hide_Size_NWSE_Point.Size = new System.Drawing.Size(480, 33);
            this.Hide_Size_NWSE_Point.TabIndex = 8;
            // 
            // ReleaseNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.Hide_Size_NWSE_Point);
            this.Controls.Add(this.DescriptionText);
            this.Controls.Add(this.VersionOutput);
            this.Controls.Add(this.Version);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ReleaseNotes";
            this.Text = "Camera Controller";
            this.Load += new System.EventHandler(this.ReleaseNotes_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button ExitBtn;
        private System.Windows.Forms.Label Version;
        private System.Windows.Forms.Label VersionOutput;
        private System.Windows.Forms.TextBox DescriptionText;
        private System.Windows.Forms.Panel Hide_Size_NWSE_Point;
    }
}

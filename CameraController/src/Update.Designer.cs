namespace CameraController
{
    partial class Update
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
            this.Title = new System.Windows.Forms.Label();
            this.CurrentVersion = new System.Windows.Forms.Label();
            this.CurrentVersionOutput = new System.Windows.Forms.Label();
            this.NewVersion = new System.Windows.Forms.Label();
            this.NewVersionOutput = new System.Windows.Forms.Label();
            this.ReleaseNotesBtn = new System.Windows.Forms.Button();
            this.UpdateBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.Title.Location = new System.Drawing.Point(24, 20);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(392, 26);
            this.Title.TabIndex = 0;
            this.Title.Text = "A new version is available.";
            // 
            // labels
            // 
            DesignerLayout.SetupLabel(this.CurrentVersion, "CurrentVersion", "Current version:", new System.Drawing.Point(24, 64));
            DesignerLayout.SetupLabel(this.CurrentVersionOutput, "CurrentVersionOutput", "xx.xx.xx", new System.Drawing.Point(180, 64));
            DesignerLayout.SetupLabel(this.NewVersion, "NewVersion", "New version:", new System.Drawing.Point(24, 96));
            DesignerLayout.SetupLabel(this.NewVersionOutput, "NewVersionOutput", "xx.xx.xx", new System.Drawing.Point(180, 96));
            // 
            // buttons
            // 
            DesignerLayout.SetupButton(this.ReleaseNotesBtn, "ReleaseNotesBtn", "Release Notes", global::CameraController.Properties.Resources.btn_a_n_property_word__status_normal, new System.Drawing.Point(15, 150), new System.Drawing.Size(140, 33), 5, System.Drawing.FontStyle.Bold);
            this.ReleaseNotesBtn.Click += new System.EventHandler(this.ReleaseNotesBtn_Click);
            DesignerLayout.SetupButton(this.UpdateBtn, "UpdateBtn", "Update", global::CameraController.Properties.Resources.btn_a_n_property_word__status_normal, new System.Drawing.Point(170, 150), new System.Drawing.Size(120, 33), 6, System.Drawing.FontStyle.Bold);
            this.UpdateBtn.Click += new System.EventHandler(this.UpdateBtn_Click);
            DesignerLayout.SetupButton(this.CancelBtn, "CancelBtn", "Cancel", global::CameraController.Properties.Resources.btn_a_n_property_word__status_normal, new System.Drawing.Point(305, 150), new System.Drawing.Size(120, 33), 7, System.Drawing.FontStyle.Bold);
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // Update
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(440, 204);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.UpdateBtn);
            this.Controls.Add(this.ReleaseNotesBtn);
            this.Controls.Add(this.NewVersionOutput);
            this.Controls.Add(this.NewVersion);
            this.Controls.Add(this.CurrentVersionOutput);
            this.Controls.Add(this.CurrentVersion);
            this.Controls.Add(this.Title);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camera Controller";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Label CurrentVersion;
        private System.Windows.Forms.Label CurrentVersionOutput;
        private System.Windows.Forms.Label NewVersion;
        private System.Windows.Forms.Label NewVersionOutput;
        private System.Windows.Forms.Button ReleaseNotesBtn;
        private System.Windows.Forms.Button UpdateBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}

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

        private void SetupButton(System.Windows.Forms.Button button, string name, string text, int x, int tabIndex)
        {
            button.BackgroundImage = global::CameraController.Properties.Resources.btn_a_n_property_word__status_normal;
            button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            button.ForeColor = System.Drawing.Color.White;
            button.Location = new System.Drawing.Point(x, 150);
            button.Name = name;
            button.Size = new System.Drawing.Size(120, 33);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
        }

        private void SetupLabel(System.Windows.Forms.Label label, string name, string text, int x, int y, int width, int tabIndex)
        {
            label.Font = new System.Drawing.Font("Arial", 11.25F);
            label.Location = new System.Drawing.Point(x, y);
            label.Name = name;
            label.Size = new System.Drawing.Size(width, 22);
            label.TabIndex = tabIndex;
            label.Text = text;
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
            SetupLabel(this.CurrentVersion, "CurrentVersion", "Current version:", 24, 64, 150, 1);
            SetupLabel(this.CurrentVersionOutput, "CurrentVersionOutput", "xx.xx.xx", 180, 64, 200, 2);
            SetupLabel(this.NewVersion, "NewVersion", "New version:", 24, 96, 150, 3);
            SetupLabel(this.NewVersionOutput, "NewVersionOutput", "xx.xx.xx", 180, 96, 200, 4);
            // 
            // buttons
            // 
            SetupButton(this.ReleaseNotesBtn, "ReleaseNotesBtn", "Release Notes", 24, 5);
            this.ReleaseNotesBtn.Click += new System.EventHandler(this.ReleaseNotesBtn_Click);
            SetupButton(this.UpdateBtn, "UpdateBtn", "Update", 160, 6);
            this.UpdateBtn.Click += new System.EventHandler(this.UpdateBtn_Click);
            SetupButton(this.CancelBtn, "CancelBtn", "Cancel", 296, 7);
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

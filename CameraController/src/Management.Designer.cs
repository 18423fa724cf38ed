namespace CameraController
{
    partial class Management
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
            this.deviceButton = new System.Windows.Forms.Button();
            this.groupButton = new System.Windows.Forms.Button();
            this.userButton = new System.Windows.Forms.Button();
            this.tabPanel = new System.Windows.Forms.Panel();
            this.information = new System.Windows.Forms.PictureBox();
            this.Logout = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.information)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logout)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceButton
            // 
            this.deviceButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deviceButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.deviceButton.FlatAppearance.BorderSize = 0;
            this.deviceButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deviceButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceButton.ForeColor = System.Drawing.Color.White;
            this.deviceButton.Location = new System.Drawing.Point(24, 10);
            this.deviceButton.Name = "deviceButton";
            this.deviceButton.Size = new System.Drawing.Size(80, 33);
            this.deviceButton.TabIndex = 0;
            this.deviceButton.Text = "Device";
            this.deviceButton.UseVisualStyleBackColor = true;
            this.deviceButton.Click += new System.EventHandler(this.deviceButton_Click);
            // 
            // groupButton
            // 
            this.groupButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.groupButton.FlatAppearance.BorderSize = 0;
            this.groupButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupButton.ForeColor = System.Drawing.Color.White;
            this.groupButton.Location = new System.Drawing.Point(127, 10);
            this.groupButton.Name = "groupButton";
            this.groupButton.Size = new System.Drawing.Size(80, 33);
            this.groupButton.TabIndex = 1;
            this.groupButton.Text = "Group";
            this.groupButton.UseVisualStyleBackColor = true;
            this.groupButton.Click += new System.EventHandler(this.groupButton_Click);
            // 
            // userButton
            // 
            this.userButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.userButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.userButton.FlatAppearance.BorderSize = 0;
            this.userButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.userButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userButton.ForeColor = System.Drawing.Color.White;
            this.userButton.Location = new System.Drawing.Point(230, 10);
            this.userButton.Name = "userButton";
            this.userButton.Size = new System.Drawing.Size(80, 33);
            this.userButton.TabIndex = 2;
            this.userButton.Text = "User";
            this.userButton.UseVisualStyleBackColor = true;
            this.userButton.Click += new System.EventHandler(this.userButton_Click);
            // 
            // tabPanel
            // 
            this.tabPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPanel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabPanel.Location = new System.Drawing.Point(24, 48);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.Size = new System.Drawing.Size(976, 615);
            this.tabPanel.TabIndex = 3;
            // 
            // information
            // 
            this.information.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.information.Cursor = System.Windows.Forms.Cursors.Hand;
            this.information.Image = global::CameraController.Properties.Resources.icon_page_information;
            this.information.Location = new System.Drawing.Point(920, 12);
            this.information.Name = "information";
            this.information.Size = new System.Drawing.Size(24, 24);
            this.information.TabIndex = 4;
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
            this.Logout.TabIndex = 5;
            this.Logout.TabStop = false;
            this.Logout.Click += new System.EventHandler(this.Logout_Click);
            this.Logout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Logout_MouseDown);
            this.Logout.MouseEnter += new System.EventHandler(this.Logout_MouseEnter);
            this.Logout.MouseLeave += new System.EventHandler(this.Logout_MouseLeave);
            this.Logout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Logout_MouseUp);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(104, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "|";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(207, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 33);
            this.label2.TabIndex = 6;
            this.label2.Text = "|";
            // 
            // Management
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.ClientSize = new System.Drawing.Size(1024, 664);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.information);
            this.Controls.Add(this.Logout);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.deviceButton);
            this.Controls.Add(this.userButton);
            this.Controls.Add(this.groupButton);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Management";
            this.Padding = new System.Windows.Forms.Padding(24, 0, 24, 0);
            this.Text = "Management";
            ((System.ComponentModel.ISupportInitialize)(this.information)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logout)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button deviceButton;
        private System.Windows.Forms.Button groupButton;
        private System.Windows.Forms.Button userButton;
        private System.Windows.Forms.Panel tabPanel;
        private System.Windows.Forms.PictureBox information;
        private System.Windows.Forms.PictureBox Logout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}

namespace CameraController
{
    partial class Group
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
            this.groupsLabel = new System.Windows.Forms.Label();
            this.groupList = new System.Windows.Forms.ListBox();
            this.groupNameLabel = new System.Windows.Forms.Label();
            this.groupName = new System.Windows.Forms.TextBox();
            this.createButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.devicesLabel = new System.Windows.Forms.Label();
            this.deviceList = new System.Windows.Forms.CheckedListBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // groups
            // 
            DesignerLayout.SetupLabel(this.groupsLabel, "groupsLabel", "Groups", new System.Drawing.Point(0, 16));
            this.groupsLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.groupList.BackColor = System.Drawing.Color.White;
            this.groupList.Font = new System.Drawing.Font("Arial", 11.25F);
            this.groupList.FormattingEnabled = true;
            this.groupList.IntegralHeight = false;
            this.groupList.Location = new System.Drawing.Point(0, 44);
            this.groupList.Name = "groupList";
            this.groupList.Size = new System.Drawing.Size(300, 400);
            this.groupList.TabIndex = 0;
            this.groupList.SelectedIndexChanged += new System.EventHandler(this.groupList_SelectedIndexChanged);
            DesignerLayout.SetupLabel(this.groupNameLabel, "groupNameLabel", "New group", new System.Drawing.Point(0, 456));
            this.groupName.Font = new System.Drawing.Font("Arial", 11.25F);
            this.groupName.Location = new System.Drawing.Point(0, 482);
            this.groupName.Name = "groupName";
            this.groupName.Size = new System.Drawing.Size(170, 25);
            this.groupName.TabIndex = 1;
            DesignerLayout.SetupButton(this.createButton, "createButton", "Create", global::CameraController.Properties.Resources.btn_group_n_Property_add__status_normal, new System.Drawing.Point(180, 478), new System.Drawing.Size(120, 33), 2);
            this.createButton.Image = global::CameraController.Properties.Resources.icon_group_create_n_Property_1_normal;
            this.createButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.createButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            DesignerLayout.SetupButton(this.deleteButton, "deleteButton", "Delete", global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal, new System.Drawing.Point(0, 526), new System.Drawing.Size(120, 33), 3);
            this.deleteButton.Image = global::CameraController.Properties.Resources.icon_group_remove;
            this.deleteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // devices
            // 
            DesignerLayout.SetupLabel(this.devicesLabel, "devicesLabel", "Cameras in the group", new System.Drawing.Point(340, 16));
            this.deviceList.BackColor = System.Drawing.Color.White;
            this.deviceList.CheckOnClick = true;
            this.deviceList.Font = new System.Drawing.Font("Arial", 11.25F);
            this.deviceList.FormattingEnabled = true;
            this.deviceList.IntegralHeight = false;
            this.deviceList.Location = new System.Drawing.Point(340, 44);
            this.deviceList.Name = "deviceList";
            this.deviceList.Size = new System.Drawing.Size(400, 400);
            this.deviceList.TabIndex = 4;
            DesignerLayout.SetupButton(this.saveButton, "saveButton", "Save", global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal, new System.Drawing.Point(340, 478), new System.Drawing.Size(120, 33), 5);
            this.saveButton.Image = global::CameraController.Properties.Resources.icon_group_add;
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // message
            // 
            DesignerLayout.SetupLabel(this.message, "message", "", new System.Drawing.Point(0, 580));
            this.message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            // 
            // Group
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(976, 615);
            this.Controls.Add(this.message);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.deviceList);
            this.Controls.Add(this.devicesLabel);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.groupName);
            this.Controls.Add(this.groupNameLabel);
            this.Controls.Add(this.groupList);
            this.Controls.Add(this.groupsLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Group";
            this.Text = "Group";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label groupsLabel;
        private System.Windows.Forms.ListBox groupList;
        private System.Windows.Forms.Label groupNameLabel;
        private System.Windows.Forms.TextBox groupName;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Label devicesLabel;
        private System.Windows.Forms.CheckedListBox deviceList;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Label message;
    }
}

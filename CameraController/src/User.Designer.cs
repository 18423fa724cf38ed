namespace CameraController
{
    partial class User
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

        private void SetupTextBox(System.Windows.Forms.TextBox textBox, string name, int x, int y, int tabIndex)
        {
            textBox.Font = new System.Drawing.Font("Arial", 11.25F);
            textBox.Location = new System.Drawing.Point(x, y);
            textBox.Name = name;
            textBox.Size = new System.Drawing.Size(220, 25);
            textBox.TabIndex = tabIndex;
        }

        private void SetupCheckedList(System.Windows.Forms.CheckedListBox list, string name, int x, int tabIndex)
        {
            list.BackColor = System.Drawing.Color.White;
            list.CheckOnClick = true;
            list.Font = new System.Drawing.Font("Arial", 11.25F);
            list.IntegralHeight = false;
            list.Location = new System.Drawing.Point(x, 44);
            list.Name = name;
            list.Size = new System.Drawing.Size(190, 260);
            list.TabIndex = tabIndex;
        }

        private void InitializeComponent()
        {
            this.accountsLabel = new System.Windows.Forms.Label();
            this.accountList = new System.Windows.Forms.ListBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailOutput = new System.Windows.Forms.Label();
            this.adminCheck = new System.Windows.Forms.CheckBox();
            this.newPasswordLabel = new System.Windows.Forms.Label();
            this.newPassword = new System.Windows.Forms.TextBox();
            this.saveAccountButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.newAccountLabel = new System.Windows.Forms.Label();
            this.userName = new System.Windows.Forms.TextBox();
            this.email = new System.Windows.Forms.TextBox();
            this.password = new System.Windows.Forms.TextBox();
            this.newAdminCheck = new System.Windows.Forms.CheckBox();
            this.addButton = new System.Windows.Forms.Button();
            this.groupViewLabel = new System.Windows.Forms.Label();
            this.groupViewList = new System.Windows.Forms.CheckedListBox();
            this.deviceViewLabel = new System.Windows.Forms.Label();
            this.deviceViewList = new System.Windows.Forms.CheckedListBox();
            this.saveViewButton = new System.Windows.Forms.Button();
            this.message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // accounts
            // 
            DesignerLayout.SetupLabel(this.accountsLabel, "accountsLabel", "Accounts", new System.Drawing.Point(0, 16));
            this.accountList.BackColor = System.Drawing.Color.White;
            this.accountList.Font = new System.Drawing.Font("Arial", 11.25F);
            this.accountList.IntegralHeight = false;
            this.accountList.Location = new System.Drawing.Point(0, 44);
            this.accountList.Name = "accountList";
            this.accountList.Size = new System.Drawing.Size(220, 260);
            this.accountList.TabIndex = 0;
            this.accountList.SelectedIndexChanged += new System.EventHandler(this.accountList_SelectedIndexChanged);
            // 
            // chosen account
            // 
            DesignerLayout.SetupLabel(this.emailLabel, "emailLabel", "E-mail:", new System.Drawing.Point(240, 44));
            DesignerLayout.SetupLabel(this.emailOutput, "emailOutput", "", new System.Drawing.Point(300, 44));
            this.adminCheck.AutoSize = true;
            this.adminCheck.Font = new System.Drawing.Font("Arial", 11.25F);
            this.adminCheck.ForeColor = System.Drawing.Color.White;
            this.adminCheck.Location = new System.Drawing.Point(240, 76);
            this.adminCheck.Name = "adminCheck";
            this.adminCheck.TabIndex = 1;
            this.adminCheck.Text = "Administrator";
            DesignerLayout.SetupLabel(this.newPasswordLabel, "newPasswordLabel", "New password", new System.Drawing.Point(240, 112));
            SetupTextBox(this.newPassword, "newPassword", 240, 136, 2);
            this.newPassword.PasswordChar = '*';
            DesignerLayout.SetupButton(this.saveAccountButton, "saveAccountButton", "Save", global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal, new System.Drawing.Point(240, 176), new System.Drawing.Size(120, 33), 3);
            this.saveAccountButton.Click += new System.EventHandler(this.saveAccountButton_Click);
            DesignerLayout.SetupButton(this.deleteButton, "deleteButton", "Delete", global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal, new System.Drawing.Point(240, 220), new System.Drawing.Size(120, 33), 4);
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // new account
            // 
            DesignerLayout.SetupLabel(this.newAccountLabel, "newAccountLabel", "New account: user name, e-mail, password", new System.Drawing.Point(0, 330));
            SetupTextBox(this.userName, "userName", 0, 356, 5);
            SetupTextBox(this.email, "email", 0, 390, 6);
            SetupTextBox(this.password, "password", 0, 424, 7);
            this.password.PasswordChar = '*';
            this.newAdminCheck.AutoSize = true;
            this.newAdminCheck.Font = new System.Drawing.Font("Arial", 11.25F);
            this.newAdminCheck.ForeColor = System.Drawing.Color.White;
            this.newAdminCheck.Location = new System.Drawing.Point(0, 460);
            this.newAdminCheck.Name = "newAdminCheck";
            this.newAdminCheck.TabIndex = 8;
            this.newAdminCheck.Text = "Administrator";
            DesignerLayout.SetupButton(this.addButton, "addButton", "Add", global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal, new System.Drawing.Point(0, 492), new System.Drawing.Size(120, 33), 9);
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // what a non-admin account sees
            // 
            DesignerLayout.SetupLabel(this.groupViewLabel, "groupViewLabel", "Groups it sees", new System.Drawing.Point(500, 16));
            SetupCheckedList(this.groupViewList, "groupViewList", 500, 10);
            DesignerLayout.SetupLabel(this.deviceViewLabel, "deviceViewLabel", "Cameras it sees", new System.Drawing.Point(710, 16));
            SetupCheckedList(this.deviceViewList, "deviceViewList", 710, 11);
            DesignerLayout.SetupButton(this.saveViewButton, "saveViewButton", "Save", global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal, new System.Drawing.Point(500, 316), new System.Drawing.Size(120, 33), 12);
            this.saveViewButton.Click += new System.EventHandler(this.saveViewButton_Click);
            // 
            // message
            // 
            DesignerLayout.SetupLabel(this.message, "message", "", new System.Drawing.Point(0, 560));
            this.message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            // 
            // User
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(976, 615);
            this.Controls.Add(this.message);
            this.Controls.Add(this.saveViewButton);
            this.Controls.Add(this.deviceViewList);
            this.Controls.Add(this.deviceViewLabel);
            this.Controls.Add(this.groupViewList);
            this.Controls.Add(this.groupViewLabel);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.newAdminCheck);
            this.Controls.Add(this.password);
            this.Controls.Add(this.email);
            this.Controls.Add(this.userName);
            this.Controls.Add(this.newAccountLabel);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.saveAccountButton);
            this.Controls.Add(this.newPassword);
            this.Controls.Add(this.newPasswordLabel);
            this.Controls.Add(this.adminCheck);
            this.Controls.Add(this.emailOutput);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.accountList);
            this.Controls.Add(this.accountsLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "User";
            this.Text = "User";
            this.VisibleChanged += new System.EventHandler(this.User_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label accountsLabel;
        private System.Windows.Forms.ListBox accountList;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.Label emailOutput;
        private System.Windows.Forms.CheckBox adminCheck;
        private System.Windows.Forms.Label newPasswordLabel;
        private System.Windows.Forms.TextBox newPassword;
        private System.Windows.Forms.Button saveAccountButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Label newAccountLabel;
        private System.Windows.Forms.TextBox userName;
        private System.Windows.Forms.TextBox email;
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.CheckBox newAdminCheck;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Label groupViewLabel;
        private System.Windows.Forms.CheckedListBox groupViewList;
        private System.Windows.Forms.Label deviceViewLabel;
        private System.Windows.Forms.CheckedListBox deviceViewList;
        private System.Windows.Forms.Button saveViewButton;
        private System.Windows.Forms.Label message;
    }
}

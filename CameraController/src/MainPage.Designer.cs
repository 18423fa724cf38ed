namespace CameraController
{
    partial class MainPage
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器來修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraController.MainPage));
            this.Logo = new System.Windows.Forms.PictureBox();
            this.childPanel = new System.Windows.Forms.Panel();
            this.buttonCamera = new System.Windows.Forms.Button();
            this.buttonManage = new System.Windows.Forms.Button();
            this.buttonSetting = new System.Windows.Forms.Button();
            this.CheckUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.loadingGif = new System.Windows.Forms.PictureBox();
            this.CheckUploadUserExperienceTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingGif)).BeginInit();
            this.SuspendLayout();
            // 
            // Logo
            // 
            this.Logo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.Logo.Image = global::CameraController.Properties.Resources.logopage;
            this.Logo.Location = new System.Drawing.Point(48, 14);
            this.Logo.Margin = new System.Windows.Forms.Padding(4);
            this.Logo.Name = "Logo";
            this.Logo.Size = new System.Drawing.Size(208, 40);
            this.Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Logo.TabIndex = 0;
            this.Logo.TabStop = false;
            // 
            // childPanel
            // 
            this.childPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.childPanel.Location = new System.Drawing.Point(0, 64);
            this.childPanel.Name = "childPanel";
            this.childPanel.Size = new System.Drawing.Size(1008, 665);
            this.childPanel.TabIndex = 6;
            // 
            // buttonCamera
            // 
            this.buttonCamera.BackgroundImage = global::CameraController.Properties.Resources.menu_n_property_camera__status_normal;
            this.buttonCamera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCamera.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.buttonCamera.FlatAppearance.BorderSize = 0;
            this.buttonCamera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCamera.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCamera.ForeColor = System.Drawing.Color.White;
            this.buttonCamera.Image = global::CameraController.Properties.Resources.icon_menu_camera;
            this.buttonCamera.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCamera.Location = new System.Drawing.Point(264, 0);
            this.buttonCamera.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCamera.Name = "buttonCamera";
            this.buttonCamera.Size = new System.Drawing.Size(234, 64);
            this.buttonCamera.TabIndex = 3;
            this.buttonCamera.Tag = "Camera";
            this.buttonCamera.Text = "Camera";
            this.buttonCamera.UseVisualStyleBackColor = true;
            this.buttonCamera.Click += new System.EventHandler(this.buttonCamera_Click);
            this.buttonCamera.MouseEnter += new System.EventHandler(this.MenuBtn_MouseEnter);
            this.buttonCamera.MouseLeave += new System.EventHandler(this.MenuBtn_MouseLeave);
            // 
            // buttonManage
            // 
            this.buttonManage.BackgroundImage = global::CameraController.Properties.Resources.menu_n_property_camera__status_normal;
            this.buttonManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonManage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.buttonManage.FlatAppearance.BorderSize = 0;
            this.buttonManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonManage.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonManage.ForeColor = System.Drawing.Color.White;
            this.buttonManage.Image = global::CameraController.Properties.Resources.icon_menu_anagement;
            this.buttonManage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonManage.Location = new System.Drawing.Point(498, 0);
            this.buttonManage.Margin = new System.Windows.Forms.Padding(4);
            this.buttonManage.Name = "buttonManage";
            this.buttonManage.Size = new System.Drawing.Size(234, 64);
            this.buttonManage.TabIndex = 2;
            this.buttonManage.Tag = "Management";
            this.buttonManage.Text = "Management";
            this.buttonManage.UseVisualStyleBackColor = true;
            this.buttonManage.EnabledChanged += new System.EventHandler(this.buttonManage_EnabledChanged);
            this.buttonManage.Click += new System.EventHandler(this.buttonManage_Click);
            this.buttonManage.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonManage_Paint);
            this.buttonManage.MouseEnter += new System.EventHandler(this.MenuBtn_MouseEnter);
            this.buttonManage.MouseLeave += new System.EventHandler(this.MenuBtn_MouseLeave);
            // 
            // buttonSetting
            // 
            this.buttonSetting.BackgroundImage = global::CameraController.Properties.Resources.menu_n_property_camera__status_normal;
            this.buttonSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSetting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.buttonSetting.FlatAppearance.BorderSize = 0;
            this.buttonSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetting.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSetting.ForeColor = System.Drawing.Color.White;
            this.buttonSetting.Image = global::CameraController.Properties.Resources.icon_menu_setting;
            this.buttonSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSetting.Location = new System.Drawing.Point(732, 0);
            this.buttonSetting.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.Size = new System.Drawing.Size(234, 64);
            this.buttonSetting.TabIndex = 4;
            this.buttonSetting.Tag = "Settings";
            this.buttonSetting.Text = "Settings";
            this.buttonSetting.UseVisualStyleBackColor = true;
            this.buttonSetting.Click += new System.EventHandler(this.buttonSetting_Click);
            this.buttonSetting.MouseEnter += new System.EventHandler(this.MenuBtn_MouseEnter);
            this.buttonSetting.MouseLeave += new System.EventHandler(this.MenuBtn_MouseLeave);
            // 
            // CheckUpdateTimer
            // 
            this.CheckUpdateTimer.Interval = 5000;
            this.CheckUpdateTimer.Tick += new System.EventHandler(this.CheckUpdateTimer_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.panel1.Controls.Add(this.loadingGif);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 64);
            this.panel1.TabIndex = 7;
            // 
            // loadingGif
            // 
            this.loadingGif.Image = global::CameraController.Properties.Resources.downloading_unscreen;
            this.loadingGif.Location = new System.Drawing.Point(970, 0);
            this.loadingGif.Name = "loadingGif";
            this.loadingGif.Size = new System.Drawing.Size(35, 64);
            this.loadingGif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.loadingGif.TabIndex = 8;
            this.loadingGif.TabStop = false;
            this.loadingGif.Visible = false;
            // 
            // CheckUploadUserExperienceTimer
            // 
            this.CheckUploadUserExperienceTimer.Interval = 1000;
            // 
            // MainPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.childPanel);
            this.Controls.Add(this.buttonSetting);
            this.Controls.Add(this.buttonManage);
            this.Controls.Add(this.buttonCamera);
            this.Controls.Add(this.Logo);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "MainPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camera Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainPage_FormClosing);
            this.Load += new System.EventHandler(this.MainPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loadingGif)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox Logo;
        private System.Windows.Forms.Button buttonCamera;
        private System.Windows.Forms.Button buttonManage;
        private System.Windows.Forms.Button buttonSetting;
        private System.Windows.Forms.Panel childPanel;
        public System.Windows.Forms.Timer CheckUpdateTimer;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.PictureBox loadingGif;
        private System.Windows.Forms.Timer CheckUploadUserExperienceTimer;
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace CameraController
{
    partial class Device
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private List<DeviceList> deviceList_NDI;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// 設計工具支援所需的方法 - 不要使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.DataGrid_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.selectAll = new System.Windows.Forms.CheckBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SearchDeviceButton = new System.Windows.Forms.Button();
            this.SearchDeviceText = new System.Windows.Forms.TextBox();
            this.standbyButton = new System.Windows.Forms.Button();
            this.RebootButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.powerButton = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.searchButton = new System.Windows.Forms.Button();
            this.labelProgress = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Button();
            this.loading = new System.Windows.Forms.PictureBox();
            this.editButton = new System.Windows.Forms.Button();
            this.stopProgress = new System.Windows.Forms.PictureBox();
            this.deleteButton = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(30, 81, 129);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(30, 81, 129);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 41;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataGrid_Select});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.dataGridView1.Location = new System.Drawing.Point(0, 71);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 46;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1063, 471);
            this.dataGridView1.TabIndex = 12;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseMove);
            this.dataGridView1.Sorted += new System.EventHandler(this.dataGridView1_Sorted);
            // 
            // DataGrid_Select
            // 
            this.DataGrid_Select.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.DataGrid_Select.FalseValue = "false";
            this.DataGrid_Select.HeaderText = "";
            this.DataGrid_Select.MinimumWidth = 20;
            this.DataGrid_Select.Name = "DataGrid_Select";
            this.DataGrid_Select.ReadOnly = true;
            this.DataGrid_Select.ToolTipText = "Select device";
            this.DataGrid_Select.TrueValue = "true";
            this.DataGrid_Select.Width = 20;
            // 
            // selectAll
            // 
            this.selectAll.AutoSize = true;
            this.selectAll.Location = new System.Drawing.Point(137, 258);
            this.selectAll.Name = "selectAll";
            this.selectAll.Size = new System.Drawing.Size(15, 14);
            this.selectAll.TabIndex = 14;
            this.selectAll.UseVisualStyleBackColor = true;
            this.selectAll.CheckedChanged += new System.EventHandler(this.selectAll_CheckedChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1063, 71);
            this.panel2.TabIndex = 17;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Controls.Add(this.standbyButton);
            this.panel4.Controls.Add(this.RebootButton);
            this.panel4.Controls.Add(this.resetButton);
            this.panel4.Controls.Add(this.powerButton);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(416, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(647, 71);
            this.panel4.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.SearchDeviceButton);
            this.panel1.Controls.Add(this.SearchDeviceText);
            this.panel1.Location = new System.Drawing.Point(111, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(176, 32);
            this.panel1.TabIndex = 34;
            // 
            // SearchDeviceButton
            // 
            this.SearchDeviceButton.AutoSize = true;
            this.SearchDeviceButton.BackColor = System.Drawing.SystemColors.Window;
            this.SearchDeviceButton.BackgroundImage = global::CameraController.Properties.Resources.icon_menu_discovery_2x;
            this.SearchDeviceButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SearchDeviceButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.SearchDeviceButton.Enabled = false;
            this.SearchDeviceButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.SearchDeviceButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SearchDeviceButton.Location = new System.Drawing.Point(0, 0);
            this.SearchDeviceButton.Name = "SearchDeviceButton";
            this.SearchDeviceButton.Size = new System.Drawing.Size(32, 32);
            this.SearchDeviceButton.TabIndex = 15;
            this.SearchDeviceButton.UseVisualStyleBackColor = false;
            this.SearchDeviceButton.Click += new System.EventHandler(this.SearchDeviceButton_Click);
            // 
            // SearchDeviceText
            // 
            this.SearchDeviceText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SearchDeviceText.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.SearchDeviceText.Font = new System.Drawing.Font("Arial", 10.5F);
            this.SearchDeviceText.ForeColor = System.Drawing.Color.Gray;
            this.SearchDeviceText.Location = new System.Drawing.Point(41, 8);
            this.SearchDeviceText.Name = "SearchDeviceText";
            this.SearchDeviceText.Size = new System.Drawing.Size(156, 17);
            this.SearchDeviceText.TabIndex = 4;
            this.SearchDeviceText.Text = "Keyword Search";
            this.SearchDeviceText.Enter += new System.EventHandler(this.SearchDeviceText_Enter);
            this.SearchDeviceText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchDeviceText_KeyUp);
            this.SearchDeviceText.Leave += new System.EventHandler(this.SearchDeviceText_Leave);
            // 
            // standbyButton
            // 
            this.standbyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.standbyButton.BackgroundImage = global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            this.standbyButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.standbyButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.standbyButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.standbyButton.FlatAppearance.BorderSize = 0;
            this.standbyButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.standbyButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.standbyButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.standbyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.standbyButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.standbyButton.ForeColor = System.Drawing.Color.White;
            this.standbyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.standbyButton.Location = new System.Drawing.Point(383, 23);
            this.standbyButton.Name = "standbyButton";
            this.standbyButton.Size = new System.Drawing.Size(80, 32);
            this.standbyButton.TabIndex = 31;
            this.standbyButton.Tag = "Standby";
            this.standbyButton.Text = "Standby";
            this.standbyButton.UseVisualStyleBackColor = true;
            this.standbyButton.EnabledChanged += new System.EventHandler(this.OtherBtn_EnabledChanged);
            this.standbyButton.Click += new System.EventHandler(this.standbyButton_Click);
            this.standbyButton.Paint += new System.Windows.Forms.PaintEventHandler(this.OtherBtn_Paint);
            this.standbyButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseDown);
            this.standbyButton.MouseEnter += new System.EventHandler(this.OtherBtn_MouseEnter);
            this.standbyButton.MouseLeave += new System.EventHandler(this.OtherBtn_MouseLeave);
            this.standbyButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseUp);
            // 
            // RebootButton
            // 
            this.RebootButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RebootButton.BackgroundImage = global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            this.RebootButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RebootButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RebootButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.RebootButton.FlatAppearance.BorderSize = 0;
            this.RebootButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.RebootButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.RebootButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.RebootButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RebootButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RebootButton.ForeColor = System.Drawing.Color.White;
            this.RebootButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RebootButton.Location = new System.Drawing.Point(471, 23);
            this.RebootButton.Name = "RebootButton";
            this.RebootButton.Size = new System.Drawing.Size(80, 32);
            this.RebootButton.TabIndex = 32;
            this.RebootButton.Tag = "Reboot";
            this.RebootButton.Text = "Reboot";
            this.RebootButton.UseVisualStyleBackColor = true;
            this.RebootButton.EnabledChanged += new System.EventHandler(this.OtherBtn_EnabledChanged);
            this.RebootButton.Click += new System.EventHandler(this.RebootButton_Click);
            this.RebootButton.Paint += new System.Windows.Forms.PaintEventHandler(this.OtherBtn_Paint);
            this.RebootButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseDown);
            this.RebootButton.MouseEnter += new System.EventHandler(this.OtherBtn_MouseEnter);
            this.RebootButton.MouseLeave += new System.EventHandler(this.OtherBtn_MouseLeave);
            this.RebootButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseUp);
            // 
            // resetButton
            // 
            this.resetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resetButton.BackgroundImage = global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            this.resetButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.resetButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.resetButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.resetButton.FlatAppearance.BorderSize = 0;
            this.resetButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.resetButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.resetButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resetButton.ForeColor = System.Drawing.Color.White;
            this.resetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resetButton.Location = new System.Drawing.Point(559, 23);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(80, 32);
            this.resetButton.TabIndex = 33;
            this.resetButton.Tag = "Reset";
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.EnabledChanged += new System.EventHandler(this.OtherBtn_EnabledChanged);
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            this.resetButton.Paint += new System.Windows.Forms.PaintEventHandler(this.OtherBtn_Paint);
            this.resetButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseDown);
            this.resetButton.MouseEnter += new System.EventHandler(this.OtherBtn_MouseEnter);
            this.resetButton.MouseLeave += new System.EventHandler(this.OtherBtn_MouseLeave);
            this.resetButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OtherBtn_MouseUp);
            // 
            // powerButton
            // 
            this.powerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.powerButton.BackgroundImage = global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            this.powerButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.powerButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.powerButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.powerButton.FlatAppearance.BorderSize = 0;
            this.powerButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.powerButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.powerButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.powerButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.powerButton.Image = global::CameraController.Properties.Resources.icon_device_power_n;
            this.powerButton.Location = new System.Drawing.Point(295, 23);
            this.powerButton.Name = "powerButton";
            this.powerButton.Size = new System.Drawing.Size(80, 32);
            this.powerButton.TabIndex = 30;
            this.powerButton.UseVisualStyleBackColor = true;
            this.powerButton.EnabledChanged += new System.EventHandler(this.powerButton_EnabledChanged);
            this.powerButton.Click += new System.EventHandler(this.powerButton_Click);
            this.powerButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.powerButton_MouseDown);
            this.powerButton.MouseEnter += new System.EventHandler(this.powerButton_MouseEnter);
            this.powerButton.MouseLeave += new System.EventHandler(this.powerButton_MouseLeave);
            this.powerButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.powerButton_MouseUp);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.searchButton);
            this.panel3.Controls.Add(this.labelProgress);
            this.panel3.Controls.Add(this.addButton);
            this.panel3.Controls.Add(this.loading);
            this.panel3.Controls.Add(this.editButton);
            this.panel3.Controls.Add(this.stopProgress);
            this.panel3.Controls.Add(this.deleteButton);
            this.panel3.Controls.Add(this.progressBar1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(24, 6, 0, 0);
            this.panel3.Size = new System.Drawing.Size(416, 71);
            this.panel3.TabIndex = 30;
            // 
            // searchButton
            // 
            this.searchButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.searchButton.BackgroundImage = global::CameraController.Properties.Resources.btn_a_n_property_word__status_normal;
            this.searchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.searchButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.searchButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.searchButton.FlatAppearance.BorderSize = 0;
            this.searchButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.searchButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.searchButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchButton.Image = global::CameraController.Properties.Resources.icon_menu_discovery;
            this.searchButton.Location = new System.Drawing.Point(0, 23);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(80, 32);
            this.searchButton.TabIndex = 17;
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            this.searchButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.searchButton_MouseDown);
            this.searchButton.MouseEnter += new System.EventHandler(this.searchButton_MouseEnter);
            this.searchButton.MouseLeave += new System.EventHandler(this.searchButton_MouseLeave);
            this.searchButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.searchButton_MouseUp);
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelProgress.ForeColor = System.Drawing.Color.White;
            this.labelProgress.Location = new System.Drawing.Point(360, 5);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelProgress.Size = new System.Drawing.Size(20, 12);
            this.labelProgress.TabIndex = 28;
            this.labelProgress.Text = "0%";
            // 
            // addButton
            // 
            this.addButton.BackgroundImage = global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            this.addButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.addButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.addButton.FlatAppearance.BorderSize = 0;
            this.addButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.addButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.addButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addButton.ForeColor = System.Drawing.Color.White;
            this.addButton.Image = global::CameraController.Properties.Resources.icon_device_add_n;
            this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addButton.Location = new System.Drawing.Point(88, 23);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(80, 32);
            this.addButton.TabIndex = 18;
            this.addButton.Tag = "Add";
            this.addButton.Text = "Add";
            this.addButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            this.addButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureAndWordBtn_MouseDown);
            this.addButton.MouseEnter += new System.EventHandler(this.PictureAndWordBtn_MouseEnter);
            this.addButton.MouseLeave += new System.EventHandler(this.PictureAndWordBtn_MouseLeave);
            this.addButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureAndWordBtn_MouseUp);
            // 
            // loading
            // 
            this.loading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.loading.Image = global::CameraController.Properties.Resources.progress_line_64;
            this.loading.Location = new System.Drawing.Point(391, 2);
            this.loading.Name = "loading";
            this.loading.Size = new System.Drawing.Size(24, 24);
            this.loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.loading.TabIndex = 27;
            this.loading.TabStop = false;
            // 
            // editButton
            // 
            this.editButton.BackgroundImage = global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            this.editButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.editButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.editButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.editButton.FlatAppearance.BorderSize = 0;
            this.editButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.editButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.editButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editButton.ForeColor = System.Drawing.Color.White;
            this.editButton.Image = global::CameraController.Properties.Resources.icon_device_edit_n;
            this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.editButton.Location = new System.Drawing.Point(176, 23);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(80, 32);
            this.editButton.TabIndex = 19;
            this.editButton.Tag = "Edit";
            this.editButton.Text = "Edit";
            this.editButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.EnabledChanged += new System.EventHandler(this.editButton_EnabledChanged);
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            this.editButton.Paint += new System.Windows.Forms.PaintEventHandler(this.editButton_Paint);
            this.editButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureAndWordBtn_MouseDown);
            this.editButton.MouseEnter += new System.EventHandler(this.PictureAndWordBtn_MouseEnter);
            this.editButton.MouseLeave += new System.EventHandler(this.PictureAndWordBtn_MouseLeave);
            this.editButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureAndWordBtn_MouseUp);
            // 
            // stopProgress
            // 
            this.stopProgress.Image = global::CameraController.Properties.Resources.icon_progressline_close;
            this.stopProgress.Location = new System.Drawing.Point(0, 6);
            this.stopProgress.Name = "stopProgress";
            this.stopProgress.Size = new System.Drawing.Size(10, 10);
            this.stopProgress.TabIndex = 26;
            this.stopProgress.TabStop = false;
            this.stopProgress.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.BackgroundImage = global::CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            this.deleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.deleteButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deleteButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.deleteButton.FlatAppearance.BorderSize = 0;
            this.deleteButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.deleteButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.deleteButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteButton.ForeColor = System.Drawing.Color.White;
            this.deleteButton.Image = global::CameraController.Properties.Resources.icon_device_del_n;
            this.deleteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteButton.Location = new System.Drawing.Point(264, 23);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(80, 32);
            this.deleteButton.TabIndex = 20;
            this.deleteButton.Tag = "Delete";
            this.deleteButton.Text = "Delete";
            this.deleteButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.EnabledChanged += new System.EventHandler(this.deleteButton_EnabledChanged);
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            this.deleteButton.Paint += new System.Windows.Forms.PaintEventHandler(this.deleteButton_Paint);
            this.deleteButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureAndWordBtn_MouseDown);
            this.deleteButton.MouseEnter += new System.EventHandler(this.PictureAndWordBtn_MouseEnter);
            this.deleteButton.MouseLeave += new System.EventHandler(this.PictureAndWordBtn_MouseLeave);
            this.deleteButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureAndWordBtn_MouseUp);
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.FromArgb(24, 200, 255);
            this.progressBar1.Location = new System.Drawing.Point(14, 7);
            this.progressBar1.MarqueeAnimationSpeed = 1000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(340, 8);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 25;
            // 
            // Device
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.ClientSize = new System.Drawing.Size(1063, 638);
            this.Controls.Add(this.selectAll);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel2);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Device";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 96);
            this.Text = "Device";
            this.Load += new System.EventHandler(this.Device_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopProgress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //iO.Management管裡
        private Management managementForm;
        //iO.AddCam新增cam
        private AddCamera addCamera;
        //iO.EditCam
        private EditCamera editCamera;
        private System.Windows.Forms.DataGridView dataGridView1;
        //主頁select all的框框
        private System.Windows.Forms.CheckBox selectAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Check;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DataGrid_Select;
        private System.Windows.Forms.Panel panel2;
        private Panel panel3;
        private Button searchButton;
        private Label labelProgress;
        private Button addButton;
        private PictureBox loading;
        private Button editButton;
        private PictureBox stopProgress;
        private Button deleteButton;
        private ProgressBar progressBar1;
        private Panel panel4;
        private Button standbyButton;
        private Button RebootButton;
        private Button resetButton;
        private Button powerButton;
        private Panel panel1;
        private Button SearchDeviceButton;
        private TextBox SearchDeviceText;
    }

}

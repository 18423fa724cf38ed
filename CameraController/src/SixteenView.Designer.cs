namespace CameraController
{
    partial class SixteenView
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

        private void SetupVlcControl(Vlc.DotNet.Forms.VlcControl vlc, string name, System.Drawing.Color backColor, System.Drawing.Point location, System.Drawing.Size size, int tabIndex)
        {
            vlc.BackColor = backColor;
            vlc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            vlc.Dock = System.Windows.Forms.DockStyle.Fill;
            vlc.Location = location;
            vlc.Name = name;
            vlc.Size = size;
            vlc.Spu = -1;
            vlc.TabIndex = tabIndex;
            vlc.Text = name;
            vlc.VlcLibDirectory = null;
            vlc.VlcMediaplayerOptions = new string[] { "--no-snapshot-preview", "--no-osd" };
            vlc.VlcLibDirectoryNeeded += new System.EventHandler<Vlc.DotNet.Forms.VlcLibDirectoryNeededEventArgs>(VlclibDirectoryNeed);
            vlc.Stopped += new System.EventHandler<Vlc.DotNet.Core.VlcMediaPlayerStoppedEventArgs>(this.vlcControl_Stopped);
            vlc.Click += new System.EventHandler(this.vlcControl_Click);
            vlc.MouseEnter += new System.EventHandler(vlcControl_MouseEnter);
            vlc.MouseLeave += new System.EventHandler(vlcControl_MouseLeave);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.vlcControl14 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl1 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl2 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl3 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl4 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl5 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl6 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl7 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl8 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl9 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl10 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl11 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl12 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl13 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl15 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl16 = new Vlc.DotNet.Forms.VlcControl();
            this.GetStatusTimer = new System.Windows.Forms.Timer(this.components);
            this.vlcHint = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl16)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.vlcControl14, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl7, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl8, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl9, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl10, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl11, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl12, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl13, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl15, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.vlcControl16, 3, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(674, 548);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // vlcControl1 .. vlcControl16
            // 
            System.Drawing.Color light = System.Drawing.Color.FromArgb(191, 191, 191);
            System.Drawing.Color dark = System.Drawing.Color.FromArgb(140, 140, 140);
            System.Drawing.Size narrow = new System.Drawing.Size(162, 131);
            System.Drawing.Size wide = new System.Drawing.Size(164, 131);
            SetupVlcControl(this.vlcControl14, "vlcControl14", light, new System.Drawing.Point(171, 414), narrow, 1);
            SetupVlcControl(this.vlcControl1, "vlcControl1", light, new System.Drawing.Point(3, 3), narrow, 1);
            SetupVlcControl(this.vlcControl2, "vlcControl2", dark, new System.Drawing.Point(171, 3), narrow, 2);
            SetupVlcControl(this.vlcControl3, "vlcControl3", light, new System.Drawing.Point(339, 3), narrow, 3);
            SetupVlcControl(this.vlcControl4, "vlcControl4", dark, new System.Drawing.Point(507, 3), wide, 4);
            SetupVlcControl(this.vlcControl5, "vlcControl5", dark, new System.Drawing.Point(3, 140), narrow, 5);
            SetupVlcControl(this.vlcControl6, "vlcControl6", light, new System.Drawing.Point(171, 140), narrow, 6);
            SetupVlcControl(this.vlcControl7, "vlcControl7", dark, new System.Drawing.Point(339, 140), narrow, 7);
            SetupVlcControl(this.vlcControl8, "vlcControl8", light, new System.Drawing.Point(507, 140), wide, 8);
            SetupVlcControl(this.vlcControl9, "vlcControl9", light, new System.Drawing.Point(3, 277), narrow, 9);
            SetupVlcControl(this.vlcControl10, "vlcControl10", dark, new System.Drawing.Point(171, 277), narrow, 10);
            SetupVlcControl(this.vlcControl11, "vlcControl11", light, new System.Drawing.Point(339, 277), narrow, 11);
            SetupVlcControl(this.vlcControl12, "vlcControl12", dark, new System.Drawing.Point(507, 277), wide, 12);
            SetupVlcControl(this.vlcControl13, "vlcControl13", dark, new System.Drawing.Point(3, 414), narrow, 13);
            SetupVlcControl(this.vlcControl15, "vlcControl15", dark, new System.Drawing.Point(339, 414), narrow, 14);
            SetupVlcControl(this.vlcControl16, "vlcControl16", light, new System.Drawing.Point(507, 414), wide, 15);
            // 
            // GetStatusTimer
            // 
            this.GetStatusTimer.Enabled = true;
            this.GetStatusTimer.Interval = 5000;
            this.GetStatusTimer.Tick += new System.EventHandler(this.GetStatusTimer_Tick);
            // 
            // SixteenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.ClientSize = new System.Drawing.Size(674, 548);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SixteenView";
            this.Text = "SixteenView";
            this.Load += new System.EventHandler(this.SixteenView_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl16)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Vlc.DotNet.Forms.VlcControl vlcControl1;
        private Vlc.DotNet.Forms.VlcControl vlcControl14;
        private Vlc.DotNet.Forms.VlcControl vlcControl2;
        private Vlc.DotNet.Forms.VlcControl vlcControl3;
        private Vlc.DotNet.Forms.VlcControl vlcControl4;
        private Vlc.DotNet.Forms.VlcControl vlcControl5;
        private Vlc.DotNet.Forms.VlcControl vlcControl6;
        private Vlc.DotNet.Forms.VlcControl vlcControl7;
        private Vlc.DotNet.Forms.VlcControl vlcControl8;
        private Vlc.DotNet.Forms.VlcControl vlcControl9;
        private Vlc.DotNet.Forms.VlcControl vlcControl10;
        private Vlc.DotNet.Forms.VlcControl vlcControl11;
        private Vlc.DotNet.Forms.VlcControl vlcControl12;
        private Vlc.DotNet.Forms.VlcControl vlcControl13;
        private Vlc.DotNet.Forms.VlcControl vlcControl15;
        private Vlc.DotNet.Forms.VlcControl vlcControl16;
        private System.Windows.Forms.Timer GetStatusTimer;
        private System.Windows.Forms.ToolTip vlcHint;
    }
}

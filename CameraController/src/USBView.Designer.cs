namespace CameraController
{
    partial class USBView
    {
        private System.ComponentModel.IContainer components = null;
        private Vlc.DotNet.Forms.VlcControl vlcControl1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Timer CheckUSBDeviceTimer;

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
            this.components = new System.ComponentModel.Container();
            this.vlcControl1 = new Vlc.DotNet.Forms.VlcControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.CheckUSBDeviceTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // vlcControl1
            // 
            this.vlcControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.vlcControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vlcControl1.Location = new System.Drawing.Point(0, 0);
            this.vlcControl1.Name = "vlcControl1";
            this.vlcControl1.Size = new System.Drawing.Size(674, 548);
            this.vlcControl1.Spu = -1;
            this.vlcControl1.TabIndex = 0;
            this.vlcControl1.Text = "vlcControl1";
            this.vlcControl1.VlcLibDirectory = null;
            this.vlcControl1.VlcMediaplayerOptions = new string[] {
        "--no-snapshot-preview",
        "--no-osd"};
            this.vlcControl1.VlcLibDirectoryNeeded += new System.EventHandler<Vlc.DotNet.Forms.VlcLibDirectoryNeededEventArgs>(this.VlclibDirectoryNeed);
            this.vlcControl1.MouseEnter += new System.EventHandler(this.vlcControl_MouseEnter);
            this.vlcControl1.MouseLeave += new System.EventHandler(this.vlcControl_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.vlcControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(674, 548);
            this.panel2.TabIndex = 3;
            // 
            // CheckUSBDeviceTimer
            // 
            this.CheckUSBDeviceTimer.Enabled = true;
            this.CheckUSBDeviceTimer.Interval = 3000;
            this.CheckUSBDeviceTimer.Tick += new System.EventHandler(this.CheckUSBDeviceTimer_Tick);
            // 
            // USBView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(674, 548);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "USBView";
            this.Text = "USBView";
            this.Load += new System.EventHandler(this.USBView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.vlcControl1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

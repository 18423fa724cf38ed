namespace CameraController
{
    partial class NineView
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.vlcControl1 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl2 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl3 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl4 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl5 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl6 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl7 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl8 = new Vlc.DotNet.Forms.VlcControl();
            this.vlcControl9 = new Vlc.DotNet.Forms.VlcControl();
            this.GetStatusTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1, vlcControl1 .. vlcControl9
            // 
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(674, 548);
            this.tableLayoutPanel1.TabIndex = 0;
            LayoutTiles(this.tableLayoutPanel1, 3);
            // 
            // GetStatusTimer
            // 
            this.GetStatusTimer.Enabled = true;
            this.GetStatusTimer.Interval = 5000;
            this.GetStatusTimer.Tick += new System.EventHandler(this.GetStatusTimer_Tick);
            // 
            // NineView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(674, 548);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NineView";
            this.Text = "NineView";
            this.Load += new System.EventHandler(this.View_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Vlc.DotNet.Forms.VlcControl vlcControl1;
        private Vlc.DotNet.Forms.VlcControl vlcControl2;
        private Vlc.DotNet.Forms.VlcControl vlcControl3;
        private Vlc.DotNet.Forms.VlcControl vlcControl4;
        private Vlc.DotNet.Forms.VlcControl vlcControl5;
        private Vlc.DotNet.Forms.VlcControl vlcControl6;
        private Vlc.DotNet.Forms.VlcControl vlcControl7;
        private Vlc.DotNet.Forms.VlcControl vlcControl8;
        private Vlc.DotNet.Forms.VlcControl vlcControl9;
        private System.Windows.Forms.Timer GetStatusTimer;
    }
}

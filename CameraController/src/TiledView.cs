/*
 * Base form for the paged live-camera grids. A derived view first calls InitializeTiles with its
 * column count, which builds a square grid of VLC tiles and a status timer. It then calls
 * ShowPage, which fills the tiles from one page of device rows. Each tile's Tag holds a VlcDetails
 * for its device. A tile whose camera is ON starts its RTSP stream on a pool thread, and the
 * others show an off or unavailable image. Every 5 s the timer replays tiles whose camera is ON
 * again, and a stopped stream marks its tile Off-Line for the next retry. Clicking a tile makes
 * its device the Camera page's current one.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Vlc.DotNet.Core;
using Vlc.DotNet.Forms;

namespace CameraController
{
    /// <summary>
    /// A page of live tiles, one for each row of the page, as SixteenView shows sixteen. FourView
    /// and NineView choose how many through InitializeTiles.
    /// </summary>
    public class TiledView : Form
    {
        /// <summary>
        /// Set by ShowPage. The click handler and View_Load use it, so ShowPage must run before the
        /// form loads or a tile is clicked.
        /// </summary>
        private Camera CameraForm;
        private int currentPage = 1;
        /// <summary>
        /// Taken around every Play and Stop in this class, so pool threads never drive the players
        /// at the same time.
        /// </summary>
        private object vlc_Lock = new object();
        private TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Timer GetStatusTimer;

        /// <summary>vlcControl1 … vlcControlN in page order.</summary>
        private VlcControl[] Tiles = new VlcControl[0];

        /// <summary>
        /// CurrentPage is 1-based. The Camera page's previous and next buttons follow it.
        /// </summary>
        protected void ShowPage(DataTable dt, int CurrentPage, Camera cm)
        {
            CameraForm = cm;
            currentPage = CurrentPage;
            // Page 1 has no previous page.
            cm.previousBtn.Enabled = currentPage != 1;
            // Ceiling division: 5 rows give two pages of four.
            int maxpage = (dt.Rows.Count + Tiles.Length - 1) / Tiles.Length;
            // Example: 9 rows on a 4-tile view give maxpage 3, so next is enabled on pages 1 and 2
            // only. With no rows maxpage is 0 and next stays disabled.
            cm.nextBtn.Enabled = currentPage < maxpage;
            ReloadView(dt);
        }

        public void VLC_Dispose()
        {
            foreach (VlcControl vlc in Tiles)
            {
                // Each tile is cleared through SixteenView's shared helper.
                SixteenView.VLC_Clear(vlc);
            }
        }

        /// <summary>
        /// Gives each tile of the page its row's device and plays the cameras that are on.
        /// </summary>
        private void ReloadView(DataTable dt)
        {
            // Sets every tile's aspect ratio and turns off VLC's own key and mouse handling before
            // any playback starts.
            VLC_MouseEnable();
            // Skips the rows of earlier pages. On a 4-tile view, page 3 takes rows 8 to 11, or
            // fewer on the last page; tiles past the last row get no tag.
            DataRow[] page = dt.Rows.Cast<DataRow>().Skip(Tiles.Length * (currentPage - 1)).Take(Tiles.Length).ToArray();
            for (int i = 0; i < page.Length; i++)
            {
                DataRow row = page[i];
                // A row with no stream address gets no tag, so its tile is skipped below and by
                // the timer, and clicking it selects no device.
                if (string.IsNullOrEmpty(row["SourceStream"].ToString())) continue;
                // The power status is asked for on the calling thread, once for each row that has
                // a stream.
                string status = Power.GetStatus(row["ip"].ToString());
                Tiles[i].Tag = new VlcDetails(row["deviceName"].ToString(), row["ip"].ToString(), row["model"].ToString(), row["MAC"].ToString(), status, row["SourceStream"].ToString());
            }

            foreach (VlcControl vlc in Tiles.Where(x => x.Tag != null))
            {
                VlcDetails details = vlc.Tag as VlcDetails;
                // "not support" marks a camera without a live stream. The tile shows the
                // unavailable image, and the timer skips it.
                if (details.RTSP_Address == "not support")
                {
                    vlc.BackgroundImage = Properties.Resources.LiveStreamUnavailable;
                    continue;
                }
                // Any status other than "ON" shows the off image; the timer retries these tiles
                // later.
                if (details.status != "ON")
                {
                    vlc.BackgroundImage = Properties.Resources.CameraOff;
                    continue;
                }
                vlc.BackgroundImage = Properties.Resources.Connecting;
                // Playback starts on a pool thread, so the page appears without waiting for the
                // streams to open. The loop variables vlc and details are new on each iteration,
                // so each work item plays its own tile.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    SixteenView.vlcControl_Mute(vlc);
                    lock (vlc_Lock)
                    {
                        // ":network-caching=100" asks VLC for a 100 ms network buffer.
                        vlc.Play(details.RTSP_Address, new string[] { ":network-caching=100" });
                    }
                });
            }
        }

        /// <summary>
        /// Selects the tile's device on the Camera page, as SixteenView does.
        /// </summary>
        private void vlcControl_Click(object sender, EventArgs e)
        {
            var vlc = (VlcControl)sender;
            // Any earlier preview selection is cancelled first, even when the tile has no device.
            CameraForm.SelectedPreviewCancel();
            if (vlc.Tag != null)
            {
                VlcDetails details = vlc.Tag as VlcDetails;
                // Cleared first, so choosing the device that is already selected still changes the
                // selection.
                CameraForm.devicebox.SelectedItem = null;
                // FirstOrDefault leaves nothing selected when no listed device has the tile's MAC.
                CameraForm.devicebox.SelectedItem = CameraForm.devicebox.Items.Cast<deviceItem>().Where(x => x.MAC == details.Mac).FirstOrDefault();

                // These current_* values are stored first; the status, preset and button calls
                // below are given them.
                CameraForm.current_IP = details.IP;
                CameraForm.current_Model = details.Model;
                CameraForm.current_Mac = details.Mac;

                CameraForm.TrackModeList.Items.AddRange(CheckSupport.TrackModeList(details.Model));

                CameraForm.AFMFStatus_Print(CameraForm.current_IP);
                CameraForm.AutoTrackStatus_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.TrackModeList_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.TrackSenseList_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.FrameSenseList_Print(CameraForm.current_IP, CameraForm.current_Model);

                CameraForm.SelectedVLC = vlc;
                CameraForm.Preset_load(CameraForm.current_Mac);

                CameraForm.CorrectionBtn_CheckAndEnable(details.Model);

                CameraForm.Open_PTZFBtn();

                // Once a device is chosen, the Camera page's device status polling is switched on.
                CameraForm.GetDeviceStatusTimer.Enabled = true;
            }
            // Runs for empty tiles too, so any tile can take the focus.
            SixteenView.FocusVLC(vlc);
        }

        private void VLC_MouseEnable()
        {
            foreach (VlcControl vlc in Tiles)
            {
                vlc.Video.AspectRatio = "17:10";
                vlc.Video.IsKeyInputEnabled = false;
                vlc.Video.IsMouseInputEnabled = false;
            }
        }

        private void GetStatusTimer_Tick(object sender, EventArgs e)
        {
            // Each tick starts a new thread, so the network status checks don't hold up the UI
            // thread.
            new Thread(GetPreviewStatus).Start();
        }

        /// <summary>
        /// Plays again a tile whose camera answers ON once more; after three reconnects the tile
        /// gives up ("not support").
        /// </summary>
        private void GetPreviewStatus()
        {
            foreach (VlcControl vc in Tiles)
            {
                VlcDetails details = vc.Tag as VlcDetails;
                // Only tiles with a stream whose status is not ON are asked again. A tile leaves
                // ON only through vlcControl_Stopped.
                if (details == null || details.RTSP_Address == "not support" || details.status == "ON") continue;
                string status = Power.GetStatus(details.IP);
                if (status != "ON") continue;
                // Each time a dropped camera answers ON again counts as one reconnect, and the
                // count is never reset. Example: counts 1, 2 and 3 replay the stream, and at 4 the
                // tile shows unavailable and its address becomes "not support".
                details.Reconnect_Times++;
                Trace.WriteLine(string.Format("[IP]: {0}, [Reconnect_Times]: {1}", details.IP, details.Reconnect_Times));
                if (details.Reconnect_Times > 3)
                {
                    vc.BackgroundImage = Properties.Resources.LiveStreamUnavailable;
                    details.RTSP_Address = "not support";
                    continue;
                }
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    // A page change may have given the tile another device meanwhile.
                    if (vc.Tag != details) return;
                    vc.BackgroundImage = Properties.Resources.Connecting;
                    lock (vlc_Lock)
                    {
                        vc.Play(details.RTSP_Address, new string[] { ":network-caching=100" });
                    }
                    // The status becomes ON only after Play has been issued.
                    details.status = status;
                });
            }
        }

        /// <summary>
        /// A stop on a tagged tile marks it Off-Line, so the next timer tick retries it.
        /// </summary>
        private void vlcControl_Stopped(object sender, VlcMediaPlayerStoppedEventArgs e)
        {
            VlcControl vc = sender as VlcControl;
            VlcDetails details = vc.Tag as VlcDetails;
            // An untagged tile has no device to retry.
            if (details == null) return;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // The same check as in the retry: a tile given another device meanwhile is left
                // alone.
                if (vc.Tag != details) return;
                lock (vlc_Lock)
                {
                    // Stop runs under vlc_Lock, so it never overlaps a Play on another pool
                    // thread.
                    vc.Stop();
                }
                vc.BackgroundImage = Properties.Resources.Connecting;
                // Any status other than ON makes GetPreviewStatus ask this camera again on the
                // next tick.
                details.status = "Off-Line";
            });
        }

        /// <summary>
        /// Builds the view: columns × columns tiles vlcControl1 … vlcControlN in tableLayoutPanel1,
        /// each joined to the handlers above and to SixteenView's own tile helpers, and the 5 s status poll.
        /// </summary>
        protected void InitializeTiles(System.ComponentModel.IContainer components, int columns)
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            GetStatusTimer = new System.Windows.Forms.Timer(components);
            // columns 2 gives 4 tiles and columns 3 gives 9; every tile is created before the
            // layout starts.
            Tiles = Enumerable.Range(1, columns * columns).Select(i => new VlcControl()).ToArray();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = columns;
            tableLayoutPanel1.RowCount = columns;
            for (int i = 0; i < columns; i++)
            {
                // Equal percentage shares: with 3 columns, each row and each column gets 33.3%.
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / columns));
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / columns));
            }
            for (int i = 0; i < Tiles.Length; i++)
            {
                VlcControl vlc = Tiles[i];
                ((System.ComponentModel.ISupportInitialize)vlc).BeginInit();
                // Neighbouring tiles alternate shades, as in SixteenView.
                vlc.BackColor = (i / columns + i % columns) % 2 == 0 ? Color.FromArgb(191, 191, 191) : Color.FromArgb(140, 140, 140);
                vlc.BackgroundImageLayout = ImageLayout.Zoom;
                vlc.Dock = DockStyle.Fill;
                vlc.Name = "vlcControl" + (i + 1);
                vlc.Spu = -1;
                vlc.TabIndex = i + 1;
                vlc.Text = vlc.Name;
                vlc.VlcLibDirectory = null;
                vlc.VlcMediaplayerOptions = new string[] { "--no-snapshot-preview", "--no-osd" };
                vlc.VlcLibDirectoryNeeded += SixteenView.VlclibDirectoryNeed;
                vlc.Stopped += vlcControl_Stopped;
                vlc.Click += vlcControl_Click;
                vlc.MouseEnter += SixteenView.vlcControl_MouseEnter;
                vlc.MouseLeave += SixteenView.vlcControl_MouseLeave;
                // Tiles fill the grid row by row: index i goes to column i % columns and row i /
                // columns, so index 5 with 3 columns lands in column 2, row 1.
                tableLayoutPanel1.Controls.Add(vlc, i % columns, i / columns);
                ((System.ComponentModel.ISupportInitialize)vlc).EndInit();
            }
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Size = new Size(674, 548);
            // The timer is created with the components container, so the designer's Dispose
            // disposes it. It polls every 5000 ms for the whole life of the view.
            GetStatusTimer.Enabled = true;
            GetStatusTimer.Interval = 5000;
            GetStatusTimer.Tick += GetStatusTimer_Tick;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(67, 67, 67);
            ClientSize = new Size(674, 548);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.None;
            // View_Load reaches the Camera page through CameraForm, so ShowPage must have set it
            // by then.
            Load += View_Load;
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private void View_Load(object sender, EventArgs e)
        {
            // Every tiled view shows the Camera page's paging buttons; their enabled state comes
            // from ShowPage.
            CameraForm.previousBtn.Visible = true;
            CameraForm.nextBtn.Visible = true;
        }
    }
}

/*
 * Shows up to sixteen RTSP camera streams as one page of a 4×4 grid of VLC tiles, and keeps the
 * host Camera form's paging buttons and selected device in step with it. The constructor works out
 * the page count, sets the previous and next buttons, and calls ReloadView. ReloadView copies one
 * page of table rows into the per-slot arrays, stores a VlcDetails in each tile's Tag, and starts
 * playback on pool threads for devices whose power status is ON. That Tag is the state shared by
 * the click, hover, timer and Stopped handlers: the timer polls power every five seconds to retry
 * tiles that are not playing, and the Stopped handler marks a tile off-line so a later poll can
 * retry it. Play calls and the Stop in the Stopped handler run under one shared lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Drawing.Imaging;
using System.Diagnostics;
using CsvHelper;
using System.IO;
using OnvifDiscovery;
using Vlc.DotNet.Forms;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops.Signatures;
using System.Net.Http;
using System.Collections.Concurrent;

namespace CameraController
{
    public partial class SixteenView : Form
    {
        /// <summary>
        /// The host form whose paging buttons, device list and PTZ controls this view drives; it is
        /// set once in the constructor.
        /// </summary>
        private Camera CameraForm;

        /// <summary>
        /// CurrentPage is 1-based, and cm's previous and next buttons are read here, before the
        /// view is shown.
        /// </summary>
        public SixteenView(System.Data.DataTable dt, int CurrentPage, Camera cm)
        {
            InitializeComponent();
            this.CameraForm = cm;
            current_dt = dt;

            dt_Count = dt.Rows.Count;
            currentPage = CurrentPage;
            if (currentPage == 1)
            {
                cm.previousBtn.Enabled = false;
            }
            else
            {
                cm.previousBtn.Enabled = true;
            }
            // maxpage is the row count divided by 16, rounded up: 33 rows gives 33/16 = 2, plus
            // one for the remainder of 1, so 3 pages. 32 rows gives exactly 2, and an empty table
            // gives 0, which leaves next disabled.
            int maxpage = (int)(dt_Count / 16);
            if ((dt_Count % 16) != 0) { maxpage++; }

            if (currentPage < maxpage) cm.nextBtn.Enabled = true;
            else cm.nextBtn.Enabled = false;

            // The tiles are filled and begin connecting here in the constructor, before the Load
            // event fires.
            ReloadView(dt, false);

        }

        /// <summary>
        /// Per-slot data for the current page, indexed 0 to 15 to match vlcControl1 to
        /// vlcControl16. ReloadView fills them and VLC_Dispose blanks them.
        /// </summary>
        string[] RTSP_Address = new string[16];
        string[] deviceName = new string[16];
        string[] deviceIP = new string[16];
        string[] deviceModel = new string[16];
        string[] deviceMac = new string[16];
        string[] status = new string[16];

        /// <summary>
        /// Makes the Play and Stop calls issued from pool threads run one at a time across all
        /// sixteen tiles.
        /// </summary>
        object vlc_Lock = new object();

        /// <summary>
        /// These are static, so they are shared by every SixteenView instance, and constructing a
        /// new view overwrites them.
        /// </summary>
        private static System.Data.DataTable current_dt;
        private static int dt_Count = 0;
        private static int currentPage = 1;

        /// <summary>
        /// Resolves the libvlc native folder under the process's current working directory, not the
        /// executable's folder. A 32-bit process (4-byte pointers) gets libvlc\win-x86, and a
        /// 64-bit process gets libvlc\win-x64.
        /// </summary>
        internal static void VlclibDirectoryNeed(object sender, VlcLibDirectoryNeededEventArgs e)
        {
            var currentDirectory = Directory.GetCurrentDirectory();
            var directoryInfo = new DirectoryInfo(Path.Combine(currentDirectory, "libvlc", IntPtr.Size == 4 ? "win-x86" : "win-x64"));
            e.VlcLibDirectory = directoryInfo;
        }

        /// <summary>
        /// Stops every tile and blanks all six slot arrays. Call it before loading another page,
        /// because ReloadView overwrites only the slots that have rows.
        /// </summary>
        public void VLC_Dispose()
        {
            for (int i = 1; i <= 16; i++)
            {
                // Find searches nested controls because the tiles sit inside tableLayoutPanel1,
                // not directly on the form. control[0] relies on every name from vlcControl1 to
                // vlcControl16 existing.
                Control[] control = this.Controls.Find("vlcControl" + i.ToString(), true);
                VlcControl vlc = (VlcControl)control[0];

                VLC_Clear(vlc);
                status[i - 1] = "";
                RTSP_Address[i - 1] = "";
                deviceName[i - 1] = "";
                deviceIP[i - 1] = "";
                deviceModel[i - 1] = "";
                deviceMac[i - 1] = "";
            }
        }

        public void ReloadView(System.Data.DataTable dt, bool isreload)
        {
            // Index of the page's first row: page 3 gives 32.
            int state = 16 * (currentPage - 1);

            VLC_MouseEnable();

            // An empty table leaves every tile as it was.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows.Count >= 16)
                {
                    // This is the last, partial page. With 40 rows on page 3, state is 32 and 40 <
                    // 48, so rows 32 to 39 fill slots 0 to 7, and slots 8 to 15 keep their earlier
                    // contents.
                    if (dt.Rows.Count < state + 16)
                    {

                        int index = 0;
                        for (int i = state; i < dt.Rows.Count; i++)
                        {
                            RTSP_Address[index] = dt.Rows[i]["SourceStream"].ToString();
                            deviceName[index] = dt.Rows[i]["deviceName"].ToString();
                            deviceIP[index] = dt.Rows[i]["ip"].ToString();
                            deviceModel[index] = dt.Rows[i]["model"].ToString();
                            deviceMac[index] = dt.Rows[i]["MAC"].ToString();

                            index++;

                        }
                    }
                    else
                    {
                        // This is a full page: the 16 rows starting at state fill every slot.
                        int index = 0;
                        for (int i = state; i < state + 16; i++)
                        {
                            RTSP_Address[index] = dt.Rows[i]["SourceStream"].ToString();
                            deviceName[index] = dt.Rows[i]["deviceName"].ToString();
                            deviceIP[index] = dt.Rows[i]["ip"].ToString();
                            deviceModel[index] = dt.Rows[i]["model"].ToString();
                            deviceMac[index] = dt.Rows[i]["MAC"].ToString();

                            index++;

                        }
                    }


                }
                else
                {
                    // Fewer than 16 rows fit on one page, so rows are taken from row 0 whatever
                    // currentPage says.
                    int index = 0;
                    foreach (DataRow row in dt.Rows)
                    {
                        RTSP_Address[index] = row["SourceStream"].ToString();
                        deviceName[index] = row["deviceName"].ToString();
                        deviceIP[index] = row["ip"].ToString();
                        deviceModel[index] = row["model"].ToString();
                        deviceMac[index] = row["MAC"].ToString();

                        index++;

                    }
                }

                // Only slots with a stream address get a Tag. Power.GetStatus runs here on the
                // calling thread, once for each such slot.
                for (int i = 1; i <= 16; i++)
                {
                    Control[] control = this.Controls.Find("vlcControl" + i.ToString(), true);
                    VlcControl vlc = (VlcControl)control[0];

                    if (!string.IsNullOrEmpty(RTSP_Address[i - 1]))
                    {
                        string status = Power.GetStatus(deviceIP[i - 1]);
                        vlc.Tag = new VlcDetails(deviceName[i - 1], deviceIP[i - 1], deviceModel[i - 1], deviceMac[i - 1], status, RTSP_Address[i - 1]);
                    }

                }

                // Every child of the panel is a tile, so the loop's cast holds. The order of
                // checks decides the image: "not support" wins over power status, and only a
                // status of exactly "ON" starts playback.
                foreach (VlcControl vlc in tableLayoutPanel1.Controls)
                {
                    if (vlc.Tag != null)
                    {
                        if ((vlc.Tag as VlcDetails).RTSP_Address == "not support")
                        {
                            vlc.BackgroundImage = CameraController.Properties.Resources.LiveStreamUnavailable;
                            continue;
                        }
                        if ((vlc.Tag as VlcDetails).status != "ON")
                        {
                            vlc.BackgroundImage = CameraController.Properties.Resources.CameraOff;
                            continue;
                        }

                        vlc.BackgroundImage = CameraController.Properties.Resources.Connecting;
                        // Muting and Play run on a pool thread, so the caller is not held while
                        // the stream opens.
                        ThreadPool.QueueUserWorkItem(_ =>
                        {
                            vlcControl_Mute(vlc);
                            lock (vlc_Lock)
                            {
                                // :network-caching=100 gives the stream a 100 ms network buffer.
                                vlc.Play((vlc.Tag as VlcDetails).RTSP_Address,
                                    new string[] { ":network-caching=100" });
                            }
                        });

                        
                    }
                }
            }

        }

        /// <summary>
        /// Hands the clicked tile's device to the host form. The device-list item with the same MAC
        /// is selected (none if no item matches), the IP, model and MAC are copied, and the form's
        /// status readouts, presets and PTZ controls are refreshed for that device.
        /// </summary>
        private void vlcControl_Click(object sender, EventArgs e)
        {
            var vlc = (VlcControl)sender;
            CameraForm.SelectedPreviewCancel();
            if (vlc.Tag != null)
            {
                CameraForm.devicebox.SelectedItem = null;
                CameraForm.devicebox.SelectedItem = CameraForm.devicebox.Items.Cast<deviceItem>().Where(x => x.MAC == (vlc.Tag as VlcDetails).Mac).FirstOrDefault();

                CameraForm.current_IP = (vlc.Tag as VlcDetails).IP;
                CameraForm.current_Model = (vlc.Tag as VlcDetails).Model;
                CameraForm.current_Mac = (vlc.Tag as VlcDetails).Mac;

                // AddRange appends to the list; nothing here clears the entries it already holds.
                string[] track_name = CheckSupport.TrackModeList((vlc.Tag as VlcDetails).Model);
                CameraForm.TrackModeList.Items.AddRange(track_name);


                CameraForm.AFMFStatus_Print(CameraForm.current_IP);
                CameraForm.AutoTrackStatus_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.TrackModeList_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.TrackSenseList_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.FrameSenseList_Print(CameraForm.current_IP, CameraForm.current_Model);

                CameraForm.SelectedVLC = vlc;
                CameraForm.Preset_load(CameraForm.current_Mac);

                CameraForm.CorrectionBtn_CheckAndEnable((vlc.Tag as VlcDetails).Model);

                CameraForm.Open_PTZFBtn();

                CameraForm.GetDeviceStatusTimer.Enabled = true;

            }
            // The focus marker is drawn even on an empty tile, and this method does not remove it
            // from the tile selected before.
            FocusVLC(vlc);
        }

        /// <summary>
        /// Sets every tile to a 17:10 aspect ratio and turns off VLC's own key and mouse handling,
        /// so mouse events reach the control's Click, MouseEnter and MouseLeave handlers instead of
        /// the video window.
        /// </summary>
        private void VLC_MouseEnable()
        {
            for (int i = 1; i <= 16; i++)
            {
                Control[] control = this.Controls.Find("vlcControl" + i.ToString(), true);
                VlcControl vlc = (VlcControl)control[0];

                vlc.Video.AspectRatio = "17:10";
                vlc.Video.IsKeyInputEnabled = false;
                vlc.Video.IsMouseInputEnabled = false;

            }
        }

        /// <summary>
        /// Overlays Resources\Focus.png from the application's startup folder, 20 pixels in from
        /// the video's top-left corner, as the selection marker.
        /// </summary>
        internal static void FocusVLC(VlcControl vc)
        {
            vc.Video.Logo.Enabled = true;
            string resourcepath = System.IO.Path.Combine(Application.StartupPath, "Resources","Focus.png");
            vc.Video.Logo.File = resourcepath;
            vc.Video.Logo.X = 20;
            vc.Video.Logo.Y = 20;
        }

        /// <summary>
        /// FirstOrDefault yields null when no output is named "directsound". Volume 0 and mute are
        /// applied either way.
        /// </summary>
        internal static void vlcControl_Mute(VlcControl control)
        {

            control.Audio.Outputs.Current = control.Audio.Outputs.All.FirstOrDefault(x => x.Name == "directsound");

            control.Audio.Volume = 0;
            control.Audio.IsMute = true;
        }

        /// <summary>
        /// Stop runs on a pool thread, but Tag is cleared at once on the caller's thread. Any
        /// Stopped event that follows therefore finds no details and leaves the tile alone.
        /// </summary>
        internal static void VLC_Clear(VlcControl vc)
        {
            vc.BackgroundImage = null;
            ThreadPool.QueueUserWorkItem(_ => vc.Stop());


            vc.Text = "";
            vc.Tag = null;
        }


        /// <summary>
        /// Shows the device name as a marquee sized to the stream's resolution, which it reads from
        /// the current media's video track. Nothing is shown until the tile is playing and a size
        /// is known.
        /// </summary>
        internal static void vlcControl_MouseEnter(object sender, EventArgs e)
        {
            var vlc = (VlcControl)sender;

            double width = 0, height = 0;

            if (vlc.Tag != null)
            {
                if (vlc.IsPlaying)
                {
                    MediaTrackInfosStructure[] infos = vlc.GetCurrentMedia().TracksInformations;
                    // If there are several video tracks, the last one's size wins.
                    foreach (MediaTrackInfosStructure info in infos)
                    {
                        if (info.Type == MediaTrackTypes.Video)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("width:{0} Height:{1}", info.Video.Width, info.Video.Height));
                            width = info.Video.Width;
                            height = info.Video.Height;
                        }
                    }

                    if (width == 0 && height == 0)
                    {
                        return;
                    }

                    vlc.Video.Marquee.Text = (vlc.Tag as VlcDetails).deviceName;

                    // Math.Round(0.0463…, 3) is 0.046, so the size is 2.72 × 0.046 × width,
                    // truncated. A width of 1920 gives 240.23, so 240; a width of 1280 gives 160.
                    vlc.Video.Marquee.Size = (int)(2.72 * Math.Round(0.046296296296296294, 3) * width);
                    System.Diagnostics.Trace.WriteLine(string.Format("Font Size:{0}", 2.0 * Math.Round(0.046296296296296294, 3) * width));



                    // The marquee takes its color as a 32-bit ARGB integer.
                    vlc.Video.Marquee.Color = Color.White.ToArgb();
                    // X scales with the video width and Y with its height. For 1920×1080 this
                    // gives X = 13440/192 = 70 and Y = 7560/108 = 70.
                    vlc.Video.Marquee.X = Convert.ToInt32(Math.Round((width * 7) / 192));
                    vlc.Video.Marquee.Y = Convert.ToInt32(Math.Round((height * 7) / 108));

                    vlc.Video.Marquee.Enabled = true;
                }
            }



        }

        /// <summary>
        /// Hides the name as soon as the pointer leaves, whether or not it was shown.
        /// </summary>
        internal static void vlcControl_MouseLeave(object sender, EventArgs e)
        {
            var vlc = (VlcControl)sender;

            vlc.Video.Marquee.Enabled = false;
        }

        /// <summary>
        /// The designer sets this to fire every 5 seconds. Each tick starts a fresh thread so the
        /// power queries stay off the UI thread, and a slow poll can overlap the next one.
        /// </summary>
        private void GetStatusTimer_Tick(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(delegate { GetPreviewStatus(); }));
            thread.Start();

        }

        /// <summary>
        /// Retries tiles that have a Tag but are not playing. Tiles marked "not support" or already
        /// "ON" are skipped, and the rest are started again once their device reports ON.
        /// </summary>
        private void GetPreviewStatus()
        {
            foreach (VlcControl vc in tableLayoutPanel1.Controls)
            {
                // The tile's details are taken once: a page change may clear or replace the Tag
                // while this runs, and the pool item below then leaves the tile alone.
                VlcDetails details = vc.Tag as VlcDetails;
                if (details != null)
                {
                    if (details.RTSP_Address == "not support" || details.status == "ON") continue;

                    string status = Power.GetStatus(details.IP);

                    if (status == "ON")
                    {
                        // Counts how often the device came back ON while its stream was not
                        // playing; nothing here resets the count. On the fourth such time (4 > 3),
                        // the tile is marked "not support", gets the unavailable image, and every
                        // later poll skips it.
                        details.Reconnect_Times++;

                        Trace.WriteLine(string.Format("[IP]: {0}, [Reconnect_Times]: {1}", details.IP, details.Reconnect_Times));

                        if (details.Reconnect_Times > 3)
                        {
                            vc.BackgroundImage = CameraController.Properties.Resources.LiveStreamUnavailable;
                            details.RTSP_Address = "not support";
                            continue;
                        }


                        ThreadPool.QueueUserWorkItem(_ =>
                        {
                            if (vc.Tag != details) return;
                            vc.BackgroundImage = CameraController.Properties.Resources.Connecting;

                            lock (vlc_Lock)
                            {
                                vc.Play(details.RTSP_Address,
                                    new string[] { ":network-caching=100" });
                            }
                            // details.status becomes "ON" only after Play returns. Polls that run
                            // before then still see the tile as off and may count another attempt.
                            details.status = status;
                        });
                    }
                }
            }
        }

        /// <summary>
        /// When a tile's player stops, the tile is marked "Off-Line" and shown as Connecting, so
        /// the next status poll retries it once its power reports ON.
        /// </summary>
        private void vlcControl_Stopped(object sender, VlcMediaPlayerStoppedEventArgs e)
        {
            VlcControl vc = sender as VlcControl;

            // The details are taken now: VLC_Clear may clear the Tag, or a page change replace it,
            // before the pool runs this, and then the tile is left alone.
            VlcDetails details = vc.Tag as VlcDetails;
            if (details != null)
            {
                // Stop is issued from a pool thread, not from inside this handler, which the
                // player raises from its own thread.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    if (vc.Tag != details) return;
                    lock (vlc_Lock)
                    {
                        vc.Stop();
                    }

                    vc.BackgroundImage = CameraController.Properties.Resources.Connecting;
                    details.status = "Off-Line";
                });
            }
        }

        /// <summary>
        /// Enabled page buttons get the normal image and white text; disabled ones get the disabled
        /// image and grey (191,191,191) text.
        /// </summary>
        private void PageBtn_EnabledChanged(object sender, EventArgs e)
        {
            Button btn_Sender = (Button)sender;

            if (btn_Sender.Enabled)
            {
                btn_Sender.BackgroundImage = Properties.Resources.btn_a_n_property_word__status_normal_2x;
                btn_Sender.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                btn_Sender.BackgroundImage = Properties.Resources.btn_a_d_property_word__status_disable_2x;
                btn_Sender.ForeColor = Color.FromArgb(191, 191, 191);
            }
        }

        private void PageBtn_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Pointer feedback for the page buttons: hover on enter, normal on leave, pressed on mouse
        /// down, and hover again on release.
        /// </summary>
        private void PageBtn_MouseEnter(object sender, EventArgs e)
        {
            Button btn_Sender = (Button)sender;
            btn_Sender.BackgroundImage = Properties.Resources.btn_a_h_property_word__status_hover_2x;
        }

        private void PageBtn_MouseLeave(object sender, EventArgs e)
        {
            Button btn_Sender = (Button)sender;
            btn_Sender.BackgroundImage = Properties.Resources.btn_a_n_property_word__status_normal_2x;
        }

        private void PageBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn_Sender = (Button)sender;
            btn_Sender.BackgroundImage = Properties.Resources.btn_a_p_property_word__status_pressed_2x;
        }

        private void PageBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn_Sender = (Button)sender;
            btn_Sender.BackgroundImage = Properties.Resources.btn_a_h_property_word__status_hover_2x;
        }

        /// <summary>
        /// Makes the host form's paging buttons visible when this view loads.
        /// </summary>
        private void SixteenView_Load(object sender, EventArgs e)
        {

            CameraForm.previousBtn.Visible = true;
            CameraForm.nextBtn.Visible = true;
        }
    }
}

/*
 * Plays one camera's live RTSP stream in a borderless form through a VLC control and pushes that
 * camera's details to the owning Camera form when the view is clicked or searched. ReloadView
 * clears the player with VLC_Clear, reads the first row of a device table, asks Power.GetStatus
 * for the power state and then shows a placeholder image or starts playback on a pool thread. The
 * five-second status timer and the Stopped event both feed GetPreviewStatus, which replays the
 * stream once the device reports ON again and gives up after more than three attempts by setting
 * RTSP_Address to "not support". Power sends fixed UDP packets to port 52381 and maps one reply
 * byte to a status string.
 */
using CameraController.Properties;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops.Signatures;
using Vlc.DotNet.Forms;
using CameraController;


namespace CameraController
{
    public partial class OneView : Form
    {

        private Camera CameraForm;
        /// <summary>
        /// Static, so the table and its row count are shared by every OneView instance; the
        /// constructor and Load_DataTable each overwrite them for all views.
        /// </summary>
        private static int dt_Count;
        static DataTable current_dt;

        private string RTSP_Address = "";
        private string deviceName = "";
        private string deviceIP = "";
        private string deviceModel = "";
        private string deviceMac = "";
        private string status = "";
        /// <summary>
        /// Counts reconnect attempts since the stream was last seen ON; VLC_Clear and a poll that
        /// finds status "ON" reset it to 0, and values above 3 stop further retries.
        /// </summary>
        private int Reconnect_Times { get; set; } = 0;
        /// <summary>
        /// Held around Play in ReloadView and GetPreviewStatus and around Stop in
        /// vlcControl1_Stopped, so those calls from pool threads never overlap.
        /// </summary>
        object vlc_Lock = new object();
        /// <summary>
        /// Task of the last Stop queued by VLC_Clear; it starts completed so a Play with no earlier
        /// clear does not wait.
        /// </summary>
        private Task stopping = Task.CompletedTask;
        public OneView(DataTable dt, Camera cm)
        {
            InitializeComponent();
            CameraForm = cm;
            current_dt = dt;
            dt_Count = dt.Rows.Count;
        }

        /// <summary>
        /// Points VLC at a libvlc folder under the current working directory, chosen by process
        /// bitness: IntPtr.Size 4 selects win-x86, any other size win-x64.
        /// </summary>
        private void VlclibDirectoryNeed(object sender, VlcLibDirectoryNeededEventArgs e)
        {
            var currentAssembly = Directory.GetCurrentDirectory();
            var dir = new DirectoryInfo(Path.Combine(currentAssembly, "libvlc",
                           IntPtr.Size == 4 ? "win-x86" : "win-x64"));
            e.VlcLibDirectory = dir;
        }
        /// <summary>
        /// Only the first row of dt is used; an empty table leaves the view cleared with no image,
        /// and an empty SourceStream shows nothing beyond the cleared player.
        /// </summary>
        public void ReloadView(DataTable dt)
        {
            VLC_Clear(vlcControl1);
            VLC_MouseEnable();
            var dr = dt.Rows;
            if (dr.Count > 0)
            {
                RTSP_Address = dr[0]["SourceStream"].ToString();
                deviceName = dr[0]["deviceName"].ToString();
                deviceIP = dr[0]["ip"].ToString();
                deviceModel = dr[0]["model"].ToString();
                deviceMac = dr[0]["MAC"].ToString();
                // A non-empty Text marks the view as showing a device, so clicks select it.
                vlcControl1.Text = vlcControl1.Name;

                if (!string.IsNullOrEmpty(RTSP_Address))
                {
                    status = Power.GetStatus(deviceIP);
                    WriteLog.Write("Device IP: " + deviceIP + ", Status: " + status + ", RTSP Address: " + RTSP_Address);
                    // "not support" is a marker value, also written by the reconnect logic,
                    // meaning no stream should be attempted.
                    if (RTSP_Address == "not support")
                    {
                        vlcControl1.BackgroundImage = Resources.LiveStreamUnavailable;
                    }
                    else
                    {
                        if (status == "ON")
                        {
                            // Play is queued to the thread pool so that opening the network stream
                            // does not block the UI thread. It waits for the Stop that VLC_Clear
                            // queued, so that Stop cannot end the new stream.
                            vlcControl1.BackgroundImage = Resources.Connecting;
                            // Copied into a local so that a later VLC_Clear replacing the field
                            // does not change which Stop this work item waits for.
                            Task stop = stopping;
                            ThreadPool.QueueUserWorkItem(_ =>
                            {
                                try
                                {
                                    stop.Wait();
                                    // Muted before Play so the stream starts without sound.
                                    vlcControl_Mute(vlcControl1);
                                    lock (vlc_Lock)
                                    {
                                        vlcControl1.Play(RTSP_Address, new[] { ":network-caching=100" });
                                        WriteLog.Write($"Started playing RTSP stream from {RTSP_Address}");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog.Write($"Error while playing RTSP stream: {ex.Message}");
                                    vlcControl1.BackgroundImage = Resources.LiveStreamUnavailable;
                                }
                            });
                        }
                        else
                        {
                            vlcControl1.BackgroundImage = Resources.CameraOff;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the shared table that SearchForDevice filters; since the fields are static,
        /// every view sees the new table.
        /// </summary>
        public void Load_DataTable(DataTable dt)
        {
            current_dt = dt;
            dt_Count = dt.Rows.Count;
        }
        /// <summary>
        /// Picks the output named "directsound"; FirstOrDefault yields null when no output has that
        /// name, and that null is what gets assigned. Volume 0 and mute are then both set.
        /// </summary>
        private void vlcControl_Mute(VlcControl control)
        {
            var availableAudioOutputs = control.Audio.Outputs.All;
            AudioOutputDescription newAudioOutput = availableAudioOutputs.FirstOrDefault(x => x.Name == "directsound");
            control.Audio.Outputs.Current = newAudioOutput;
            control.Audio.Volume = 0;
            control.Audio.IsMute = true;
        }
        /// <summary>
        /// Only stops playback and resets the device fields through VLC_Clear.
        /// </summary>
        public void VLC_Dispose()
        {
            VLC_Clear(vlcControl1);
        }
        /// <summary>
        /// Cancels the Camera form's previous selection first; then, only when this view shows a
        /// device (Text is non-empty), copies its IP, model and MAC into the Camera form, refreshes
        /// its status and list displays and loads presets for that MAC.
        /// </summary>
        private void vlcControl1_Click(object sender, EventArgs e)
        {
            VlcControl control = (VlcControl)sender;
            CameraForm.SelectedPreviewCancel();
            if (!string.IsNullOrEmpty(control.Text))
            {
                CameraForm.devicebox.Text = deviceName;
                CameraForm.current_IP = deviceIP;
                CameraForm.current_Model = deviceModel;
                CameraForm.current_Mac = deviceMac;
                CameraForm.AFMFStatus_Print(CameraForm.current_IP);
                CameraForm.AutoTrackStatus_Print(CameraForm.current_IP, CameraForm.current_Model);

                CameraForm.TrackModeList_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.TrackSenseList_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.FrameSenseList_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.SelectedVLC = control;
                CameraForm.Preset_load(CameraForm.current_Mac);
            }
        }
        /// <summary>
        /// Turns VLC's own mouse and key handling off, enables the logo and sets an 18:11 aspect
        /// ratio; it is called on every reload.
        /// </summary>
        private void VLC_MouseEnable()
        {

            vlcControl1.Video.IsMouseInputEnabled = false;
            vlcControl1.Video.IsKeyInputEnabled = false;
            vlcControl1.Video.Logo.Enabled = true;
            vlcControl1.Video.AspectRatio = "18:11";
        }
        /// <summary>
        /// Filters the shared table by name and IP, loads the matches into this view and makes this
        /// device the Camera form's current one. CopyToDataTable throws InvalidOperationException
        /// when no row matches, so the device must exist in current_dt.
        /// </summary>
        public void SearchForDevice(deviceItem selectedItem)
        {

            // Single quotes are doubled so the filter expression stays valid: a name such as Cam'1
            // becomes 'Cam''1'. A null name or IP becomes an empty string in the concatenation.
            DataRow[] dr = current_dt.Select("deviceName = '" + selectedItem.DeviceName?.Replace("'", "''") + "' AND ip = '" + selectedItem.IP?.Replace("'", "''") + "'");
            DataTable SelectedItemDt = dr.CopyToDataTable();
            ReloadView(SelectedItemDt);
            CameraForm.devicebox.SelectedItem = null;
            // Picks the list entry whose MAC matches; if none matches, FirstOrDefault leaves the
            // selection null.
            CameraForm.devicebox.SelectedItem = CameraForm.devicebox.Items.Cast<deviceItem>().Where(x => x.MAC == selectedItem.MAC).FirstOrDefault();
            CameraForm.current_IP = selectedItem.IP;
            // Model and MAC come from the first matching row, not from selectedItem.
            CameraForm.current_Model = dr[0]["model"].ToString();
            CameraForm.current_Mac = dr[0]["MAC"].ToString();
            string[] list = CheckSupport.TrackModeList(selectedItem.model);
            // AddRange appends the model's track modes to whatever the list already holds.
            CameraForm.TrackModeList.Items.AddRange(list);
            CameraForm.AFMFStatus_Print(selectedItem.IP);
            CameraForm.AutoTrackStatus_Print(selectedItem.IP, selectedItem.model);
            CameraForm.TrackModeList_Print(selectedItem.IP, selectedItem.model);
            CameraForm.TrackSenseList_Print(selectedItem.IP, selectedItem.model);
            CameraForm.FrameSenseList_Print(selectedItem.IP, selectedItem.model);
            CameraForm.SelectedVLC = vlcControl1;
            CameraForm.Preset_load(CameraForm.current_Mac);     //預置點查找
            CameraForm.CorrectionBtn_CheckAndEnable(selectedItem.model);
            CameraForm.Open_PTZFBtn();

            CameraForm.GetDeviceStatusTimer.Enabled = true;
        }
        /// <summary>
        /// Resets every per-device field and the reconnect count to their empty state, so a later
        /// reload or poll starts fresh.
        /// </summary>
        private void VLC_Clear(VlcControl vc)
        {
            vc.BackgroundImage = null;
            // Stop runs on the thread pool so it does not block the caller.
            // vlcControl1_Stopped reconnects only while RTSP_Address is non-empty.
            stopping = Task.Run(() => vc.Stop());

            vc.Text = "";
            RTSP_Address = "";
            deviceName = "";
            deviceIP = "";
            deviceModel = "";
            deviceMac = "";
            status = "";
            Reconnect_Times = 0;
        }
        /// <summary>
        /// Runs the poll on a new thread each tick (every 5000 ms), because Power.GetStatus can
        /// wait up to 100 ms and then 500 ms more for a UDP reply.
        /// </summary>
        private void GetStatusTimer_Tick(object sender, EventArgs e)
        {
            new System.Threading.Thread(() =>
            {
                GetPreviewStatus();
            }).Start();
        }

        /// <summary>
        /// Does nothing until a stream address and a status are set, or once the address is "not
        /// support". Only a non-ON status leads to a fresh power query, and only an ON reply leads
        /// to a replay.
        /// </summary>
        private void GetPreviewStatus()
        {
            if (!string.IsNullOrEmpty(RTSP_Address) && !string.IsNullOrEmpty(status))
            {
                if (RTSP_Address == "not support")
                {
                    return;
                }
                else
                {
                    if (status == "ON")
                    {
                        // The stream has stayed up since the last poll, so a later drop counts
                        // from the start again.
                        Reconnect_Times = 0;
                        return;
                    }
                    else
                    {
                        // When the reply is anything but "ON", nothing changes, so status stays
                        // non-ON and the next tick queries again.
                        string status_new = Power.GetStatus(deviceIP);
                        if (status_new == "ON")
                        {
                            // Traced after one drop: vlcControl1_Stopped raises the count to 1 and
                            // this line to 2, so the replay below shows the CameraOff image; a
                            // count of 4 here ends the retries.
                            Trace.WriteLine($"[Reconnect_Times]: {++Reconnect_Times}");
                            if (Reconnect_Times > 3)
                            {
                                vlcControl1.BackgroundImage = Resources.LiveStreamUnavailable;
                                RTSP_Address = "not support";
                                return;
                            }
                            ThreadPool.QueueUserWorkItem(_ =>
                            {
                                try
                                {
                                    if (Reconnect_Times > 1)
                                    {
                                        vlcControl1.BackgroundImage = Resources.CameraOff;
                                    }
                                    else
                                    {
                                        vlcControl1.BackgroundImage = Resources.Connecting;
                                    }
                                    lock (vlc_Lock)
                                    {
                                        vlcControl1.Play(RTSP_Address, new[] { ":network-caching=100" });
                                        WriteLog.Write($"Reconnected and started playing RTSP stream from {RTSP_Address}");
                                        // Set only after Play succeeds, so the next tick sees "ON"
                                        // and resets the count.
                                        status = status_new;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog.Write($"Error while reconnecting RTSP stream: {ex.Message}");
                                    vlcControl1.BackgroundImage = Resources.LiveStreamUnavailable;
                                }
                            });
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Raised whenever the player stops; with an address still set it treats the stop as a drop
        /// and starts the reconnect path.
        /// </summary>
        private void vlcControl1_Stopped(object sender, VlcMediaPlayerStoppedEventArgs e)
        {
            VlcControl vc = sender as VlcControl;
            if (!string.IsNullOrEmpty(RTSP_Address))
            {
                Reconnect_Times++;
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    lock (vlc_Lock)
                    {
                        vc.Stop();
                    }
                    if (Reconnect_Times > 1)
                    {
                        vc.BackgroundImage = Resources.CameraOff;
                    }
                    else
                    {
                        vc.BackgroundImage = Resources.Connecting;
                    }
                    // Marks the device non-ON so GetPreviewStatus, here or on a later tick,
                    // queries the power state instead of returning early.
                    status = "Off-Line";
                    if (Reconnect_Times > 3)
                    {
                        vc.BackgroundImage = Resources.LiveStreamUnavailable;
                        RTSP_Address = "not support";
                    }
                    else
                    {
                        GetPreviewStatus();
                    }
                });
            }
        }
        /// <summary>
        /// Shows the device name as a marquee only when the Camera form has a selected device and
        /// this view is playing. If several video tracks exist, the last one's size is used.
        /// </summary>
        private void vlcControl1_MouseEnter(object sender, EventArgs e)
        {
            VlcControl control = sender as VlcControl;

            double width = 0;
            double height = 0;
            if (CameraForm.devicebox.SelectedItem != null)
            {
                if (control.IsPlaying)
                {
                    MediaTrackInfosStructure[] media = control.GetCurrentMedia().TracksInformations;
                    foreach (var item in media)
                    {
                        if (item.Type == Vlc.DotNet.Core.Interops.Signatures.MediaTrackTypes.Video)
                        {
                            Trace.WriteLine(string.Format("width:{0} Height:{1}", item.Video.Width, item.Video.Height));
                            width = item.Video.Width;
                            height = item.Video.Height;
                        }
                    }
                    // A size of 0×0 means no video track was found, so no marquee is shown.
                    if (width != 0 || height != 0)
                    {
                        control.Video.Marquee.Text = deviceName;
                        control.Video.Marquee.Color = Color.White.ToArgb();
                        // X follows the video width and Y its height. For a 1920×1080 track, X =
                        // 1920·7/192 = 70 and Y = 1080·7/108 = 70.
                        control.Video.Marquee.X = Convert.ToInt32(Math.Round(width * 7 / 192));
                        control.Video.Marquee.Y = Convert.ToInt32(Math.Round(height * 7 / 108));
                        control.Video.Marquee.Enabled = true;
                    }
                }
                return;

            }

        }
        /// <summary>
        /// Hides the marquee that MouseEnter showed.
        /// </summary>
        private void vlcControl1_MouseLeave(object sender, EventArgs e)
        {
            VlcControl control = sender as VlcControl;
            control.Video.Marquee.Enabled = false;
        }

        /// <summary>
        /// Hides the Camera form's previous and next buttons when this view loads.
        /// </summary>
        private void OneView_Load(object sender, EventArgs e)
        {
            CameraForm.previousBtn.Visible = false;
            CameraForm.nextBtn.Visible = false;

        }
    }
    /// <summary>
    /// Static UDP helpers that each send a fixed packet to the given IP on port 52381 and report
    /// the outcome as a string instead of throwing.
    /// </summary>
    class Power
    {
        /// <summary>
        /// Returns "OK" once the packet is sent, without waiting for any reply; any exception, such
        /// as an unresolvable host, is logged and returns "Error".
        /// </summary>
        public static string Set_Standby(string ip)
        {
            try
            {
                using UdpClient udpClient = new UdpClient();
                udpClient.Connect(ip, 52381);
                string Hex = "01000006000000008101040003ff";
                // Turns the hex text into bytes two characters at a time, taking only even
                // indexes: "0100" gives {0x01, 0x00}.
                Byte[] Packet = Enumerable.Range(0, Hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Hex.Substring(x, 2), 16)).ToArray();
                udpClient.Send(Packet, Packet.Length);
                return "OK";
            }
            catch (Exception ex)
            {
                WriteLog.Write("Set Standby Error" + ex.Message + ",IP= " + ip);
                return "Error";
            }
        }
        /// <summary>
        /// Same shape as Set_Standby with a different packet; "OK" only means the send did not
        /// throw.
        /// </summary>
        public static string Power_On(string ip)
        {
            try
            {
                UdpClient udpClient = new UdpClient();
                udpClient.Connect(ip, 52381);
                string Hex = "01000006000000008101040002ff";
                Byte[] Packet = Enumerable.Range(0, Hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Hex.Substring(x, 2), 16)).ToArray();
                udpClient.Send(Packet, Packet.Length);
                return "OK";
            }
            catch (Exception ex)
            {
                WriteLog.Write("Power ON Error:" + ex.Message + ",IP:" + ip);
                return "Error";
            }
        }
        /// <summary>
        /// Sends a query and waits up to 100 ms for the reply. Any exception, including a receive
        /// timeout or a reply shorter than two bytes, falls through to GetStatus_Retry.
        /// </summary>
        public static string GetStatus(string ip)
        {
            int timeout = 100;

            try
            {
                using UdpClient udpClient = new UdpClient();
                udpClient.Connect(ip, 52381);

                // Starts as the connected remote endpoint; Receive overwrites it with the sender
                // of the reply.
                IPEndPoint endPoint = (IPEndPoint)udpClient.Client.RemoteEndPoint;

                udpClient.Client.ReceiveTimeout = timeout;

                string Hex = "010000050000000081090400ff";
                byte[] Packet = Enumerable.Range(0, Hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Hex.Substring(x, 2), 16)).ToArray();

                udpClient.Send(Packet, Packet.Length);
                byte[] response = udpClient.Receive(ref endPoint);
                string hexResponse = BitConverter.ToString(response).Replace("-", "");
                // The last four hex characters are the last two bytes; this takes the first of
                // them. A reply ending in bytes 03 and one more byte gives "03".
                string statusByte = hexResponse.Substring(hexResponse.Length - 4, 2);
                udpClient.Close();

                if (statusByte == "02")
                {
                    return "ON";
                }

                if (statusByte == "03")
                {
                    return "Standby";
                }

                // Any other byte value is reported as "Off-Line".
                return "Off-Line";
            }
            catch (Exception)
            {
                return GetStatus_Retry(ip);
                
            }
        }

        /// <summary>
        /// Second attempt with a 500 ms timeout, sending to an explicit endpoint instead of a
        /// connected one. Every failure, including an IP string that IPAddress.Parse rejects,
        /// returns "Off-Line", so callers of GetStatus never see an exception.
        /// </summary>
        private static string GetStatus_Retry(string ip)
        {
            int timeout = 500;

            try
            {
                using UdpClient udpClient = new UdpClient();
                IPAddress ipAddress = IPAddress.Parse(ip);
                IPEndPoint remoteEndPoint = new IPEndPoint(ipAddress, 52381);
                // Passed by ref to Receive, which replaces it with the reply's sender.
                IPEndPoint localEndPoint = new IPEndPoint(ipAddress, 39749);

                udpClient.Client.ReceiveTimeout = timeout;

                string Hex = "010000050000000081090400ff";
                byte[] Packet = Enumerable.Range(0, Hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Hex.Substring(x, 2), 16)).ToArray();

                udpClient.Send(Packet, Packet.Length, remoteEndPoint);
                byte[] response = udpClient.Receive(ref localEndPoint);
                string hexResponse = BitConverter.ToString(response).Replace("-", "");
                string statusByte = hexResponse.Substring(hexResponse.Length - 4, 2);
                udpClient.Close();

                if (statusByte == "02")
                {
                    return "ON";
                }

                if (statusByte == "03") 
                {
                    return "Standby";
                }

                return "Off-Line";
            }
            catch(Exception)
            {
                return "Off-Line";
            }

        }
    }
}

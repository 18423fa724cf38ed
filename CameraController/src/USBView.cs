/*
 * Plays the live feed of a chosen USB camera in an embedded VLC player and passes the parent
 * Camera form's zoom, pan, focus, preset and tracking commands to that device through
 * UvcExtensionApi. Reload_DeviceBox fills the parent's device list with UsbDevice items.
 * SearchToView then starts playback, stores the device in SelectedUsbDevice and starts background
 * reads that update the parent's focus and tracking controls through Invoke. The command methods
 * do nothing while SelectedUsbDevice is null. The Set and Change methods write the new value, wait
 * 500 ms, then read the status back. A three-second timer checks that the playing device is still
 * listed; if it is gone, the timer turns off the preset and PTZF controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CameraController.Properties;
using Vlc.DotNet.Core.Interops.Signatures;
using Vlc.DotNet.Forms;

namespace CameraController
{
    public partial class USBView : Form
    {
        /// <summary>
        /// Parent form that owns the device box, buttons and lists. Every UI change made from a
        /// worker thread goes through Invoke on this form or on one of its lists.
        /// </summary>
        private Camera CameraForm;
        /// <summary>
        /// Set by SelectCamera to the first video format whose SubType contains "[".
        /// </summary>
        private UsbCamera SelectedUSBcamera = null;
        /// <summary>
        /// Last focus mode read from the device. "Auto" and "Manual" are the handled values; any
        /// other value turns off the AF/MF button. AFMFStatus_Change and Focus decide from this
        /// cached value, so it is only as current as the last AFMF_GetStatus thread.
        /// </summary>
        private string AFMF_Status = "Auto";
        private string AutoFramingSwitch_Status = "On";
        /// <summary>
        /// Combined tracking/framing switch state: "On", "Off", or anything else, which is treated
        /// as an error. AutoTracking_SetStatus picks its toggle direction from this value.
        /// </summary>
        private string AutoTrackingSwitch_Status = "On";
        /// <summary>
        /// Device that all commands target; null means nothing is selected.
        /// </summary>
        private UsbDevice SelectedUsbDevice = null;
        private object PTZF_GetStatus = new object();
        public USBView(Camera cm)
        {
            // InitializeComponent must run before vlcControl_initial, because vlcControl1 does not
            // exist until it does.
            InitializeComponent();
            vlcControl_initial();
            this.Dock = DockStyle.Fill;
            CameraForm = cm;

            var devices = UsbCamera.FindDevices();
            var vlc_device = UvcExtensionApi.FindUsbDevice();

            {
                // Logs each DirectShow camera with its zero-based position, for example
                // "0:<device>".
                int i = 0;
                foreach (var device in devices)
                {
                    WriteLog.Write(string.Format("{0}:{1}", i, device));
                    i++;
                }
            }
        }
        /// <summary>
        /// Rebuilds the parent's device box from a fresh enumeration. Duplicate friendly names get
        /// a numbered suffix: the first "Cam" is shown as-is and stores count 1; the second becomes
        /// "Cam #1" and stores 2; the third becomes "Cam #2". The box is cleared before the null
        /// check, so a null enumeration leaves it empty.
        /// </summary>
        public void Reload_DeviceBox()
        {
            Dictionary<string, int> _Duplicate_check = new Dictionary<string, int>();

            var vlc_device = UvcExtensionApi.FindUsbDevice();
            CameraForm.devicebox.Items.Clear();
            if (vlc_device != null)
            {
                foreach (var device in vlc_device)
                {
                    string name;
                    if (_Duplicate_check.ContainsKey(device.friendlyName))
                    {
                        int index_of_duplicate_device = _Duplicate_check[device.friendlyName];
                        name = device.friendlyName + string.Format(" #{0}", index_of_duplicate_device);
                        _Duplicate_check[device.friendlyName] = index_of_duplicate_device + 1;
                    }
                    else
                    {
                        _Duplicate_check.Add(device.friendlyName, 1);
                        name = device.friendlyName;
                    }
                    // The project name is queried per device path. Later, CheckSupport uses it to
                    // decide whether tracking settings come from the device or from saved memory.
                    string ProjectName = UvcExtensionApi.GetProjectName(device.devicePath);

                    CameraForm.devicebox.Items.Add(new UsbDevice(device.devicePath, name, ProjectName));
                }

            }
        }

        /// <summary>
        /// Selects a device: starts its stream, reads every status the parent shows, and sets up
        /// the presets and PTZF buttons. The VLC options pick the DirectShow video device by
        /// friendly name, turn off audio and set 300 ms of live caching.
        /// </summary>
        public void SearchToView(UsbDevice usbDevice)
        {
            System.Diagnostics.Trace.WriteLine("Selected UsbDevice -> DevicePath:" + usbDevice.devicePath + ",FriendlyName:" + usbDevice.friendlyName + ",ProjectName:" + usbDevice.ProjectName);

            var options = new string[]
            {
                ":dshow-vdev="+usbDevice.friendlyName,
                ":dshow-adev=none",
                ":live-caching=300"
            };

            // Play is queued on the thread pool so opening the stream does not block the caller.
            // The status reads below start without waiting for playback.
            ThreadPool.QueueUserWorkItem((_) => vlcControl1.Play("dshow://", options));

            // Must be assigned before the Set methods run, since they read it rather than taking a
            // device argument.
            SelectedUsbDevice = usbDevice;

            //add：取得可選擇AutoTracking的List
            string[] Show_TrackModeList = CheckSupport.TrackModeList(SelectedUsbDevice.ProjectName);
            // The mode list is appended to here, not cleared.
            CameraForm.TrackModeList.Items.AddRange(Show_TrackModeList);

            // Each of these five calls starts its own thread. They run at the same time and update
            // the controls in whatever order they finish.
            AFMF_GetStatus(SelectedUsbDevice);
            AutoTracking_GetStatus(SelectedUsbDevice);
            TrackingMode_GetStatus(SelectedUsbDevice);
            TrackingSensitivity_GetStatus(SelectedUsbDevice);
            FramingSensitivity_GetStatus(SelectedUsbDevice);

            CameraForm.devicebox.Text = usbDevice.ToString();
            // The Tag holds the device so that the timer and the MouseEnter overlay can find it. A
            // non-null Tag is what turns on the disconnection check and the name overlay.
            vlcControl1.Tag = usbDevice;
            CameraForm.SelectedVLC = vlcControl1;
            CameraForm.Preset_load(usbDevice.friendlyName);

            CameraForm.Open_PTZFBtn();
            CorrectionBtn_CheckAndEnable(usbDevice.ProjectName);
        }

        /// <summary>
        /// Enables the correction button only for models in SupportModelList_UsbTrack. This is the
        /// same list that decides, in the GetStatus methods, whether values are read from the
        /// device or from saved memory.
        /// </summary>
        private void CorrectionBtn_CheckAndEnable(string ProjectName)
        {
            if (CheckSupport.SupportModelList_UsbTrack.Contains(ProjectName))
            {
                CameraForm.CorrectionBtn.Enabled = true;
            }
            else
            {
                CameraForm.CorrectionBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Points VLC at the libvlc folder under the current working directory. It chooses win-x86
        /// when IntPtr.Size is 4 (a 32-bit process) and win-x64 otherwise.
        /// </summary>
        private void VlclibDirectoryNeed(object sender, Vlc.DotNet.Forms.VlcLibDirectoryNeededEventArgs e)
        {
            var currentAssembly = Directory.GetCurrentDirectory();
            var currentDirectory = new DirectoryInfo(Path.Combine(currentAssembly, "libvlc", IntPtr.Size == 4 ? "win-x86" : "win-x64"));
            e.VlcLibDirectory = currentDirectory;
        }
        /// <summary>
        /// Uses the first format whose SubType contains "[". If no format matches,
        /// SelectedUSBcamera keeps its previous value and nothing is logged.
        /// </summary>
        private void SelectCamera(int CameraIndex)
        {
            var modes = UsbCamera.GetVideoFormat(CameraIndex);
            foreach (var mode in modes)
            {
                if (mode.SubType.Contains("["))
                {
                    SelectedUSBcamera = new UsbCamera(CameraIndex, mode);
                    WriteLog.Write("selectedIndex:" + CameraIndex.ToString());
                    break;
                }
            }
        }

        /// <summary>
        /// The command string and speed are passed through unchanged with the selected device's
        /// path. Nothing is sent when no device is selected.
        /// </summary>
        public void Zoom(string Command, int speed)
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.Zoom(SelectedUsbDevice.devicePath, Command, speed);
            }
        }
        /// <summary>
        /// Ends a zoom started by Zoom on the selected device.
        /// </summary>
        public void Zoom_Stop()
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.Zoom_Stop(SelectedUsbDevice.devicePath);
            }
        }

        /// <summary>
        /// Pan/tilt counterpart of Zoom; the command and speed go straight to UvcExtensionApi.
        /// </summary>
        public void PTH(string Command, int speed)
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.PTH(SelectedUsbDevice.devicePath, Command, speed);
            }
        }
        public void PTH_Stop()
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.PTH_Stop(SelectedUsbDevice.devicePath);
            }
        }

        /// <summary>
        /// The device query runs on a new thread so a slow UVC read does not freeze the UI. The
        /// result is written to the shared AFMF_Status field, then applied on the UI thread. "Auto"
        /// shows the AF image and turns off Near/Far. "Manual" shows the MF image and turns them
        /// on. Any other value turns off only the AF/MF button and leaves Near/Far as they were.
        /// </summary>
        public void AFMF_GetStatus(UsbDevice device)
        {
            if (device != null)
            {
                new Thread(() =>
                {
                    AFMF_Status = UvcExtensionApi.GetAFMF_Status(device.devicePath);
                    CameraForm.Invoke((MethodInvoker)delegate
                    {
                        if (AFMF_Status == "Auto")
                        {
                            CameraForm.AFMFBtn.Enabled = true;
                            CameraForm.AFMFBtn.BackgroundImage = Resources.btn_camera_af_n_property_af;
                            CameraForm.NearBtn.Enabled = false;
                            CameraForm.FarBtn.Enabled = false;
                        }
                        else if (AFMF_Status == "Manual")
                        {
                            CameraForm.AFMFBtn.Enabled = true;
                            CameraForm.AFMFBtn.BackgroundImage = Resources.btn_camera_mf_property_mf;
                            CameraForm.NearBtn.Enabled = true;
                            CameraForm.FarBtn.Enabled = true;
                        }
                        else
                        {
                            CameraForm.AFMFBtn.Enabled = false;
                        }
                    });

                }).Start();
            }
        }
        /// <summary>
        /// Toggles focus mode based on the cached status and logs the choice to the usage CSV. If
        /// the cached value is neither "Auto" nor "Manual", nothing is written, but the method
        /// still waits and reads again.
        /// </summary>
        public void AFMFStatus_Change()
        {
            if (SelectedUsbDevice != null)
            {
                if (AFMF_Status == "Auto")
                {
                    UserExperience.WriteToCSV("camera", "af_mf", "select_mf");
                    UvcExtensionApi.SetAFMF_Status(SelectedUsbDevice.devicePath, "Manual");
                }
                else if (AFMF_Status == "Manual")
                {
                    UserExperience.WriteToCSV("camera", "af_mf", "select_af");
                    UvcExtensionApi.SetAFMF_Status(SelectedUsbDevice.devicePath, "Auto");
                }
                // Sleeps on the calling thread for 500 ms so the device can apply the change
                // before the status is read back.
                Thread.Sleep(500);
                AFMF_GetStatus(SelectedUsbDevice);
            }
        }
        /// <summary>
        /// Supported models query tracking and framing separately. "On" wins if either is On.
        /// Otherwise "Off" applies if either is Off. Otherwise the state is "Error". For example,
        /// tracking "Off" with framing "Error" gives "Off". Other models fall back to the
        /// AutoTracking value in the parent's saved memory for that path.
        /// </summary>
        public void AutoTracking_GetStatus(UsbDevice device)
        {
            if (device != null)
            {
                new Thread(() =>
                {
                    string AutoTrackingStatus = "";
                    string AutoFramingStatus = "";

                    if (CheckSupport.SupportModelList_UsbTrack.Contains(device.ProjectName))
                    {
                        AutoTrackingStatus = UvcExtensionApi.GetTracking_Status(device.devicePath);
                        AutoFramingStatus = UvcExtensionApi.GetFraming_Status(device.devicePath);

                        if (AutoTrackingStatus == "On" || AutoFramingStatus == "On")
                        {
                            AutoTrackingSwitch_Status = "On";
                        }
                        else if (AutoTrackingStatus == "Off" || AutoFramingStatus == "Off")
                        {
                            AutoTrackingSwitch_Status = "Off";
                        }
                        else
                        {
                            AutoTrackingSwitch_Status = "Error";
                        }
                    }
                    else
                    {
                        AutoTrackingSwitch_Status = CameraForm.GetLastMemory(device.devicePath).AutoTracking;
                    }
                    CameraForm.Invoke((MethodInvoker)delegate
                    {
                        // While tracking is on, the mode and sensitivity lists are locked. Turning
                        // it off unlocks them. An error state turns off only the switch button.
                        if (AutoTrackingSwitch_Status == "On")
                        {
                            CameraForm.AutoTrackBtn.Enabled = true;
                            CameraForm.TrackModeList.Enabled = false;
                            CameraForm.TrackSenseList.Enabled = false;
                            CameraForm.FrameSenseList.Enabled = false;
                            CameraForm.AutoTrackBtn.BackgroundImage = Resources.switch_on_status_true;
                        }
                        else if (AutoTrackingSwitch_Status == "Off")
                        {
                            CameraForm.AutoTrackBtn.Enabled = true;
                            CameraForm.TrackModeList.Enabled = true;
                            CameraForm.TrackSenseList.Enabled = true;
                            CameraForm.FrameSenseList.Enabled = true;
                            CameraForm.AutoTrackBtn.BackgroundImage = Resources.switch_off_status_false;
                        }
                        else
                        {
                            CameraForm.AutoTrackBtn.Enabled = false;
                        }
                    });

                }).Start();
            }
        }

        /// <summary>
        /// Switches tracking by recalling preset 81 when it is currently On and preset 80 when it
        /// is Off, then saves the new state. The other three memory fields are passed as empty
        /// strings. If the cached state is neither value, no recall or save is made.
        /// </summary>
        public void AutoTracking_SetStatus()
        {
            if (SelectedUsbDevice != null)
            {
                if (AutoTrackingSwitch_Status == "On")
                {
                    Preset_Recall(SelectedUsbDevice.devicePath, 81);
                    CameraForm.SaveLastMemory(SelectedUsbDevice.devicePath, "Off","","","");
                }
                else if (AutoTrackingSwitch_Status == "Off")
                {
                    Preset_Recall(SelectedUsbDevice.devicePath, 80);
                    CameraForm.SaveLastMemory(SelectedUsbDevice.devicePath, "On", "", "", "");
                }

                Thread.Sleep(500);
                AutoTracking_GetStatus(SelectedUsbDevice);
            }
        }

        /// <summary>
        /// An "Error" result clears the selection by setting SelectedIndex to -1. Any other string
        /// is put into the list's Text, including values not in its items.
        /// </summary>
        public void TrackingMode_GetStatus(UsbDevice device)
        {
            if (device != null)
            {
                new Thread(() =>
                {
                    string TrackingMode = "";
                    if (CheckSupport.SupportModelList_UsbTrack.Contains(device.ProjectName))
                    {
                        TrackingMode = UvcExtensionApi.GetTrackingMode_Status(device.devicePath, device.ProjectName);
                    }
                    else
                    {
                        TrackingMode = CameraForm.GetLastMemory(device.devicePath).TrackMode;

                    }
                    if (TrackingMode != "Error")
                    {
                        CameraForm.Invoke((MethodInvoker)delegate
                        {
                            CameraForm.TrackModeList.Text = TrackingMode;
                        });
                    }
                    else
                    {
                        CameraForm.Invoke((MethodInvoker)delegate
                        {
                            CameraForm.TrackModeList.SelectedIndex = -1;
                        });
                    }
                }).Start();
            }
        }
        /// <summary>
        /// Writes the mode to the device and also saves it to memory, so unsupported models can
        /// later read it back through GetLastMemory. The switch state is re-read too, because it
        /// depends on the same device settings.
        /// </summary>
        public void TrackingMode_SetStatus(string SelectedMode)
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.SetTrackingMode_Status(SelectedUsbDevice.devicePath, SelectedMode);
                CameraForm.SaveLastMemory(SelectedUsbDevice.devicePath, "", SelectedMode, "", "");
                Thread.Sleep(500);
                TrackingMode_GetStatus(SelectedUsbDevice);
                AutoTracking_GetStatus(SelectedUsbDevice);
            }
        }

        /// <summary>
        /// Same pattern as TrackingMode_GetStatus: read from the device for supported models,
        /// otherwise from saved memory. Here, Invoke is called on the TrackSenseList control
        /// itself.
        /// </summary>
        public void TrackingSensitivity_GetStatus(UsbDevice device)
        {
            if (device != null)
            {
                new Thread(() =>
                {
                    string SensitivityLevel = "";
                    if (CheckSupport.SupportModelList_UsbTrack.Contains(device.ProjectName))
                    {
                        SensitivityLevel = UvcExtensionApi.GetTrackingSensitivity_Status(device.devicePath);
                    }
                    else
                    {
                        SensitivityLevel = CameraForm.GetLastMemory(device.devicePath).TrackingSensitivity;
                    }
                    if (SensitivityLevel != "Error")
                    {
                        CameraForm.TrackSenseList.Invoke((MethodInvoker)delegate
                        {
                            CameraForm.TrackSenseList.Text = SensitivityLevel;
                        });
                    }
                    else
                    {
                        CameraForm.TrackSenseList.Invoke((MethodInvoker)delegate
                        {
                            CameraForm.TrackSenseList.SelectedIndex = -1;
                        });
                    }
                }).Start();
            }
        }
        /// <summary>
        /// Saves the level into the third memory slot, then re-reads both the sensitivity and the
        /// tracking switch after the 500 ms wait.
        /// </summary>
        public void TrackingSensitivity_SetStatus(string SensitivityLevel)
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.SetTrackingSensitivity_Status(SelectedUsbDevice.devicePath, SensitivityLevel);
                CameraForm.SaveLastMemory(SelectedUsbDevice.devicePath, "", "", SensitivityLevel, "");
                Thread.Sleep(500);
                TrackingSensitivity_GetStatus(SelectedUsbDevice);
                AutoTracking_GetStatus(SelectedUsbDevice);
            }
        }
        /// <summary>
        /// Framing counterpart of TrackingSensitivity_GetStatus. "Error" clears the selection; any
        /// other value becomes the list text.
        /// </summary>
        public void FramingSensitivity_GetStatus(UsbDevice device)
        {
            if (device != null)
            {
                new Thread(() =>
                {
                    string SensitivityLevel = "";
                    if (CheckSupport.SupportModelList_UsbTrack.Contains(device.ProjectName))
                    {
                        SensitivityLevel = UvcExtensionApi.GetFramingSensitivity_Status(device.devicePath);
                    }
                    else
                    {
                        SensitivityLevel = CameraForm.GetLastMemory(device.devicePath).FramingSensitivity;

                    }
                    if (SensitivityLevel != "Error")
                    {
                        CameraForm.FrameSenseList.Invoke((MethodInvoker)delegate
                        {
                            CameraForm.FrameSenseList.Text = SensitivityLevel;
                        });
                    }
                    else
                    {
                        CameraForm.FrameSenseList.Invoke((MethodInvoker)delegate
                        {
                            CameraForm.FrameSenseList.SelectedIndex = -1;
                        });
                    }
                }).Start();
            }
        }
        /// <summary>
        /// Saves the level into the fourth memory slot; otherwise it follows the same write, wait,
        /// re-read order as the other Set methods.
        /// </summary>
        public void FramingSensitivity_SetStatus(string SensitivityLevel)
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.SetFramingSensitivity_Status(SelectedUsbDevice.devicePath, SensitivityLevel);
                CameraForm.SaveLastMemory(SelectedUsbDevice.devicePath, "", "", "", SensitivityLevel);
                Thread.Sleep(500);
                FramingSensitivity_GetStatus(SelectedUsbDevice);
                AutoTracking_GetStatus(SelectedUsbDevice);
            }
        }

        /// <summary>
        /// Sends a single framing-correction command. The button that triggers it is enabled only
        /// for supported models by CorrectionBtn_CheckAndEnable.
        /// </summary>
        public void FramingCorrection_Trigger()
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.Framing_Correction(SelectedUsbDevice.devicePath);
            }
        }

        /// <summary>
        /// Focus steps are sent only in manual mode, judged by the cached AFMF_Status. Calls made
        /// before the first status read completes are ignored.
        /// </summary>
        public void Focus(string Command)
        {
            if (SelectedUsbDevice != null && AFMF_Status == "Manual")
            {
                UvcExtensionApi.Focus(SelectedUsbDevice.devicePath, Command);
            }
        }

        /// <summary>
        /// Requires a selected device, but sends the command to the devicePath argument, which may
        /// differ from the selected device's path.
        /// </summary>
        public void Preset_Recall(string devicePath, int Preset_Address)
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.Preset_Recall(devicePath, Preset_Address);
            }
        }
        public void Preset_Set(string devicePath, int Preset_Address)
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.Preset_Set(devicePath, Preset_Address);
            }
        }

        /// <summary>
        /// Same guard as Preset_Recall: a device must be selected, and the command goes to the
        /// given path.
        /// </summary>
        public void Preset_Reset(string devicePath, int Preset_Address)
        {
            if (SelectedUsbDevice != null)
            {
                UvcExtensionApi.Preset_Reset(devicePath, Preset_Address);
            }
        }

        /// <summary>
        /// Clears the selection and stops playback on the thread pool. The check timer is turned
        /// off even when nothing was selected.
        /// </summary>
        public void CancelSelectedDevice_USB()
        {
            if (SelectedUsbDevice != null)
            {
                SelectedUsbDevice = null;
                ThreadPool.QueueUserWorkItem((_) => vlcControl1.Stop());
            }
            CheckUSBDeviceTimer.Enabled = false;
        }

        /// <summary>
        /// Hides the parent's previous and next buttons whenever this view loads.
        /// </summary>
        private void USBView_Load(object sender, EventArgs e)
        {
            CameraForm.previousBtn.Visible = false;
            CameraForm.nextBtn.Visible = false;
        }

        private void testBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the device's friendly name as a VLC marquee while a stream is playing. The size
        /// comes from the last video track listed in the media's track information.
        /// </summary>
        private void vlcControl_MouseEnter(object sender, EventArgs e)
        {
            VlcControl vlcControl = (VlcControl)sender;
            double Video_Width = 0;
            double Video_Height = 0;

            if (vlcControl.Tag != null)
            {
                if (vlcControl.IsPlaying)
                {
                    MediaTrackInfosStructure[] media = vlcControl.GetCurrentMedia().TracksInformations;
                    foreach (var item in media)
                    {
                        MediaTrackInfosStructure medium = item;
                        if (medium.Type == MediaTrackTypes.Video)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("width:{0} Height:{1}", medium.Video.Width, medium.Video.Height));
                            WriteLog.Write(string.Format("{0} => width:{1} Height:{2}", ((UsbDevice)vlcControl.Tag).friendlyName, medium.Video.Width, medium.Video.Height));

                            Video_Width = medium.Video.Width;
                            Video_Height = medium.Video.Height;
                        }
                    }
                    // Both values stay 0 only when no video track was found; in that case no
                    // overlay is shown.
                    if (Video_Width == 0 && Video_Height == 0) { return; }
                    vlcControl.Video.Marquee.Text = ((UsbDevice)vlcControl.Tag).friendlyName;
                    vlcControl.Video.Marquee.Color = System.Drawing.Color.White.ToArgb();
                    // X is scaled from the width and Y from the height. A 1920×1080 stream gives
                    // X = 70 and Y = 70.
                    vlcControl.Video.Marquee.X = Convert.ToInt32(Math.Round(Video_Width * 7 / 192));
                    vlcControl.Video.Marquee.Y = Convert.ToInt32(Math.Round(Video_Height * 7 / 108));
                    vlcControl.Video.Marquee.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Hides the name overlay again as soon as the pointer leaves the video.
        /// </summary>
        private void vlcControl_MouseLeave(object sender, EventArgs e)
        {
            VlcControl vlcControl = (VlcControl)sender;
            vlcControl.Video.Marquee.Enabled = false;
        }

        /// <summary>
        /// Stops VLC from handling keyboard and mouse input itself, and forces an 18:11 display
        /// aspect ratio.
        /// </summary>
        private void vlcControl_initial()
        {
            vlcControl1.Video.IsKeyInputEnabled = false;
            vlcControl1.Video.IsMouseInputEnabled = false;
            vlcControl1.Video.AspectRatio = "18:11";
        }

        /// <summary>
        /// Runs every 3000 ms. It acts only while the parent's group box shows "USB Device" and a
        /// device is playing. On any other selection, the timer turns itself off.
        /// </summary>
        private void CheckUSBDeviceTimer_Tick(object sender, EventArgs e)
        {
            //USB Device Check
            string selectstring = CameraForm.groupbox.SelectedItem.ToString();

            if (selectstring == "USB Device") 
            {
                if (vlcControl1.Tag != null)
                {
                    int deviceCount = 0;
                    var vlc_device = UvcExtensionApi.FindUsbDevice();
                    if (vlc_device != null)
                    {
                        List<UsbMediaDevice> devices = new List<UsbMediaDevice>(vlc_device);
                        var Current_Device_devicePath = ((UsbDevice)vlcControl1.Tag).devicePath;
                        // Matches the playing device by device path. A null enumeration leaves the
                        // count at 0, so it is treated as a disconnection.
                        deviceCount = devices.Cast<UsbMediaDevice>().Where(x => x.devicePath == Current_Device_devicePath).Count();
                    }
                    // On disconnection, stops the parent's status polling, turns off PTZF and
                    // AF/MF, and blanks presets 1 to 9. Each "presetN" and "contentN" control is
                    // looked up by name, and the first match is used.
                    if (deviceCount == 0)//No USB device connection Reset
                    {
                        CameraForm.GetDeviceStatusTimer.Enabled = false;

                        CameraForm.Close_PTZFBtn();
                        CameraForm.AFMFBtn.Enabled = false;

                        for (int i = 1; i <= 9; i++)
                        {
                            Control[] preset = CameraForm.Controls.Find("preset" + i.ToString(), true);
                            Control[] content = CameraForm.Controls.Find("content" + i.ToString(), true);
                            preset[0].BackgroundImage = null;
                            preset[0].Enabled = false;
                            content[0].Visible = true;
                        }

                        CameraForm.Preset_setBtn.Enabled = false;
                        CameraForm.preset_resetBtn.Enabled = false;
                        CameraForm.PresetPage.Enabled = false;
                        // The timer is turned off before the message box because a WinForms timer
                        // keeps ticking during a modal dialog. Leaving it on would stack repeated
                        // warnings.
                        CheckUSBDeviceTimer.Enabled = false;
                        MessageBox.Show("Please check your USB device connection", "Camera Controller");
                    }
                    else
                    {
                        // While the device is still present, this tick also drives the parent's
                        // status refresh directly.
                        CameraForm.GetDeviceStatusTimer_Tick(null, null);
                    }
                }
            }
            else
            {
                CheckUSBDeviceTimer.Enabled = false;
            }
        }
    }
    /// <summary>
    /// Entry stored in the parent's device box. It carries the path used for every command, the
    /// display name and the model project name.
    /// </summary>
    public class UsbDevice
    {
        public UsbDevice(string devicePath, string friendlyName, string ProjectName)
        {
            this.devicePath = devicePath;
            this.friendlyName = friendlyName;
            this.PresetId = devicePath.Replace("\\", "").Replace("?", "").Replace("#", "_").Replace("{", "");
            this.ProjectName = ProjectName;

            System.Diagnostics.Trace.WriteLine("devicePath:" + this.devicePath + ",friendlyName:" + this.friendlyName + ",PresetId:" + this.PresetId + ",ProjectName:" + this.ProjectName);
        }

        public string devicePath { get; set; }
        public string friendlyName { get; set; }
        public string friendlyNameForVlc { get; set; }
        public string PresetId { get; set; }
        public string ProjectName { get; set; }

        /// <summary>
        /// Shortens names longer than 14 characters for the device box. A name with " #" keeps its
        /// first 12 characters plus "..." and its last 2. For example, "Conference Camera #1"
        /// becomes "Conference C...#1", and a "#10" suffix would show only "10". Other long names
        /// keep their first 14 characters plus "...". Names of 14 characters or fewer are returned
        /// unchanged.
        /// </summary>
        public override string ToString()
        {
            if (friendlyName.Length > 14)
            {
                string showedName = "";
                if (friendlyName.Contains(" #"))
                {
                    showedName = friendlyName.Substring(0, 12) + "..." + friendlyName.Substring(friendlyName.Length - 2, 2);
                    return showedName;
                }
                else
                {
                    showedName = friendlyName.Substring(0, 14) + "...";
                    return showedName;
                }
            }
            else
            {
                return friendlyName;
            }
        }
    }
}

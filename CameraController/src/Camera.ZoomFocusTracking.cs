/*
 * Drives a camera control form's zoom, pan-tilt and zoom speed bars, focus, autofocus switch,
 * auto-tracking and framing settings, and preset thumbnail grid. Each device action goes to a
 * network camera through PTZF when current_IP is non-empty, and otherwise to usbView when the
 * selected group is "USB Device". Buttons swap hover, pressed, normal and disabled images keyed by
 * their Tag string. The ..._Print methods start a background thread, read the device or saved
 * status under PTZF_GetStatus_Lock, and push results to the controls with Invoke. They also write
 * AFMF_Status and AutoTrackSwitch_Status, which the click handlers read to decide which way to
 * toggle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CameraController.Properties;
using System.Threading.Tasks;
using System.Net.Http;
using System.Threading;
using System.IO;
using System.Drawing.Imaging;
using System.Linq;
using Dapper;
using System.Media;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.ServiceModel.PeerResolvers;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Security.Policy;

namespace CameraController
{
    public partial class Camera : Form
    {
        #region Zoom
        /// <summary>
        /// Restores the normal image when the pointer leaves. Tag "Tele" selects the zoom-in image
        /// and "Wide" the zoom-out image; any other Tag leaves the image unchanged.
        /// </summary>
        private void ZoomBtn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Tele":
                    btn.BackgroundImage = Resources.btn_camera_zoom_in_n_property_in__status_normal;
                    break;
                case "Wide":
                    btn.BackgroundImage = Resources.btn_camera_zoom_out_n_property_out__status_normal;
                    break;
            }
        }
        /// <summary>
        /// Async void press handler: shows the pressed image, logs the click, then sends the Tag
        /// string itself ("Tele" or "Wide") as the zoom direction at the current Zoom_Speed. If
        /// neither the network nor the USB branch applies, nothing is sent, but the lock is still
        /// released.
        /// </summary>
        private async void ZoomBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Tele":
                    btn.BackgroundImage = Resources.btn_camera_zoom_in_p_property_in__status_pressed;
                    UserExperience.WriteToCSV("camera", "zoom+", "click");
                    break;
                case "Wide":
                    btn.BackgroundImage = Resources.btn_camera_zoom_out_p_property_out__status_pressed;
                    UserExperience.WriteToCSV("camera", "zoom-", "click");
                    break;
            }
            // MouseUp waits on the same lock before it sends the stop. So a quick click cannot
            // deliver the stop before this start command has been issued.
            await PTZF_Control_Lock.WaitAsync();
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.Zoom(current_IP, btn.Tag.ToString(), Zoom_Speed);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.Zoom(btn.Tag.ToString(), Zoom_Speed);
            }
            Debug.WriteLine("mouse down");
            PTZF_Control_Lock.Release();


        }
        /// <summary>
        /// Release handler: shows the hover image, because the pointer is still over the button,
        /// then stops the zoom on whichever device the press targeted.
        /// </summary>
        private async void ZoomBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Tele":
                    btn.BackgroundImage = Resources.btn_camera_zoom_in_h_property_in__status_hover;
                    break;
                case "Wide":
                    btn.BackgroundImage = Resources.btn_camera_zoom_out_h_property_out__status_hover;
                    break;
            }
            await PTZF_Control_Lock.WaitAsync();
            // The 50 ms wait happens while the lock is held. The stop therefore goes out at least
            // 50 ms after this handler gets the lock, and any other zoom command queued on the
            // lock also waits.
            await Task.Delay(50);
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.ZoomStop(current_IP);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.Zoom_Stop();
            }
            Debug.WriteLine("mouse up");
            PTZF_Control_Lock.Release();
        }

        /// <summary>
        /// One-shot starter. It copies its Tag, the direction, into ZoomEXE, starts ZoomEXE at 50
        /// ms, and disables itself so it fires only once per enable.
        /// </summary>
        private void ZoomStart_Tick(object sender, EventArgs e)
        {
            ZoomEXE.Tag = ZoomStart.Tag;
            ZoomEXE.Interval = 50;
            ZoomEXE.Enabled = true;
            ZoomStart.Enabled = false;

        }

        /// <summary>
        /// Resends the zoom command on each 50 ms tick while ZoomEXE is enabled. Direction comes
        /// from the Tag copied by ZoomStart_Tick, and speed is read from Zoom_Speed on every tick,
        /// so a speed change applies on the next tick.
        /// </summary>
        private void ZoomEXE_Tick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.Zoom(current_IP, ZoomEXE.Tag.ToString(), Zoom_Speed);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.Zoom(ZoomEXE.Tag.ToString(), Zoom_Speed);
            }
        }
        #endregion

        #region Speed_Bar
        /// <summary>
        /// Raises the pan-tilt speed by one step, up to 24. At 24 the click does nothing.
        /// </summary>
        private void PTSAdd_Click(object sender, EventArgs e)
        {
            if (PTSBar.Value != 24)
            {
                PTSBar.Value += 1;
            }
        }

        /// <summary>
        /// Lowers the pan-tilt speed by one step, down to 1. The usable range through these buttons
        /// is therefore 1 to 24.
        /// </summary>
        private void PTSReduceBtn_Click(object sender, EventArgs e)
        {
            if (PTSBar.Value != 1)
            {
                PTSBar.Value -= 1;
            }
        }

        /// <summary>
        /// Logs every change and mirrors the bar value into PTH_Speed. It fires whether the value
        /// came from the buttons or from the bar itself.
        /// </summary>
        private void PTSBar_ChangeValue(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("camera", "pan_tilt_speed", "change");
            PTH_Speed = PTSBar.Value;
        }

        /// <summary>
        /// Raises the zoom speed by one step, up to 7.
        /// </summary>
        private void ZSAddBtn_Click(object sender, EventArgs e)
        {
            if (ZSBar.Value != 7)
            {
                ZSBar.Value += 1;
            }
        }

        /// <summary>
        /// Zoom_Speed is read at command time by the zoom press handler and ZoomEXE_Tick. A new
        /// value takes effect on the next zoom command, not on one already running.
        /// </summary>
        private void ZSBar_ChangeValue(object sender, EventArgs e)
        {
            Zoom_Speed = ZSBar.Value;
            UserExperience.WriteToCSV("camera", "zoom_speed", "change");

        }
        /// <summary>
        /// Lowers the zoom speed by one step, down to 0, giving a range of 0 to 7 through these
        /// buttons.
        /// </summary>
        private void ZSReduceBtn_Click(object sender, EventArgs e)
        {
            if (ZSBar.Value != 0)
            {
                ZSBar.Value -= 1;
            }
        }
        /// <summary>
        /// Shared by the speed buttons: the normal image when enabled, the disabled image when
        /// disabled. The switch is the if's single statement, so the else belongs to the if.
        /// </summary>
        private void BarBtn_EnableChange(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Enabled)
                switch (btn.Tag.ToString())
                {
                    case "Reduce":
                        btn.BackgroundImage = Resources.btn_camera_speed_slow_n_Property_1_Frame_1190;
                        break;
                    case "Add":
                        btn.BackgroundImage = Resources.btn_camera_speed_fast_n_Property_1_Frame_1194;
                        break;
                }
            else
            {
                switch (btn.Tag.ToString())
                {
                    case "Reduce":
                        btn.BackgroundImage = Resources.btn_camera_speed_slow_d_Property_1_Variant8;
                        break;
                    case "Add":
                        btn.BackgroundImage = Resources.btn_camera_speed_fast_d_Property_1_Variant7;
                        break;
                }
            }
        }

        /// <summary>
        /// Hover image for the speed buttons, chosen by Tag "Reduce" or "Add".
        /// </summary>
        private void BarBtn_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Reduce":
                    btn.BackgroundImage = Resources.btn_camera_speed_slow_h_Property_1_Variant4;
                    break;
                case "Add":
                    btn.BackgroundImage = Resources.btn_camera_speed_fast_h_Property_1_Variant3;
                    break;
            }
        }

        /// <summary>
        /// Normal image when the pointer leaves a speed button.
        /// </summary>
        private void BarBtn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Reduce":
                    btn.BackgroundImage = Resources.btn_camera_speed_slow_n_Property_1_Frame_1190;
                    break;
                case "Add":
                    btn.BackgroundImage = Resources.btn_camera_speed_fast_n_Property_1_Frame_1194;
                    break;
            }
        }

        /// <summary>
        /// Pressed image while a speed button is held. The value itself changes in the Click
        /// handlers.
        /// </summary>
        private void BarBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Reduce":
                    btn.BackgroundImage = Resources.btn_camera_speed_slow_p_Property_1_Variant6;
                    break;
                case "Add":
                    btn.BackgroundImage = Resources.btn_camera_speed_fast_p_Property_1_Variant5;
                    break;
            }
        }

        /// <summary>
        /// Back to the hover image on release, since the pointer is still over the button.
        /// </summary>
        private void BarBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Reduce":
                    btn.BackgroundImage = Resources.btn_camera_speed_slow_h_Property_1_Variant4;
                    break;
                case "Add":
                    btn.BackgroundImage = Resources.btn_camera_speed_fast_h_Property_1_Variant3;
                    break;
            }
        }
        #endregion

        #region Focus
        /// <summary>
        /// Hover image for the focus buttons, chosen by Tag "Near" or "Far".
        /// </summary>
        private void FocusBtn_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Near":
                    btn.BackgroundImage = Resources.btn_camera_focus_add_h_property_in__status_hover;
                    break;
                case "Far":
                    btn.BackgroundImage = Resources.btn_camera_focus_less_h_property_out__status_hover;
                    break;
            }
        }

        /// <summary>
        /// Normal image when the pointer leaves a focus button.
        /// </summary>
        private void FocusBtn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Near":
                    btn.BackgroundImage = Resources.btn_camera_focus_add_n_property_in__status_normal;
                    break;
                case "Far":
                    btn.BackgroundImage = Resources.btn_camera_focus_less_n_property_out__status_normal;
                    break;
            }
        }

        /// <summary>
        /// Shows the pressed image, logs the click, and sends the Tag ("Near" or "Far") as the
        /// focus direction. Unlike zoom, it takes no lock and makes the call directly on the UI
        /// thread.
        /// </summary>
        private void FocusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Near":
                    btn.BackgroundImage = Resources.btn_camera_focus_add_p_property_in__status_pressed;
                    UserExperience.WriteToCSV("camera", "focus+", "click");
                    break;
                case "Far":
                    btn.BackgroundImage = Resources.btn_camera_focus_less_p_property_out__status_pressed;
                    UserExperience.WriteToCSV("camera", "focus-", "click");
                    break;
            }
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.Focus(current_IP, btn.Tag.ToString());
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.Focus(btn.Tag.ToString());
            }
        }

        /// <summary>
        /// Stops focusing on release. A network camera gets FocusStop; a USB device gets the same
        /// Focus call with "Stop" as its direction.
        /// </summary>
        private void FocusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Tag.ToString())
            {
                case "Near":
                    btn.BackgroundImage = Resources.btn_camera_focus_add_h_property_in__status_hover;
                    break;
                case "Far":
                    btn.BackgroundImage = Resources.btn_camera_focus_less_h_property_out__status_hover;
                    break;
            }
            Debug.WriteLine("FocusBtn Stop");
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.FocusStop(current_IP);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.Focus("Stop");
            }
        }

        /// <summary>
        /// One-shot starter like ZoomStart_Tick. It hands its Tag to FocusEXE, starts it at 50 ms,
        /// and disables itself.
        /// </summary>
        private void FocusStart_Tick(object sender, EventArgs e)
        {
            FocusEXE.Interval = 50;
            FocusEXE.Tag = FocusStart.Tag;
            FocusEXE.Enabled = true;
            FocusStart.Enabled = false;
        }

        /// <summary>
        /// Resends the focus command on each FocusEXE tick, using the direction copied from
        /// FocusStart.
        /// </summary>
        private void FocusEXE_Tick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.Focus(current_IP, FocusEXE.Tag.ToString());
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.Focus(FocusEXE.Tag.ToString());
            }
        }

        /// <summary>
        /// Toggles based on the cached AFMF_Status: "Auto" requests "Manual" and "Manual" requests
        /// "Auto". Any other cached value sends no switch, but the status is still reread. For USB
        /// devices, usbView handles the toggle.
        /// </summary>
        private void AFMFBtn_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(current_IP))
            {
                if (AFMF_Status == "Auto")
                {
                    UserExperience.WriteToCSV("camera", "af_mf", "select_mf");
                    PTZF.AFMFSwitch(current_IP, "Manual");
                }
                else if (AFMF_Status == "Manual")
                {
                    UserExperience.WriteToCSV("camera", "af_mf", "select_af");
                    PTZF.AFMFSwitch(current_IP, "Auto");
                }
                // Blocks the UI thread for 50 ms before starting the background status reread.
                Thread.Sleep(50);
                AFMFStatus_Print(current_IP);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.AFMFStatus_Change();
            }
        }

        /// <summary>
        /// Reads the autofocus mode on a new thread and updates the buttons. "Auto" shows the AF
        /// image and disables Near and Far. "Manual" shows the MF image and enables them. Any other
        /// reply disables AFMFBtn, whose EnabledChanged handler then shows the disabled image.
        /// Exceptions from Invoke, for example on a closed form, are swallowed.
        /// </summary>
        public void AFMFStatus_Print(string ip)
        {
            new Thread(() =>
            {
                lock (PTZF_GetStatus_Lock)
                {
                    // AFMF_Status is written here from the background thread and read on the UI
                    // thread by AFMFBtn_Click. The lock only serialises status reads with the
                    // other ..._Print methods.
                    AFMF_Status = PTZF.AFMFStatus(ip);
                }
                try
                {
                    if (AFMF_Status == "Auto")
                    {
                        AFMFBtn.Invoke((MethodInvoker)(() =>
                        {
                            // Enabled is set before BackgroundImage, so the image assigned here
                            // wins over anything EnabledChanged did.
                            AFMFBtn.Enabled = true;
                            AFMFBtn.BackgroundImage = Resources.btn_camera_af_n_property_af;
                        }));
                        NearBtn.Invoke((MethodInvoker)(() =>
                        {
                            NearBtn.Enabled = false;
                        }));
                        FarBtn.Invoke((MethodInvoker)(() =>
                        {
                            FarBtn.Enabled = false;
                        }));

                    }
                    else if (AFMF_Status == "Manual")
                    {
                        AFMFBtn.Invoke((MethodInvoker)(() =>
                        {
                            AFMFBtn.Enabled = true;
                            AFMFBtn.BackgroundImage = Resources.btn_camera_mf_property_mf;
                        }));
                        NearBtn.Invoke((MethodInvoker)(() =>
                        {
                            NearBtn.Enabled = true;
                        }));
                        FarBtn.Invoke((MethodInvoker)(() =>
                        {
                            FarBtn.Enabled = true;
                        }));
                    }
                    else
                    {
                        AFMFBtn.Invoke((MethodInvoker)(() =>
                        {
                            AFMFBtn.Enabled = false;
                        }));
                    }
                }
                catch
                {

                }
            }).Start();
        }

        /// <summary>
        /// Handles only the disabled look. The AF and MF images for the enabled state are set by
        /// AFMFStatus_Print.
        /// </summary>
        private void AFMFBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (AFMFBtn.Enabled == false)
            {
                AFMFBtn.BackgroundImage = Resources.btn_camera_af_d_property_disable;
            }
        }
        #endregion
        /// <summary>
        /// Toggles auto tracking from the cached AutoTrackSwitch_Status. Turning off stops both
        /// tracking and framing. Turning on starts tracking, and framing only when the selected
        /// mode is "Auto Framing"; with no selection, trackMode stays empty, so framing stays off.
        /// A cached "Error" sends nothing but still triggers a reread.
        /// </summary>
        private void AutoTrackBtn_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(current_IP))
            {
                string trackMode = "";
                if (TrackModeList.SelectedItem != null)
                {
                    trackMode = TrackModeList.SelectedItem.ToString();

                }

                if (AutoTrackSwitch_Status == "On")
                {
                    PTZF.AutoTrackSwitch_Change(current_IP, "Off");
                    PTZF.AutoFramingSwitch_Change(current_IP, "Off");

                    // SaveLastMemory is called with only the on/off slot filled and the mode and
                    // sensitivity slots left empty. The other settings handlers fill their own
                    // slot the same way.
                    SaveLastMemory(current_Mac, "Off", "", "", "");

                    UserExperience.WriteToCSV("camera", "auto_tracking", "off");

                }
                else if (AutoTrackSwitch_Status == "Off")
                {
                    PTZF.AutoTrackSwitch_Change(current_IP, "On");
                    if (trackMode == "Auto Framing")
                        PTZF.AutoFramingSwitch_Change(current_IP, "On");

                    SaveLastMemory(current_Mac, "On", "", "", "");

                    UserExperience.WriteToCSV("camera", "auto_tracking", "on");
                }
                // Blocks the UI thread 50 ms before the background reread of the switch state.
                Thread.Sleep(50);
                AutoTrackStatus_Print(current_IP, current_Model);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.AutoTracking_SetStatus();
            }
        }

        /// <summary>
        /// Handles only the disabled image. The on and off images come from AutoTrackStatus_Print.
        /// </summary>
        private void AutoTrackBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (AutoTrackBtn.Enabled == false)
            {
                AutoTrackBtn.BackgroundImage = Resources.switch_disable_status_disable;
            }
        }

        /// <summary>
        /// Does nothing for models outside SupportModelList_Track. For models in
        /// SupportModelList_AutoTrack, the state is read from the camera; for other tracking
        /// models, it comes from the saved memory for current_Mac, not from the ip argument.
        /// </summary>
        public void AutoTrackStatus_Print(string ip, string model)
        {
            if (!CheckSupport.SupportModelList_Track.Contains(model))
                return;
            new Thread(() =>
            {
                string AutoTrackingStatus = "";
                string AutoFramingStatus = "";
                lock (PTZF_GetStatus_Lock)
                {
                    if (CheckSupport.SupportModelList_AutoTrack.Contains(model))
                    {
                        AutoTrackingStatus = PTZF.AutoTrackSwitch_Status(ip);
                        AutoFramingStatus = PTZF.AutoFramingSwitch_Status(ip);
                        // Either switch being "On" counts as on. Otherwise either being "Off"
                        // counts as off, and anything else is an error. Example: tracking "Off"
                        // and framing "Error" gives "Off"; both "Error" gives "Error".
                        if (AutoTrackingStatus == "On" || AutoFramingStatus == "On")
                        {
                            AutoTrackSwitch_Status = "On";
                        }
                        else if (AutoTrackingStatus == "Off" || AutoFramingStatus == "Off")
                        {
                            AutoTrackSwitch_Status = "Off";
                        }
                        else
                        {
                            AutoTrackSwitch_Status = "Error";
                        }
                    }
                    else
                    {
                        AutoTrackSwitch_Status = GetLastMemory(current_Mac).AutoTracking;
                    }
                }

                // While tracking is on, the mode and sensitivity lists are disabled so they cannot
                // be changed mid-track. They are enabled again when tracking is off.
                if (AutoTrackSwitch_Status == "On")
                {
                    try
                    {
                        AutoTrackBtn.Invoke((MethodInvoker)(() =>
                        {
                            AutoTrackBtn.Enabled = true;
                            TrackModeList.Enabled = false;
                            TrackSenseList.Enabled = false;
                            FrameSenseList.Enabled = false;
                            AutoTrackBtn.BackgroundImage = Resources.switch_on_status_true;
                        }));
                    }
                    catch
                    {
                    }
                }
                else if (AutoTrackSwitch_Status == "Off")
                {
                    try
                    {
                        AutoTrackBtn.Invoke((MethodInvoker)(() =>
                        {
                            AutoTrackBtn.Enabled = true;
                            TrackModeList.Enabled = true;
                            TrackSenseList.Enabled = true;
                            FrameSenseList.Enabled = true;
                            AutoTrackBtn.BackgroundImage = Resources.switch_off_status_false;
                        }));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // An unknown or error state disables the switch, which then shows the disabled
                    // image through AutoTrackBtn_EnabledChanged.
                    try
                    {
                        AutoTrackBtn.Invoke((MethodInvoker)(() =>
                        {
                            AutoTrackBtn.Enabled = false;
                        }));
                    }
                    catch
                    {
                    }
                }
            }).Start();
        }

        /// <summary>
        /// Sends the chosen mode and saves it in the mode slot, then rereads both the mode and the
        /// on/off state. SelectedItem is used without a null check.
        /// </summary>
        private void TrackModeList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string Mode = TrackModeList.SelectedItem.ToString();
            UserExperience.WriteToCSV("camera", "tracking_mode", $"select_{Mode}");
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.TrackingMode_Change(current_IP, Mode);
                SaveLastMemory(current_Mac, "", Mode, "", "");
                Thread.Sleep(50);
                TrackModeList_Print(current_IP, current_Model);
                AutoTrackStatus_Print(current_IP, current_Model);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.TrackingMode_SetStatus(Mode);
            }
        }

        /// <summary>
        /// Shows the current tracking mode, read from the camera for SupportModelList_AutoTrack
        /// models and from saved memory otherwise. A reply of "Error" leaves the list unchanged.
        /// </summary>
        public void TrackModeList_Print(string ip, string model)
        {
            if (!CheckSupport.SupportModelList_Track.Contains(model))
                return;
            new Thread(() =>
            {
                string TrackingMode = "";
                lock (PTZF_GetStatus_Lock)
                {
                    if (CheckSupport.SupportModelList_AutoTrack.Contains(model))
                    {
                        TrackingMode = PTZF.TrackingMode_Status(ip);
                    }
                    else
                    {
                        TrackingMode = GetLastMemory(current_Mac).TrackMode;
                    }
                }


                if (TrackingMode != "Error")
                {
                    try
                    {
                        // Only ArgumentOutOfRangeException is caught here, and it is logged. Other
                        // exceptions from this Invoke are not caught in this method.
                        TrackModeList.Invoke((MethodInvoker)(() =>
                        {
                            TrackModeList.SelectionLength = 0;
                            // The mode is shown by setting the list's Text to the returned string.
                            TrackModeList.Text = TrackingMode;
                        }));
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        LogExceptionToEventLog(ex);
                    }
                }

            }).Start();
        }
        /// <summary>
        /// Formats the exception message and stack trace into one string and writes it to the
        /// Windows Application log under the given source.
        /// </summary>
        private void LogExceptionToEventLog(Exception ex)
        {
            string eventSource = "CameraController";
            string eventLog = "Application";
            string eventMessage = $"Exception: {ex.Message}\nStack Trace: {ex.StackTrace}";

            // Creating an event source needs administrative rights on Windows. Later writes only
            // need the source to exist; without the rights the message goes to the program's log.
            try
            {
                if (!EventLog.SourceExists(eventSource))
                {
                    EventLog.CreateEventSource(eventSource, eventLog);
                }

                EventLog.WriteEntry(eventSource, eventMessage, EventLogEntryType.Error);
            }
            catch (Exception)
            {
                // Any failure while checking, creating or writing to the event source sends the
                // same message to WriteLog instead.
                WriteLog.Write(eventMessage);
            }
        }

        /// <summary>
        /// Sends the chosen tracking sensitivity and saves it in the sensitivity slot, then rereads
        /// the sensitivity and the on/off state.
        /// </summary>
        private void TrackSenseList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string track_sense = TrackSenseList.SelectedItem.ToString();
            UserExperience.WriteToCSV("camera", "tracking_sensitivity", $"select_{track_sense}");
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.TrackingSensitivity_Change(current_IP, track_sense);
                SaveLastMemory(current_Mac, "", "", track_sense, "");
                Thread.Sleep(50);
                TrackSenseList_Print(current_IP, current_Model);
                AutoTrackStatus_Print(current_IP, current_Model);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.TrackingSensitivity_SetStatus(track_sense);

            }
        }

        /// <summary>
        /// Same source rule as TrackModeList_Print: the camera for SupportModelList_AutoTrack
        /// models, saved memory for the rest. The status lock is taken in both cases. "Error"
        /// leaves the list unchanged, and all exceptions from Invoke are swallowed.
        /// </summary>
        public void TrackSenseList_Print(string ip, string model)
        {
            if (!CheckSupport.SupportModelList_Track.Contains(model))
                return;
            new Thread(() =>
            {
                string SensitivityLevel = "";
                if (CheckSupport.SupportModelList_AutoTrack.Contains(model))
                {
                    lock (PTZF_GetStatus_Lock)
                    {
                        SensitivityLevel = PTZF.TrackingSensitivity_Status(ip);
                    }
                }
                else
                {
                    lock (PTZF_GetStatus_Lock)
                    {
                        SensitivityLevel = GetLastMemory(current_Mac).TrackingSensitivity;
                    }
                }

                if (SensitivityLevel != "Error")
                {
                    try
                    {
                        TrackSenseList.Invoke((MethodInvoker)(() =>
                        {
                            TrackSenseList.Text = SensitivityLevel;
                        }));
                    }
                    catch
                    {
                    }
                }
            }).Start();
        }

        /// <summary>
        /// Sends a single framing-correction command. No status is read back afterwards.
        /// </summary>
        private void CorrectionBtn_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("camera", "framing_correction", "click");
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.AutoFraming_Correction(current_IP);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.FramingCorrection_Trigger();
            }
        }

        /// <summary>
        /// Hover image for the correction button.
        /// </summary>
        private void CorrectionBtn_MouseEnter(object sender, EventArgs e)
        {
            CorrectionBtn.BackgroundImage = Resources.btn_camera_correction_h_status_hover;
        }

        /// <summary>
        /// Normal image when the pointer leaves.
        /// </summary>
        private void CorrectionBtn_MouseLeave(object sender, EventArgs e)
        {
            CorrectionBtn.BackgroundImage = Resources.btn_camera_correction_n_status_normal;
        }

        /// <summary>
        /// Pressed image while held.
        /// </summary>
        private void CorrectionBtn_MouseDown(object sender, MouseEventArgs e)
        {
            CorrectionBtn.BackgroundImage = Resources.btn_camera_correction_p_status_pressed;
        }

        /// <summary>
        /// Hover image after release.
        /// </summary>
        private void CorrectionBtn_MouseUp(object sender, MouseEventArgs e)
        {
            CorrectionBtn.BackgroundImage = Resources.btn_camera_correction_h_status_hover;
        }
        /// <summary>
        /// Enables correction only for models in SupportModelList_Track. Setting Enabled to the
        /// value it already has raises no EnabledChanged event, so in that case the image stays as
        /// it was.
        /// </summary>
        public void CorrectionBtn_CheckAndEnable(string model)
        {
            if (CheckSupport.SupportModelList_Track.Contains(model))
            {
                CorrectionBtn.Enabled = true;
            }
            else
            {
                CorrectionBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Normal image when enabled, disabled image when not.
        /// </summary>
        private void CorrectionBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (CorrectionBtn.Enabled)
            {
                CorrectionBtn.BackgroundImage = Resources.btn_camera_correction_n_status_normal;
            }
            else
            {
                CorrectionBtn.BackgroundImage = Resources.btn_camera_correction_d_status_disable;
            }
        }

        /// <summary>
        /// Unlike the mode and tracking sensitivity handlers, this one does not save the value with
        /// SaveLastMemory. Its reread in FrameSenseList_Print always queries the camera.
        /// </summary>
        private void FrameSenseList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string FrameSense = FrameSenseList.SelectedItem.ToString();
            UserExperience.WriteToCSV("camera", "framing_sensitivity", $"select_{FrameSense}");
            if (!string.IsNullOrEmpty(current_IP))
            {
                PTZF.AutoFramingSensitivity_Change(current_IP, FrameSense);
                Thread.Sleep(50);
                FrameSenseList_Print(current_IP, current_Model);
                AutoTrackStatus_Print(current_IP, current_Model);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device")
            {
                usbView.FramingSensitivity_SetStatus(FrameSense);

            }
        }

        /// <summary>
        /// For any model in SupportModelList_Track, reads the framing sensitivity from the camera,
        /// with no fallback to saved memory. "Error" leaves the list unchanged, and exceptions from
        /// Invoke are swallowed.
        /// </summary>
        public void FrameSenseList_Print(string ip, string model)
        {
            if (!CheckSupport.SupportModelList_Track.Contains(model))
                return;
            new Thread(() =>
            {
                string Sensitivity_Level = "";
                lock (PTZF_GetStatus_Lock)
                {
                    Sensitivity_Level = PTZF.AutoFramingSensitivity_Status(ip);

                }
                if (Sensitivity_Level != "Error")
                {
                    try
                    {
                        FrameSenseList.Invoke((MethodInvoker)(() =>
                        {
                            FrameSenseList.Text = Sensitivity_Level;
                        }));
                    }
                    catch
                    {
                    }
                }
            }).Start();
        }

        #region Preset

        /// <summary>
        /// Fills the nine preset slots for the page number in PresetPage; int.Parse throws on
        /// non-numeric text. Slot j, from 1 to 9, shows preset cPreset+j-1. Controls are found by
        /// name with a recursive Controls.Find, and index 0 assumes each name exists.
        /// </summary>
        public void Preset_load(string Mac)
        {
            int cPage = int.Parse(PresetPage.Text);
            // Each page holds 9 presets. Example: page 3 gives first preset 9*2+1 = 19, so the
            // slots show 19 to 27.
            int cPreset = 9 * (cPage - 1) + 1;
            PresetPage.Enabled = true;
            Preset_setBtn.Enabled = true;
            preset_resetBtn.Enabled = true;
            for (int i = 1; i <= 9; i++)
            {
                Control[] btn = Controls.Find("preset" + i.ToString(), true);
                btn[0].Enabled = true;
            }
            // Images are stored per camera in PresetImg under the startup path, one folder per
            // Mac, with each preset saved as its number plus ".jpg".
            string ImgFilesPath = Path.Combine(Application.StartupPath, "PresetImg", Mac);
            DirectoryInfo PictureInfo = new DirectoryInfo(ImgFilesPath);
            if (!Directory.Exists(ImgFilesPath))
            {
                Directory.CreateDirectory(ImgFilesPath);
            }
            FileInfo[] Pictures = PictureInfo.GetFiles("*.jpg");
            string PresetImgPath = "";
            int j = 1;
            for (int i = cPreset; i <= cPreset + 8; i++)
            {
                Control[] btn = Controls.Find("preset" + j.ToString(), true);
                Control[] content = Controls.Find("content" + j.ToString(), true);
                ((Label)content[0]).Text = i.ToString();
                PresetImgPath = Path.Combine(ImgFilesPath, string.Format("{0}.jpg", i));
                // Preset numbers above 255 hide both the slot and its label. Example: page 29
                // covers 253 to 261, so slots 1 to 3 show and slots 4 to 9 are hidden.
                if (i > 255)
                {
                    ((PictureBox)btn[0]).Visible = false;
                    content[0].Visible = false;
                    j++;
                }
                else
                {
                    ((PictureBox)btn[0]).Visible = true;
                    content[0].Visible = true;
                    if (File.Exists(PresetImgPath))
                    {
                        // The image is copied into a new Bitmap and the loaded one disposed.
                        // Image.FromFile keeps the file locked until disposal, so without the copy
                        // the jpg would stay locked while it is displayed.
                        using (Image img = Image.FromFile(PresetImgPath)) ((PictureBox)btn[0]).BackgroundImage = new Bitmap(img);
                        // The number label is shown only when the preset has no saved image.
                        content[0].Visible = false;
                    }
                    else
                    {
                        ((PictureBox)btn[0]).BackgroundImage = null;
                        content[0].Visible = true;
                    }
                    j++;
                }
            }
        }



        /// <summary>
        /// Stores the mode before checking the buttons, so Preset_Mode changes even when both
        /// buttons are disabled and their images are left alone. "set" and "reset" show their own
        /// button as pressed and the other as normal, "recall" shows both normal, and any other
        /// value changes no image.
        /// </summary>
        public void PresetMode_ChangeMode(string mode)
        {
            Preset_Mode = mode;
            if (Preset_setBtn.Enabled == false && preset_resetBtn.Enabled == false)
            {
                return;
            }
            if (Preset_Mode == "set")
            {
                Preset_setBtn.BackgroundImage = Resources.btn_b_p_property_gray__status_pressed;
                preset_resetBtn.BackgroundImage = Resources.btn_b_n_property_gray__status_normal;

            }
            else if (Preset_Mode == "reset")
            {
                preset_resetBtn.BackgroundImage = Resources.btn_b_p_property_gray__status_pressed;
                Preset_setBtn.BackgroundImage = Resources.btn_b_n_property_gray__status_normal;
            }
            else if (Preset_Mode == "recall")
            {
                Preset_setBtn.BackgroundImage = Resources.btn_b_n_property_gray__status_normal;
                preset_resetBtn.BackgroundImage = Resources.btn_b_n_property_gray__status_normal;
            }
        }

        /// <summary>
        /// Switches the preset buttons into "set" mode.
        /// </summary>
        private void Preset_setBtn_Click(object sender, EventArgs e)
        {
            PresetMode_ChangeMode("set");
        }
        #endregion
    }
}

/*
 * Part of the Camera form that pages through the multi-camera preview grid, styles the page
 * buttons, polls the selected device for its status and keeps remembered tracking settings for
 * each id. The next and previous buttons change CurrentPage, cancel the selected preview, then
 * build a new 4, 9 or 16 tile view from dt_RTSP for that page and load it into the panel. The
 * status timer branches on the selected item's runtime type name, querying network devices by IP
 * and model and USB devices through usbView. SaveLastMemory and GetLastMemory share the LastMemory
 * dictionary and each creates an empty entry the first time an id is used.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CameraController {
    public partial class Camera : System.Windows.Forms.Form {

        // 下一頁、上一頁
        private void nextBtn_Click(object sender, EventArgs e) {
            // The page number is updated first because the view constructors below read it.
            CurrentPage++;

            // If the style is anything other than "4", "9" or "16", no view is rebuilt, but the
            // page number has still moved.
            string ds = displayStyle.SelectedItem.ToString();
            // This runs before the current view is replaced by the new one.
            SelectedPreviewCancel();

            switch (ds) {
                case "4":
                    // Each click constructs a fresh view from the whole table and the page number,
                    // and the field keeps only the latest instance.
                    fourview = new FourView(dt_RTSP, CurrentPage, this);
                    openChildFormInPanel(fourview);
                    break;
                case "9":
                    nineView = new NineView(dt_RTSP, CurrentPage, this);
                    openChildFormInPanel(nineView);
                    break;
                case "16":
                    SixteenView = new SixteenView(dt_RTSP, CurrentPage, this);
                    openChildFormInPanel(SixteenView);
                    break;
            }

        }

        private void previousBtn_Click(object sender, EventArgs e) {
            // Mirrors nextBtn_Click with the page decremented, so in "9" mode page 2 becomes page
            // 1 and a new NineView is built for it.
            CurrentPage--;

            string ds = displayStyle.SelectedItem.ToString();
            SelectedPreviewCancel();

            switch (ds) {
                case "4":
                    fourview = new FourView(dt_RTSP, CurrentPage, this);
                    openChildFormInPanel(fourview);
                    break;
                case "9":
                    nineView = new NineView(dt_RTSP, CurrentPage, this);
                    openChildFormInPanel(nineView);
                    break;
                case "16":
                    SixteenView = new SixteenView(dt_RTSP, CurrentPage, this);
                    openChildFormInPanel(SixteenView);
                    break;
            }
        }

        private void PageBtn_EnabledChanged(object sender, EventArgs e) {
            // The cast means these handlers must be attached only to Button controls, or an
            // InvalidCastException is thrown.
            var btnSender = (Button)sender;
            // Enabled buttons get the normal image with white text, and disabled ones get the
            // disabled image with grey 191,191,191 text.
            if (btnSender.Enabled) {
                btnSender.BackgroundImage = Properties.Resources.btn_a_n_property_word__status_normal_2x;
                btnSender.ForeColor = Color.White;
            } else {
                btnSender.BackgroundImage = Properties.Resources.btn_a_d_property_word__status_disable_2x;
                btnSender.ForeColor = Color.FromArgb(191, 191, 191);
            }
        }

        private void PageBtn_Paint(object sender, PaintEventArgs e) {
        }

        private void PageBtn_MouseEnter(object sender, EventArgs e) {
            var btnSender = (Button)sender;
            btnSender.BackgroundImage = Properties.Resources.btn_a_h_property_word__status_hover_2x;
        }

        private void PageBtn_MouseLeave(object sender, EventArgs e) {
            var btnSender = (Button)sender;
            // A disabled button keeps its current image on leave, so only enabled buttons go back
            // to the normal image.
            if (!btnSender.Enabled) return;
            btnSender.BackgroundImage = Properties.Resources.btn_a_n_property_word__status_normal_2x;
        }

        private void PageBtn_MouseDown(object sender, MouseEventArgs e) {
            var btnSender = (Button)sender;
            // MouseUp does nothing, so the pressed image stays until a leave or an enabled change
            // replaces it.
            btnSender.BackgroundImage = Properties.Resources.btn_a_p_property_word__status_pressed_2x;
        }

        private void PageBtn_MouseUp(object sender, MouseEventArgs e) {
        }

        public void GetDeviceStatusTimer_Tick(object sender, EventArgs e) {
            // GetDevice
            if (devicebox.SelectedItem != null) {
                dynamic selectedInfo = devicebox.SelectedItem;
                // The match is on the runtime type's name string, so items of any other type are
                // ignored.
                if (selectedInfo.GetType().Name == "deviceItem") {
                    Trace.WriteLine("SelectedItem Type: deviceItem");
                    var devinfo = selectedInfo as deviceItem;
                    // Five kinds of status are read for a network device, with the model passed to
                    // all but the AF/MF query.
                    AFMFStatus_Print(devinfo.IP);
                    AutoTrackStatus_Print(devinfo.IP, devinfo.model);
                    TrackModeList_Print(devinfo.IP, devinfo.model);
                    TrackSenseList_Print(devinfo.IP, devinfo.model);
                    FrameSenseList_Print(devinfo.IP, devinfo.model);
                } else if (selectedInfo.GetType().Name == "UsbDevice") {
                    Trace.WriteLine("SelectedItem Type: UsbDevice");
                    var devinfo = selectedInfo as UsbDevice;
                    // A USB device is queried for the same five kinds of status through usbView.
                    usbView.AFMF_GetStatus(devinfo);
                    usbView.AutoTracking_GetStatus(devinfo);
                    usbView.TrackingMode_GetStatus(devinfo);
                    usbView.TrackingSensitivity_GetStatus(devinfo);
                    usbView.FramingSensitivity_GetStatus(devinfo);
                }
            }
        }
        private void TrackModeList_DropDown(object sender, EventArgs e) {
            // Fits the drop-down width of TrackModeList each time the list opens.
            Utils.SetDropDownWidth(TrackModeList);
        }
        public void SaveLastMemory(string id, string AutoTracking = "", string TrackMode = "", string TrackingSensitivity = "", string FramingSensitivity = "") {
            if (!LastMemory.ContainsKey(id)) {
                var newMemory = new LastMemory();
                LastMemory.Add(id, newMemory);
            }

            // A null or empty argument leaves the stored value alone, so SaveLastMemory("a",
            // TrackMode: "x") changes only TrackMode.
            if (!String.IsNullOrEmpty(AutoTracking)) {
                LastMemory[id].AutoTracking = AutoTracking;
            }
            if (!String.IsNullOrEmpty(TrackMode)) {
                LastMemory[id].TrackMode = TrackMode;
            }
            if (!String.IsNullOrEmpty(TrackingSensitivity)) {
                LastMemory[id].TrackingSensitivity = TrackingSensitivity;
            }
            if (!String.IsNullOrEmpty(FramingSensitivity)) {
                LastMemory[id].FramingSensitivity = FramingSensitivity;
            }

        }

        public LastMemory GetLastMemory(string id) {
            // An unknown id never yields null: a new LastMemory is stored and returned, so later
            // changes to it are kept.
            if (!LastMemory.ContainsKey(id)) {
                var newMemory = new LastMemory();
                LastMemory.Add(id, newMemory);
            }
            return LastMemory[id];
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    } 
}

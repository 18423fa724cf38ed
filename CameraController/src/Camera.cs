/*
 * Hosts the camera control window. It loads from SQLite the groups and devices the signed-in user
 * may see, fills the group and device combo boxes, and swaps a layout form (one, four, nine or
 * sixteen tiles, or the USB view) into tabPanel whenever the group, device or layout selection
 * changes. Each group or layout change re-queries or reuses dt_RTSP and hands it to a newly built
 * view, and openChildFormInPanel tears down the previous view first. Pan/tilt presses go either to
 * a network camera at current_IP or to the USB view, and the press and release handlers share
 * PTZF_Control_Lock so a move and its stop go out one at a time and in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Vlc.DotNet.Forms;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops;

namespace CameraController {
    #pragma warning disable IDE1006
    public partial class Camera : Form {
        #pragma warning restore IDE1006
        /// <summary>
        /// Owning main page passed in by the constructor; kept as a back reference.
        /// </summary>
        private MainPage MainPageForm;

        /// <summary>
        /// Layout views built on demand by the group and layout handlers; each field is replaced
        /// with a new instance whenever that layout is chosen again.
        /// </summary>
        public FourView fourview;
        public OneView oneview;
        public NineView nineView;
        public SixteenView SixteenView;

        /// <summary>
        /// Created once in the constructor and replaced each time the "USB Device" group or a USB
        /// device is picked; exeTimer_Tick, DropDown_Box and the pan/tilt handlers call whichever
        /// instance is current.
        /// </summary>
        private USBView usbView;

        /// <summary>
        /// dt_RTSP holds the device rows (model, ip, deviceName, MAC, SourceStream) for the current
        /// group and is the table every layout view is built from; dt_Group holds the stored group
        /// names.
        /// </summary>
        private DataTable dt_RTSP;
        private DataTable dt_NDI;
        private DataTable dt_Group;

        private PictureBox information;
        private PictureBox Logout;
        private Panel panel1;
        private Label label1;
        private Label label3;
        private Label label2;
        private PictureBox preset9;
        private PictureBox preset8;
        private PictureBox preset7;
        private PictureBox preset6;
        private PictureBox preset5;
        private PictureBox preset4;
        private PictureBox preset3;
        private PictureBox preset2;
        private PictureBox preset1;
        private Button UpLeftBtn;
        private Button UpBtn;
        private Button UpRightBtn;
        private Button DownRightBtn;
        private Button DownBtn;
        private Button DownLeftBtn;
        private Button RightBtn;
        private Button homeBtn;
        private Button LeftBtn;
        private Button ZoomTeleBtn;
        private Button ZoomWideBtn;
        private Button PTSAddBtn;
        private Button PTSReduceBtn;
        private Button ZSReduceBtn;
        private Button ZSAddBtn;
        private Label label4;
        private Label label6;
        private Label label5;
        private Label label7;
        private Label label9;
        private Label label8;
        private Label label10;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Panel tabPanel;
        public ComboBox devicebox;
        private TrackBar ZSBar;
        private TrackBar PTSBar;
        /// <summary>
        /// startTimer is a one-shot delay that hands its Tag to exeTimer, which then repeats every
        /// 50 ms; see startTimer_Tick.
        /// </summary>
        private System.Windows.Forms.Timer startTimer;
        private System.Windows.Forms.Timer exeTimer;
        private System.Windows.Forms.Timer FocusStart;
        private System.Windows.Forms.Timer FocusEXE;
        private System.Windows.Forms.Timer ZoomStart;
        private System.Windows.Forms.Timer ZoomEXE;
        public Button AFMFBtn;
        public Button AutoTrackBtn;
        public ComboBox TrackModeList;
        private Label content1;
        private Label content6;
        private Label content5;
        private Label content4;
        private Label content3;
        private Label content2;
        private Label content9;
        private Label content8;
        private Label content7;
        public ComboBox displayStyle;
        private Label label16;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel8;
        private Panel panel7;
        private Panel panel6;
        public Button NearBtn;
        public Button FarBtn;
        private Panel displayStylePanel;
        private PictureBox DisplayStyleButton;
        private Panel DisplayStyleHidePanel;
        private Panel Grouppanel;
        private Panel GrouplistHide;
        private PictureBox GroupBoxButton;
        private Panel deviceBoxPanel;
        private PictureBox deviceBoxButton;
        private Panel PresetPagePanel;
        private Panel ModePanel;
        private PictureBox ModeBtn;
        private Panel TrackSensePanel;
        private PictureBox TrackSenseBtn;
        private Panel FrameSensePanel;
        private PictureBox FrameSenseBtn;
        public ComboBox groupbox;
        public Button Preset_setBtn;
        public Button preset_resetBtn;
        public PictureBox PresetPageButton;
        public ComboBox PresetPage;
        private Panel deviceBoxHide;
        private ToolTip deviceHint;
        private ToolTip groupHint;
        private Panel PageBtnpanel;
        public Button previousBtn;
        public Button nextBtn;
        public System.Windows.Forms.Timer GetDeviceStatusTimer;
        public ComboBox FrameSenseList;
        public ComboBox TrackSenseList;
        public Button CorrectionBtn;

        private bool NeedSearch = false;
        private bool NeedChangeStyle = false;

        /* PTR current select device */
        public string current_IP = "";
        /// <summary>
        /// An empty current_IP means no network camera is selected, and the pan/tilt code then
        /// falls through to the USB path.
        /// </summary>
        public string current_Model = "";
        public string current_Mac = "";

        /// <summary>
        /// Speed value passed unchanged to every PTZF.PTH and usbView.PTH call.
        /// </summary>
        private int PTH_Speed = 1;
        private int Zoom_Speed = 0;

        public string AFMF_Status = ""; /* Current AFMF status */
        public string AutoTrackSwitch_Status = ""; /* Current AutoTrackSwitch status */

        private string AutoFramingSwitch_Status = "";

        /* current select vlcplayer */
        public VlcControl SelectedVLC = null;
        private PictureBox SelectedPreset = null;

        /// <summary>
        /// Starts as "recall".
        /// </summary>
        private string Preset_Mode = "recall";

        private string userName = "";
        private string role = "";

        /// <summary>
        /// Set when the "USB Device" group is opened. The next switch to any other group sees it,
        /// forces the four-tile layout, re-enables the layout button and clears it again.
        /// </summary>
        private bool Usbview_HasEntered = false;

        /// <summary>
        /// Indexes of the last committed selection, with -1 meaning none recorded.
        /// CurrentDeviceItem_Index is written by DropDown_Box when the device list opens and read
        /// by devicebox_SelectionChangeCommitted to ignore re-picking the same USB device.
        /// </summary>
        private int CurrentGroupItem_Index = -1;
        private int CurrentDeviceItem_Index = -1;

        /// <summary>
        /// Passed to the Information dialog.
        /// </summary>
        public string Win_Version = "";
        /// <summary>
        /// Page number of the tiled views; reset to 1 on every group or layout change.
        /// </summary>
        private int CurrentPage = 1;

        /// <summary>
        /// Keyed by string.
        /// </summary>
        public Dictionary<string,LastMemory> LastMemory = new Dictionary<string, LastMemory>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Loads the groups and devices visible to userName according to role, then fills the group
        /// box. Admin sees every visible group and every device; any other role sees only visible
        /// groups joined through the user-view table and only devices assigned to that user under
        /// the group 'All'.
        /// </summary>
        public Camera(MainPage frm, string userName, string role, string Win_Version) {
            // Must run first, since every later step touches controls that it creates.
            InitializeComponent();
            MainPageForm = frm;
            usbView = new USBView(this);

            this.Win_Version = Win_Version;

            this.userName = userName;
            this.role = role;

            // Clears any preview selection before the combo boxes are filled.
            SelectedPreviewCancel();

            if (role == "Admin") {
                dt_Group = SQLite.GetDataTable(SQLite.dbPath_group, "select groupName from " + SQLite.tableName_group + " where visible = 1");
                dt_RTSP = SQLite.GetDataTable(SQLite.dbPath_deviceList, "select model,ip,deviceName,MAC,SourceStream from " + SQLite.tableName_deviceList);
            }
            else {
                // The user name is passed through EscapeSql because it is spliced into a quoted
                // SQL literal.
                dt_Group = SQLite.GetDataTable(SQLite.dbPath_userView, "SELECT DISTINCT u.groupName as 'groupName' from " + SQLite.tableName_userView + " u," + SQLite.tableName_group + " g WHERE u.groupName = g.groupName AND u.userName = '" + EscapeSql(userName) + "' AND g.visible = 1");
                dt_RTSP = SQLite.GetDataTable(SQLite.dbPath_userView, "select d.model as model,d.ip as ip,d.deviceName as deviceName,d.MAC as MAC,d.SourceStream as SourceStream from " + SQLite.tableName_deviceList + " d," + SQLite.tableName_userView + " u where u.MAC = d.MAC and u.userName = '" + EscapeSql(userName) + "' and u.groupName = 'All'");
            }
            // Only the group box is filled here; its selection is set to "All" inside
            // Reload_GroupBox.
            Reload_GroupBox(dt_Group);
        }

        /* Escape a value for use inside a quoted SQL string literal */
        private static string EscapeSql(string value) {
            // Doubles each single quote so the value stays inside one SQL string literal; for
            // example a'b becomes a''b. A null value becomes an empty string.
            return (value ?? "").Replace("'", "''");
        }

        private void label1_Click(object sender, EventArgs e) {
        }

        private void information_Click(object sender, EventArgs e) {
            // Records the click in the usage CSV before opening the dialog.
            UserExperience.WriteToCSV("main", "about", "click");
            // Shown modally with this form as owner, so the camera window is blocked until the
            // dialog closes.
            Information information = new Information(Win_Version);
            information.ShowDialog(this);
        }

        private void vlcControl1_Click(object sender, EventArgs e) {
        }

        /* View customized */
        Form activeForm = null;
        /// <summary>
        /// Replaces the content of tabPanel with childForm. Every control in tabPanel is cast to
        /// Form, so a non-form control throws InvalidCastException, which lands in the catch below;
        /// the message is shown and the new child is not added.
        /// </summary>
        private void openChildFormInPanel(Form childForm) {
            try {
                foreach (Control c in tabPanel.Controls) {
                    Form f = (Form)c;
                    // The loop stops at the first USBView it meets, so that view and anything
                    // after it are only removed by Controls.Clear below and are not disposed,
                    // while forms before it are disposed.
                    if (f is USBView) { /* Don't dispose Webcam view */
                        break;
                    }
                    f.Dispose();
                }

                // Runs a full garbage collection after the old views are disposed and before the
                // panel is cleared.
                GC.Collect();
                tabPanel.Controls.Clear();

                // Blocks the UI thread for one second between clearing the panel and adding the
                // new view.
                Thread.Sleep(1000);

                // A Form must have TopLevel set to false before it can be added as a child
                // control; it is then borderless and fills the panel.
                childForm.TopLevel = false;
                childForm.FormBorderStyle = FormBorderStyle.None;
                childForm.Dock = DockStyle.Fill;
                tabPanel.Controls.Add(childForm);
                childForm.BringToFront();
                childForm.Show();
            } catch (Exception z) {
                // Any failure while swapping views is shown to the user rather than rethrown.
                MessageBox.Show(z.Message);
            }
        }

        /// <summary>
        /// Calls VLC_Dispose on all four tiled views; each of the four fields must already hold an
        /// instance, or this throws NullReferenceException.
        /// </summary>
        private void VLCDispose() {
            oneview.VLC_Dispose();
            fourview.VLC_Dispose();
            nineView.VLC_Dispose();
            SixteenView.VLC_Dispose();
        }

        private void groupbox_SelectionChangeCommitted(object sender, EventArgs e) {
            // SelectionChangeCommitted fires only for user picks, so only those are logged; the
            // view switching happens in groupbox_SelectedIndexChanged, which also runs for
            // programmatic selection.
            UserExperience.WriteToCSV("camera", "group", "select");
        }

        /* MainForm Control */
        private void groupbox_SelectedIndexChanged(object sender, EventArgs e) {
            /* Don't keep selecting */
            if (CurrentGroupItem_Index != -1) {
                // Once a group index has been recorded, selecting that same index again does
                // nothing.
                if (groupbox.SelectedIndex == CurrentGroupItem_Index) {
                    return;
                }
            }

            /* Clear CurrentPage */
            CurrentPage = 1;

            // Every item in groupbox is a groupItem, as added by Reload_GroupBox.
            string groupValue = (groupbox.SelectedItem as groupItem).GroupName;
            SelectedPreviewCancel();
            // "All" re-queries the full device list for the role. This is the same query the
            // constructor and Reload use.
            if (groupValue == "All") {
                if (role == "Admin") {
                    dt_RTSP = SQLite.GetDataTable(SQLite.dbPath_deviceList, "select model,ip,deviceName,MAC,SourceStream from " + SQLite.tableName_deviceList);
                }
                else {
                    // The same per-user query as in the constructor: devices assigned to this user
                    // under 'All'.
                    dt_RTSP = SQLite.GetDataTable(SQLite.dbPath_userView, "select d.model as model,d.ip as ip,d.deviceName as deviceName,d.MAC as MAC,d.SourceStream as SourceStream from " + SQLite.tableName_deviceList + " d," + SQLite.tableName_userView + " u where u.MAC = d.MAC and u.userName = '" + EscapeSql(userName) + "' and u.groupName = 'All'");
                }
            
                Reload_DeviceBox(dt_RTSP);

                // Coming back from the USB view always lands on the four-tile layout, whatever
                // displayStyle last showed, because the USB branch forced it to "1" and disabled
                // it.
                if (Usbview_HasEntered) {
                    /* Usb content */
                    fourview = new FourView(dt_RTSP, 1, this);
                    DisplayStyleButton.Enabled = true;
                    displayStyle.Text = "4";
                    openChildFormInPanel(fourview);

                    Usbview_HasEntered = false;
                }
                else {
                    /* RTSP contnet */
                    switch (displayStyle.SelectedItem.ToString()) {
                        // The single view starts on the first device in the refreshed device box,
                        // if the box has any items; tiled views start at page 1.
                        case "1":
                            oneview = new OneView(dt_RTSP, this);
                            if (devicebox.Items.Count > 0) oneview.SearchForDevice(devicebox.Items[0] as deviceItem);
                            openChildFormInPanel(oneview);
                            break;
                        case "4":
                            fourview = new FourView(dt_RTSP, 1, this);
                            openChildFormInPanel(fourview);
                            break;
                        case "9":
                            nineView = new NineView(dt_RTSP, 1, this);
                            openChildFormInPanel(nineView);
                            break;
                        case "16":
                            SixteenView = new SixteenView(dt_RTSP, 1, this);
                            openChildFormInPanel(SixteenView);
                            break;
                    }
                }
            }
            else if (groupValue == "USB Device") {
                // The USB group builds a fresh USBView, which refills the device box with USB
                // devices. The layout is fixed at "1" with the layout button disabled, and the
                // first device, if any, is shown.
                usbView = new USBView(this);
                usbView.Reload_DeviceBox();
                displayStyle.Text = "1";
                DisplayStyleButton.Enabled = false;
                if (devicebox.Items.Count > 0) usbView.SearchToView(devicebox.Items[0] as UsbDevice);
                openChildFormInPanel(usbView);
                Usbview_HasEntered = true;
            }
            else {
                if (role == "Admin") {
                    // Any other group name selects only devices linked to it in the Belongs table.
                    // Non-admins are further limited to devices mapped to them under that group in
                    // the user-view table.
                    dt_RTSP = SQLite.GetDataTable(SQLite.dbPath_deviceList, "select d.model as model,d.ip as ip,d.deviceName as deviceName,d.MAC as MAC,d.SourceStream as SourceStream from " + SQLite.tableName_deviceList + " d," + SQLite.tableName_Belongs + " b where b.MAC = d.MAC and b.groupName = '" + EscapeSql(groupValue) + "'");
                }
                else {
                    dt_RTSP = SQLite.GetDataTable(SQLite.dbPath_userView, "select d.model as model,d.ip as ip,d.deviceName as deviceName,d.MAC as MAC,d.SourceStream as SourceStream from " + SQLite.tableName_deviceList + " d," + SQLite.tableName_userView + " u where u.MAC = d.MAC and u.userName = '" + EscapeSql(userName) + "' and u.groupName = '" + EscapeSql(groupValue) + "'");
                }

                Reload_DeviceBox(dt_RTSP);

                // Same USB-return handling and layout switch as the "All" branch above, applied to
                // the group's devices.
                if (Usbview_HasEntered) {
                    /* Usb content */
                    fourview = new FourView(dt_RTSP, 1, this);
                    DisplayStyleButton.Enabled = true;
                    displayStyle.Text = "4";
                    openChildFormInPanel(fourview);

                    Usbview_HasEntered = false;
                }
                else {
                    /* RTSP contnet */
                    switch (displayStyle.SelectedItem.ToString()) {
                        case "1":
                            oneview = new OneView(dt_RTSP, this);
                            if (devicebox.Items.Count > 0) oneview.SearchForDevice(devicebox.Items[0] as deviceItem);
                            openChildFormInPanel(oneview);
                            break;
                        case "4":
                            fourview = new FourView(dt_RTSP, 1, this);
                            openChildFormInPanel(fourview);
                            break;
                        case "9":
                            nineView = new NineView(dt_RTSP, 1, this);
                            openChildFormInPanel(nineView);
                            break;
                        case "16":
                            SixteenView = new SixteenView(dt_RTSP, 1, this);
                            openChildFormInPanel(SixteenView);
                            break;
                    }
                }
            }
        }
        /* Reload groupbox and device after save or delete */
        public void Reload() {
            /* Clear CurrentItem_Index */
            CurrentGroupItem_Index = -1;
            // Resetting both trackers to -1 means the next group or device pick is never ignored
            // as a repeat.
            CurrentDeviceItem_Index = -1;
            // Re-runs the constructor's role-based queries so saved or deleted groups and devices
            // show up.
            if (role == "Admin") {
                dt_Group = SQLite.GetDataTable(SQLite.dbPath_group, "select groupName from " + SQLite.tableName_group + " where visible = 1");
                dt_RTSP = SQLite.GetDataTable(SQLite.dbPath_deviceList, "select model,ip,deviceName,MAC,SourceStream from " + SQLite.tableName_deviceList);
            }
            else {
                dt_Group = SQLite.GetDataTable(SQLite.dbPath_userView, "SELECT DISTINCT u.groupName as 'groupName' from " + SQLite.tableName_userView + " u," + SQLite.tableName_group + " g where u.groupName = g.groupName AND u.userName = '" + EscapeSql(userName) + "' AND g.visible = 1");
                dt_RTSP = SQLite.GetDataTable(SQLite.dbPath_userView, "select d.model as model,d.ip as ip,d.deviceName as deviceName,d.MAC as MAC,d.SourceStream as SourceStream from " + SQLite.tableName_deviceList + " d," + SQLite.tableName_userView + " u where u.MAC = d.MAC and u.userName = '" + EscapeSql(userName) + "' and u.groupName = 'All'");
            }

            // The device box is refilled before the group box, and both are rebuilt from the fresh
            // tables.
            Reload_DeviceBox(dt_RTSP);
            Reload_GroupBox(dt_Group);

            // The USB view is not treated as active after a reload, so the next group change
            // follows the ordinary layout path.
            Usbview_HasEntered = false;
        }

        /* Reload groupbox after save or delete */
        public void Reload_Group() {
            // Refreshes only the groups; dt_RTSP and the device box stay as they are.
            if (role == "Admin") {
                dt_Group = SQLite.GetDataTable(SQLite.dbPath_group, "select groupName from " + SQLite.tableName_group + " where visible = 1");
            }
            else {
                dt_Group = SQLite.GetDataTable(SQLite.dbPath_userView, "SELECT DISTINCT u.groupName as 'groupName' from " + SQLite.tableName_userView + " u," + SQLite.tableName_group + " g where u.groupName = g.groupName AND u.userName = '" + EscapeSql(userName) + "' AND g.visible = 1");
            }

            Reload_GroupBox(dt_Group);
        }

        private void View_Load(DataTable dt) {
        }

        private void Reload_DeviceBox(DataTable dt) {
            // Clears the preview selection, then adds one deviceItem per row, taking deviceName,
            // ip, model and MAC in that order. SourceStream is read by the queries but not passed
            // into the item.
            SelectedPreviewCancel();
            devicebox.Items.Clear();
            foreach (DataRow dr in dt.Rows) {
                devicebox.Items.Add(new deviceItem(dr["deviceName"].ToString(), dr["ip"].ToString(), dr["model"].ToString(), dr["MAC"].ToString()));
            }
        }

        private void Reload_GroupBox(DataTable dt) {
            // Clears the repeat guard so the automatic "All" selection below is always handled.
            CurrentGroupItem_Index = -1;
            SelectedPreviewCancel();
            groupbox.Items.Clear();
            // The two fixed entries, "All" and "USB Device", always come first, followed by the
            // stored groups in query order.
            groupbox.Items.Add(new groupItem("All"));
            groupbox.Items.Add(new groupItem("USB Device"));
            // "All" is selected before the stored groups are appended. Any SelectedIndexChanged
            // handler that runs at this point therefore sees only the two fixed items.
            groupbox.SelectedItem = groupbox.Items.Cast<groupItem>().Where(x => x.GroupName == "All").FirstOrDefault();

            foreach (DataRow dr in dt.Rows) {
                groupbox.Items.Add(new groupItem(dr["groupName"].ToString()));
            }
        }

        private void devicebox_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void devicebox_SelectionChangeCommitted(object sender, EventArgs e) {
            UserExperience.WriteToCSV("camera", "device", "select");
            // For network groups, picking a device always switches to the single view of that
            // device and sets the layout box to "1".
            if ((groupbox.SelectedItem as groupItem).GroupName != "USB Device") {
                deviceItem deviceItem = devicebox.SelectedItem as deviceItem;
                SelectedPreviewCancel();
                oneview = new OneView(dt_RTSP, this);
                oneview.SearchForDevice(deviceItem);
                displayStyle.Text = "1";

                openChildFormInPanel(oneview);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device") {
                // For USB, re-picking the index recorded when the list opened (see DropDown_Box)
                // is ignored, so the USB view is not rebuilt needlessly.
                if (CurrentDeviceItem_Index != -1) {
                    if (CurrentDeviceItem_Index == devicebox.SelectedIndex) {
                        return;
                    }
                }

                // In the USB group the device box holds UsbDevice items rather than deviceItem.
                UsbDevice usbDevice = devicebox.SelectedItem as UsbDevice;
                SelectedPreviewCancel();
                usbView = new USBView(this);
                usbView.SearchToView(usbDevice);
                openChildFormInPanel(usbView);
            }
        }

        private void displayStyle_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void displayStyle_SelectionChangeCommitted(object sender, EventArgs e) {
            // Every layout change restarts paging at page 1.
            CurrentPage = 1;
            switch (displayStyle.SelectedItem.ToString()) {
                case "1":
                    UserExperience.WriteToCSV("camera", "layout", "select_1x1");
                    oneview = new OneView(dt_RTSP, this);
                    // The single view cancels only the currently selected VLC tile, where the
                    // tiled layouts call SelectedPreviewCancel instead.
                    if (SelectedVLC != null) {
                        SelectedVLC_Cancel(SelectedVLC);
                    }

                    // Shows the chosen device, or falls back to the first listed device when
                    // nothing is chosen and the table has rows.
                    if (devicebox.SelectedItem != null) {
                        oneview.SearchForDevice(devicebox.SelectedItem as deviceItem);
                    }
                    else {
                        if (dt_RTSP.Rows.Count > 0) {
                            oneview.SearchForDevice(devicebox.Items[0] as deviceItem);
                        }
                    }
                    openChildFormInPanel(oneview);

                    break;
                case "4":
                    UserExperience.WriteToCSV("camera", "layout", "select_2x2");
                    // Each tiled layout is rebuilt from dt_RTSP starting at page 1.
                    SelectedPreviewCancel();
                    fourview = new FourView(dt_RTSP,1,this);
                    openChildFormInPanel(fourview);

                    break;
                case "9":
                    UserExperience.WriteToCSV("camera", "layout", "select_3x3");
                    SelectedPreviewCancel();
                    nineView = new NineView(dt_RTSP, 1, this);
                    openChildFormInPanel(nineView);

                    break;
                case "16":
                    UserExperience.WriteToCSV("camera", "layout", "select_4x4");
                    SelectedPreviewCancel();
                    SixteenView = new SixteenView(dt_RTSP, 1, this);
                    openChildFormInPanel(SixteenView);

                    break;
            }
        }

        private void DropDown_DisplayStyle(object sender, EventArgs e) {
        }

        private void DropDown_Box(object sender, EventArgs e) {
            string Selected_Device_devicePath = "";

            // Opening the USB device list re-enumerates USB devices each time. Other groups leave
            // the list as loaded.
            if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device") {
                if (devicebox.SelectedItem != null) {
                    // The device path is saved before reloading, because the reload replaces the
                    // items and the old selection object cannot be matched by reference.
                    Selected_Device_devicePath = (devicebox.SelectedItem as UsbDevice).devicePath;
                    usbView.Reload_DeviceBox();

                    /* reselect the previous device */
                    UsbDevice selectedDeviceItem = devicebox.Items.Cast<UsbDevice>().Where(x => x.devicePath == Selected_Device_devicePath).FirstOrDefault();
                    // If the previously chosen device is still present, it is selected again by
                    // matching devicePath; otherwise the selection is left as the reload set it.
                    if (selectedDeviceItem != null) {
                        devicebox.SelectedItem = selectedDeviceItem;
                    }
                }
                else {
                    usbView.Reload_DeviceBox();
                }
            }
            // Records the index as it stands after any reselection;
            // devicebox_SelectionChangeCommitted compares against it.
            CurrentDeviceItem_Index = devicebox.SelectedIndex;
        }

        /* Control Button */
        private void devicebox_DropDownClosed(object sender, EventArgs e) {
            // Hides the device tooltip when the list closes.
            deviceHint.Hide(devicebox);
        }

        private void startTimer_Tick(object sender, EventArgs e) {
            // Fires once: it copies the direction Tag to exeTimer, starts that timer at 50 ms and
            // turns itself off. A held button therefore repeats its command every 50 ms after the
            // initial delay.
            exeTimer.Tag = startTimer.Tag;
            exeTimer.Interval = 50;
            exeTimer.Enabled = true;
            startTimer.Enabled = false;
            Debug.WriteLine("Tick");
        }

        private void exeTimer_Tick(object sender, EventArgs e) {
            // A non-empty current_IP takes priority. The USB path is used only when no IP is set
            // and the "USB Device" group is selected; otherwise the tick sends nothing.
            if (!string.IsNullOrEmpty(current_IP)) {
                PTZF.PTH(current_IP, exeTimer.Tag.ToString(), PTH_Speed,(devicebox.SelectedItem as deviceItem).model);
            }
            else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device") {
                usbView.PTH(exeTimer.Tag.ToString(), PTH_Speed);
            }
        }

        private void PTHBtn_MouseEnter(object sender, EventArgs e) {
            Button ptBtn = (Button)sender;
            // Each direction Tag maps to its hover image. A Tag that is not a string or does not
            // match leaves the image unchanged.
            switch (ptBtn.Tag as string) {
                case "UpLeft":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_upleft_h_property_upleft__status_hover;
                    break;
                case "Up":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_up_h_property_up__status_hover;
                    break;
                case "UpRight":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_upright_h_property_upright__status_hover;
                    break;
                case "Left":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_left_h_property_left__status_hover;
                    break;
                case "Right":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_right_h_property_right__status_hover;
                    break;
                case "DownLeft":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_downleft_h_property_downleft__status_hover;
                    break;
                case "Down":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_down_h_property_down__status_hover;
                    break;
                case "DownRight":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_downright_h_property_downright__status_hover;
                    break;
                case "Home":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_home_h_property_home__status_hover;
                    break;
            }
        }

        private void PTHBtn_MouseLeave(object sender, EventArgs e) {
            Button ptBtn = (Button)sender;
            // Restores the normal image for the same set of Tags as the hover handler.
            switch (ptBtn.Tag as string) {
                case "UpLeft":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_upleft_n_property_upleft__status_normal;
                    break;
                case "Up":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_up_n_property_up__status_normal;
                    break;
                case "UpRight":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_upright_n_property_upright__status_normal;
                    break;
                case "Left":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_left_n_property_left__status_normal;
                    break;
                case "Right":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_right_n_property_right__status_normal;
                    break;
                case "DownLeft":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_downleft_n_property_downleft__status_normal;
                    break;
                case "Down":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_down_n_property_down__status_normal;
                    break;
                case "DownRight":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_downright_n_property_downright__status_normal;
                    break;
                case "Home":
                    ptBtn.BackgroundImage = Properties.Resources.arrow_key_home_n_property_home__status_normal;
                    break;
            }
        }

        private async void PTHBtn_MouseDown(object sender, MouseEventArgs e) {
            Button btn = (Button)sender;

            /* record button click */
            if (btn.Tag.ToString() == "Home") {
                // The home button is logged separately from the eight direction buttons.
                UserExperience.WriteToCSV("camera", "pan_tilt_home", "click");
            }
            else {
                UserExperience.WriteToCSV("camera", "pan_tilt", "click");
            }

            // The pressed image is set before waiting on the lock, so the button responds visually
            // even while an earlier command is still being sent.
            switch (btn.Tag.ToString()) {
                case "UpLeft":
                    btn.BackgroundImage = Properties.Resources.arrow_key_upleft_p_property_upleft__status_pressed;
                    break;
                case "Up":
                    btn.BackgroundImage = Properties.Resources.arrow_key_up_p_property_up__status_pressed;
                    break;
                case "UpRight":
                    btn.BackgroundImage = Properties.Resources.arrow_key_upright_p_property_upright__status_pressed;
                    break;
                case "Left":
                    btn.BackgroundImage = Properties.Resources.arrow_key_left_p_property_left__status_pressed;
                    break;
                case "Right":
                    btn.BackgroundImage = Properties.Resources.arrow_key_right_p_property_right__status_pressed;
                    break;
                case "DownLeft":
                    btn.BackgroundImage = Properties.Resources.arrow_key_downleft_p_property_downleft__status_pressed;
                    break;
                case "Down":
                    btn.BackgroundImage = Properties.Resources.arrow_key_down_p_property_down__status_pressed;
                    break;
                case "DownRight":
                    btn.BackgroundImage = Properties.Resources.arrow_key_downright_p_property_downright__status_pressed;
                    break;
                case "Home":
                    btn.BackgroundImage = Properties.Resources.arrow_key_home_p_property_home__status_pressed;
                    break;
            }

            // The press and release handlers are both async void and both take this lock. A
            // release therefore sends its stop only after the press's move command has been sent,
            // and a new press waits for an earlier stop.
            await PTZF_Control_Lock.WaitAsync();

            // The lock is released in finally, so a press that throws does not hold it.
            try {
                // Sends the Tag direction at PTH_Speed, together with the selected device's model,
                // to the network camera; otherwise it is sent to the USB view, under the same rule
                // as exeTimer_Tick.
                if (!string.IsNullOrEmpty(current_IP)) {
                    PTZF.PTH(current_IP, btn.Tag.ToString(), PTH_Speed, (devicebox.SelectedItem as deviceItem).model);
                }
                else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device") {
                    usbView.PTH(btn.Tag.ToString(), PTH_Speed);
                }
                Debug.WriteLine("mouse down");
            }
            finally {
                PTZF_Control_Lock.Release();
            }
        }

        private async void PTHBtn_MouseUp(object sender, MouseEventArgs e) {
            Button btn = (Button)sender;

            // Returns the button to its hover image. There is no "Home" case here; homeBtn_MouseUp
            // sets the home button's hover image.
            switch (btn.Tag.ToString()) {
                case "UpLeft":
                    btn.BackgroundImage = Properties.Resources.arrow_key_upleft_h_property_upleft__status_hover;
                    break;
                case "Up":
                    btn.BackgroundImage = Properties.Resources.arrow_key_up_h_property_up__status_hover;
                    break;
                case "UpRight":
                    btn.BackgroundImage = Properties.Resources.arrow_key_upright_h_property_upright__status_hover;
                    break;
                case "Left":
                    btn.BackgroundImage = Properties.Resources.arrow_key_left_h_property_left__status_hover;
                    break;
                case "Right":
                    btn.BackgroundImage = Properties.Resources.arrow_key_right_h_property_right__status_hover;
                    break;
                case "DownLeft":
                    btn.BackgroundImage = Properties.Resources.arrow_key_downleft_h_property_downleft__status_hover;
                    break;
                case "Down":
                    btn.BackgroundImage = Properties.Resources.arrow_key_down_h_property_down__status_hover;
                    break;
                case "DownRight":
                    btn.BackgroundImage = Properties.Resources.arrow_key_downright_h_property_downright__status_hover;
                    break;
            }

            // The lock is held across the delay and the stop, so a new press queued behind it
            // cannot start until the stop is sent.
            await PTZF_Control_Lock.WaitAsync();

            // The lock is released in finally, so a release that throws does not hold it.
            try {
                if (!string.IsNullOrEmpty(current_IP)) {
                    // One specific model waits 500 ms before the stop and every other network
                    // camera waits 50 ms. For example, a quick click on that model produces a move
                    // followed by a stop half a second later.
                    if((devicebox.SelectedItem as deviceItem).model == "VC-BC301P") {
                        await Task.Delay(500);
                    }
                    else {
                        await Task.Delay(50);
                    }
                
                    // Sent to the address in current_IP regardless of which direction was pressed.
                    PTZF.PTHStop(current_IP);
                }
                else if ((groupbox.SelectedItem as groupItem).GroupName == "USB Device") {
                    // The USB path uses the same rule, keyed on one specific friendly name: 500 ms
                    // for it, 50 ms for all others.
                    if ((devicebox.SelectedItem as UsbDevice).friendlyName == "Lumens Video Camera") {
                        await Task.Delay(500);
                    }
                    else {
                        await Task.Delay(50);
                    }
                    usbView.PTH_Stop();
                }

                Debug.WriteLine("mouse up");
            }
            finally {
                PTZF_Control_Lock.Release();
            }
        }

        private void homeBtn_MouseUp(object sender, MouseEventArgs e) {
            Button btn = (Button)sender;
            // Restores the home button's hover image, which the shared release handler does not
            // cover.
            btn.BackgroundImage = Properties.Resources.arrow_key_home_h_property_home__status_hover;
        }

        private void ZoomBtn_MouseEnter(object sender, EventArgs e) {
            Button zoomBtn = (Button)sender;
            // "Tele" shows the zoom-in hover image and "Wide" the zoom-out one; any other Tag
            // leaves the image unchanged.
            switch (zoomBtn.Tag.ToString()) {
                case "Tele":
                    zoomBtn.BackgroundImage = Properties.Resources.btn_camera_zoom_in_h_property_in__status_hover;
                    break;
                case "Wide":
                    zoomBtn.BackgroundImage = Properties.Resources.btn_camera_zoom_out_h_property_out__status_hover;
                    break;
            }
        }
    }
}

/*
 * The application's main window hosts one of three child forms (camera, management, settings)
 * inside childPanel and swaps them when the matching header button is clicked. The constructor
 * prepares the local SQLite tables, and Reload builds the child forms after a login, selects the
 * camera tab and enables Management only for an admin. Because the tab clicks read managementForm,
 * Reload must run before any of them. Three selection flags decide which header image (pressed,
 * hover or normal) each button shows. After Load, a timer checks once a day on a worker thread for
 * a newer release and for a due usage upload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace CameraController
{
    public partial class MainPage : Form
    {
        /// <summary>
        /// After Reload or any accepted tab click, exactly one of these flags is true; the hover
        /// handlers read them so that the selected tab keeps its pressed image.
        /// </summary>
        private bool isCameraClicked = false;
        private bool isManageClicked = false;
        private bool isSettingClicked = false;

        /// <summary>
        /// These are created anew on every Reload and closed by CloseMainPage.
        /// </summary>
        private Management managementForm;
        private Setting settingForm;
        private Camera cameraForm;
        public LoginPage LoginPageForm;
        /// <summary>
        /// CheckVersion fills this through the native call, and its Version field is compared with
        /// the running file version.
        /// </summary>
        public SWInformation Software_Info;
        public string Win_Version = "";
        public string userName = "";

        /// <summary>
        /// This debounces the tabs: an accepted click clears ButtonEnabled and starts this timer,
        /// and every later click is dropped until it ticks 600 ms later.
        /// </summary>
        private System.Windows.Forms.Timer clickTimer;
        private const int DisableTime = 600;
        private bool ButtonEnabled = true;


        /// <summary>
        /// This native entry point takes the release name as an ANSI string and fills the passed
        /// SWInformation in place.
        /// </summary>
        [DllImport(@"TORLENOR_API_FOR_CSHARP.dll", EntryPoint = "getSoftwareInformationByName", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getSoftwareInformationByName([MarshalAs(UnmanagedType.LPStr)] string softwareNameChar, ref SWInformation getSwInformation);

        public MainPage(LoginPage LP, string Win_Version)
        {
            InitializeComponent();
            // These four table initialisers run here, before Reload creates any child form that
            // could read the tables.
            SQLite.initial_deviceList_DB();
            SQLite.initial_group_DB();
            SQLite.initial_belongs_DB();
            SQLite.initial_userView_DB();

            LoginPageForm = LP;
            this.Win_Version = Win_Version;

            // This timer is created outside the designer's components container, so
            // components.Dispose does not release it.
            clickTimer = new System.Windows.Forms.Timer();
            clickTimer.Interval = DisableTime;
            clickTimer.Tick += ClickTimer_Tick;
        }


        /// <summary>
        /// This is called with the logged-in user and role. Because every call builds fresh child
        /// forms, a new login after CloseMainPage never shows closed forms.
        /// </summary>
        public void Reload(string userName,string role)
        {
            // The Velvito edition has no Settings tab.
            if(Win_Version == "Velvito") {
                buttonSetting.Visible = false;
            }
            this.userName = userName;
            managementForm = new Management(this,Win_Version);
            settingForm = new Setting(this,Win_Version);
            cameraForm = new Camera(this, userName, role, Win_Version);

            // This sets the same selected state as a camera click, but with no debounce, logging
            // or cameraForm.Reload call.
            isCameraClicked = true;
            isManageClicked = false;
            isSettingClicked = false;
            buttonCamera.BackgroundImage = Properties.Resources.menu_p_property_camera__status_pressed;
            buttonManage.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
            buttonSetting.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;

            openChildFormInPanel(cameraForm); 
            if (!isAdmin(userName))
            {
                buttonManage.Enabled = false;
            }
            else
            {
                buttonManage.Enabled = true;
            }
            // EnabledChanged fires only when the value actually changes, so this call applies the
            // enabled or disabled styling even when the login leaves Enabled as it was.
            buttonManage_EnabledChanged(null, null);
        }

        /// <summary>
        /// Stopping here makes the timer fire once per accepted click, which reopens the tabs.
        /// </summary>
        private void ClickTimer_Tick(object sender, EventArgs e)
        {
           
            ButtonEnabled = true;
            clickTimer.Stop();
        }

        private void buttonCamera_Click(object sender, EventArgs e)
        {
            // While the management device search is running, every tab click is ignored, and this
            // check comes before the debounce.
            if (managementForm.deviceForm.isSearchingDevices)
            {
                return;
            }
            if (!ButtonEnabled)
            {
                return;
            }
            ButtonEnabled = false;
            clickTimer.Start();

            try
            {

                UserExperience.WriteToCSV("main", "tab_camera", "click");
                Logo.Focus();
                isCameraClicked = true;
                isManageClicked = false;
                isSettingClicked = false;
                buttonCamera.BackgroundImage = Properties.Resources.menu_p_property_camera__status_pressed;

                // When Management is disabled, this keeps the disabled background set by
                // buttonManage_EnabledChanged from being replaced.
                if (buttonManage.Enabled)
                {
                    buttonManage.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                }
                buttonSetting.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                // Only the camera form is reloaded on every visit. Management and settings are
                // shown in the state they were left in.
                cameraForm.Reload();
                openChildFormInPanel(cameraForm);
            }
            finally
            {
            }
        }

        private void buttonManage_Click(object sender, EventArgs e)
        {
            if (managementForm.deviceForm.isSearchingDevices)
            {
                return;
            }
            if (!ButtonEnabled)
            {
                return;
            }
            ButtonEnabled = false;
            clickTimer.Start();
            try
            {
                UserExperience.WriteToCSV("main", "tab_management", "click");
                Logo.Focus();
                isCameraClicked = false;
                isManageClicked = true;
                isSettingClicked = false;

                buttonCamera.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                // No Enabled check is needed here, because a disabled button raises no Click.
                buttonManage.BackgroundImage = Properties.Resources.menu_p_property_camera__status_pressed;
                buttonSetting.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                openChildFormInPanel(managementForm);
            }
            finally
            {
            }
            
        }

        private void buttonSetting_Click(object sender, EventArgs e)
        {
            if (managementForm.deviceForm.isSearchingDevices)
            {
                return;
            }

            if (!ButtonEnabled)
            {
                return;
            }
            ButtonEnabled = false;
            clickTimer.Start();
            try
            {
                UserExperience.WriteToCSV("main", "tab_settings", "click");
                Logo.Focus();
                isCameraClicked = false;
                isManageClicked = false;
                isSettingClicked = true;

                buttonCamera.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                if (buttonManage.Enabled)
                {
                    buttonManage.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                }
                buttonSetting.BackgroundImage = Properties.Resources.menu_p_property_camera__status_pressed;
                openChildFormInPanel(settingForm);
            }
            finally
            {
            }
            
        }

        /// <summary>
        /// This is the child form now inside childPanel; only one child is hosted at a time.
        /// </summary>
        private Form activeForm = null;

        //open child form function
        private void openChildFormInPanel(Form childForm)
        {
            // The previous child is only removed from the panel, not closed or disposed, so it
            // keeps its state for the next visit.
            try
            {
                if (activeForm != null)
                {//if activeform is not null
                    this.childPanel.Controls.Remove(activeForm);//remove it
                }

                activeForm = childForm;//set activeform to the child form being passed
                childForm.TopLevel = false;
                childForm.FormBorderStyle = FormBorderStyle.None;//set the formborderstyle
                childForm.Dock = DockStyle.Fill;
                childPanel.Controls.Add(childForm);//add childform in panel control..panelcontrol in a form
                childPanel.Tag = childForm;//for bringing that form to front
                childForm.BringToFront();
                childForm.Show();
            }
            catch (Exception e)
            {
                // Any failure while embedding is shown to the user and not passed on.
                MessageBox.Show(e.Message);
            }
          
        }

        private void MainPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Environment.Exit ends the whole process, including the worker threads started by
            // CheckUpdateTimer_Tick. It is queued on a pool thread, not called inside the closing
            // handler.
            ThreadPool.QueueUserWorkItem(x => Environment.Exit(0));
        }

        /// <summary>
        /// This maps the edition to its release name the same way CheckVersion does. "Velvito"
        /// gives "CamCtrl-Win-MAR" and every other value gives the default, so both switches must
        /// change together.
        /// </summary>
        public static SWInformation Get_Software_Information(string Win_Version) {
            // If the native call throws, the returned struct stays at its default values.
            SWInformation Software_Info = new SWInformation();
            string Software_Name = "";
            switch (Win_Version) {
                case "Velvito":
                    Software_Name = "CamCtrl-Win-MAR";
                    break;
                default:
                    Software_Name = "CameraController-Win";
                    break;
            }
            try {
                getSoftwareInformationByName(Software_Name, ref Software_Info);
            }
            catch (Exception ex) {
                WriteLog.Write($"Get AWS Software Data Error:{ex}");
            }
            return Software_Info;
        }

        /// <summary>
        /// This runs on the worker thread started by CheckUpdateTimer_Tick, and date.txt is
        /// resolved against the current directory. With no file, the time is written and the check
        /// still runs.
        /// </summary>
        public void CheckUpdate() {
            try {
                string txtFilePath = "date.txt";
                bool isTestUpdate = true;
                //取出記錄的date
                if (!File.Exists(txtFilePath)) {
                    File.WriteAllText(txtFilePath, DateTime.Now.ToString("s"));
                }
                else {
                    //取出基準Date
                    string lastCheckTime = File.ReadAllText(txtFilePath);
                    DateTime lastCheck = DateTime.Parse(lastCheckTime);
                    DateTime currentTime = DateTime.Now;
                    TimeSpan difference = currentTime.Subtract(lastCheck);
                    //檢查與現在時間相差幾天，超過一天則執行
                    if (difference.Days < 1) {
                        isTestUpdate = false;
                    }
                }
                if (isTestUpdate) {
                    bool isNew;
                    isNew = CheckVersion();
                    if (isNew) {
                        // The stored time is rewritten only when a different version is reported.
                        // When the versions match, the old time stays and the next tick checks
                        // again.
                        File.WriteAllText(txtFilePath, DateTime.Now.ToString("s"));

                        SWInformation asd = Get_Software_Information(Win_Version);

                        Update dialog = new Update(asd, Win_Version);
                        // ShowDialog blocks this worker thread until the dialog closes, and the
                        // dialog is then disposed.
                        dialog.ShowDialog();
                        dialog.Dispose();
                    }
                }
            }
            catch (Exception ex) {
                // Any failure here, including a date.txt that DateTime.Parse cannot read, gets the
                // same message and a log entry.
                MessageBox.Show("Check Update Fail");
                WriteLog.Write($"Check Update Fail -> {ex}");
            }
        }

        /// <summary>
        /// set.ini is read from the current directory. A missing UserExperienceAgree key gives "",
        /// which is not "0", so the check goes on.
        /// </summary>
        public void UserExperience_CheckUpload() {
            string lasttime = "";
            string FilePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "set.ini");
            IniManager ini = new IniManager(FilePath);
            String UserExperienceAgree = ini.ReadIniFile("AppSetting", "UserExperienceAgree", "");
            // Uploads are checked only for the one edition named here. Every other edition stops,
            // and so does an explicit "0" agreement.
            if(UserExperienceAgree == "0" || Win_Version!="Lumens")
            {
                Trace.WriteLine("Stop to Check UserExperience Upload");
                return;
            }
            
            lasttime = ini.ReadIniFile("ClientRecord", "UserExperience_LastUploadTime", "");
            // The first run only records a start time, and the first upload can come a whole day
            // later.
            if (string.IsNullOrEmpty(lasttime))
                ini.WriteIniFile("ClientRecord", "UserExperience_LastUploadTime", DateTime.Now.ToString("s"));
                
            else {
                DateTime lastUpload = DateTime.Parse(lasttime);
                DateTime currentTime = DateTime.Now;
                TimeSpan difference = currentTime.Subtract(lastUpload);
                if (difference.Days < 1)
                    return;
                else {
                    UserExperience.UploadToAws();
                    // The time is recorded only after UploadToAws returns.
                    ini.WriteIniFile("ClientRecord", "UserExperience_LastUploadTime", DateTime.Now.ToString("s"));
                }

            }

            
            

        }

        private bool CheckVersion() {
            string Software_Name = "";
            switch (Win_Version) {
                case "Velvito":
                    Software_Name = "CamCtrl-Win-MAR";
                    break;
                default:
                    Software_Name = "CameraController-Win";
                    break;
            }
            getSoftwareInformationByName(Software_Name, ref Software_Info);
            // This takes the FileVersion string of the executing assembly's file, for comparison
            // as plain text.
            string nowVer = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion.ToString();
            string newVer = Software_Info.Version;

            if(string.IsNullOrEmpty(newVer))return false;

            if (nowVer.Equals(newVer)) {
                return false;
            }
            else {
                return true;
            }
        }

        private bool isAdmin(string userName)
        {
            DataTable dt = read.Open(@"user/user");
            // Single quotes are doubled because DataTable.Select parses the filter as an
            // expression with quoted literals. A null name is searched as "".
            string escapedName = (userName ?? "").Replace("'", "''");
            // The filter matches on the column named "0", and only the first match is used. An
            // empty table skips Select and yields no row.
            DataRow user = dt.Rows.Count == 0 ? null : dt.Select($"[0] = '{escapedName}'").FirstOrDefault();
            // Column "0" holds the user name and column "5" the role. Only the exact text "Admin"
            // grants management access, and a name with no row has none.
            if (user?["5"].ToString() == "Admin")
            {
                return true;
            }

            return false;
        }

      
        
        /// <summary>
        /// The camera form's USB view is released before the form closes. The login form is then
        /// reloaded and shown, so the next login calls Reload again.
        /// </summary>
        public void CloseMainPage() {
            this.Hide();
            this.cameraForm.UsbView_Dispose();
            this.cameraForm.Close();
            this.managementForm.Close();
            this.settingForm.Close();
            this.LoginPageForm.Reload();
            this.LoginPageForm.Show();
        }

        /// <summary>
        /// The first tick comes 5000 ms after Load enables the timer. The interval is then set to
        /// 86400000 ms, which is 24 hours. Both checks run one after the other on a new thread so
        /// the UI is not blocked.
        /// </summary>
        private void CheckUpdateTimer_Tick(object sender, EventArgs e) {
            Debug.WriteLine("CheckUpdateTimer Start");

            Debug.WriteLine("Check UserExperience Upload Start");
            new Thread(() => {
                CheckUpdate();
                UserExperience_CheckUpload();
            }).Start();
            CheckUpdateTimer.Interval = 86400000; //(1000*60*60*24)   
        }

        private void MainPage_Load(object sender, EventArgs e) {
            // Enabling the timer here starts the 5 s wait before the first update and upload
            // check.
            CheckUpdateTimer.Enabled = true;
            switch (Win_Version) {
                case "Velvito":
                    this.Icon = CameraController.Properties.Resources.Velvito_Cameras_Icon;
                    this.Logo.Image = CameraController.Properties.Resources.main_logo;
                    // The other edition's logo image is drawn 13 pixels further left than the
                    // designer position of 48, 14.
                    this.Logo.Location = new Point(35, 14);
                    break;
                // Any edition other than "Velvito" gets the default icon and logo.
                default:
                    this.Icon = CameraController.Properties.Resources.Teltavex_Camera_Controller_icon;
                    this.Logo.Image = CameraController.Properties.Resources.logopage;
                    break;
            }

        }
        /// <summary>
        /// Re-enabling restores the normal background, not the pressed one, even if Management was
        /// the selected tab.
        /// </summary>
        private void buttonManage_EnabledChanged(object sender, EventArgs e)
        {
            if(buttonManage.Enabled)
            {
                buttonManage.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                buttonManage.Image = Properties.Resources.icon_menu_anagement;
                buttonManage.ForeColor = Color.White;
            }
            else
            {
                buttonManage.BackgroundImage = Properties.Resources.menu_d_property_camera__status_pressed;
                buttonManage.Image = Properties.Resources.icon_menu_anagement_d;
                buttonManage.ForeColor = Color.FromArgb(191, 191, 191);
            }
        }

        private void buttonManage_Paint(object sender, PaintEventArgs e)
        {
            
        }
        private void MenuBtn_MouseEnter(object sender, EventArgs e)
        {
            Button selectedBtn = (Button)sender;
            // The Tag strings are set in the designer and must match these cases exactly. The
            // selected tab's flag keeps its pressed image unchanged on hover.
            switch (selectedBtn.Tag.ToString())
            {
                case "Camera":
                    if (!isCameraClicked)
                    {
                        selectedBtn.BackgroundImage = Properties.Resources.menu_h_property_camera__status_hover;
                    }
                    break;
                case "Management":
                    if (!isManageClicked)
                    {
                        selectedBtn.BackgroundImage = Properties.Resources.menu_h_property_camera__status_hover;
                    }
                    break;
                case "Settings":
                    if (!isSettingClicked)
                    {
                        selectedBtn.BackgroundImage = Properties.Resources.menu_h_property_camera__status_hover;
                    }
                    break;
            }
        }
        private void MenuBtn_MouseLeave(object sender, EventArgs e)
        {
            Button selectedBtn = (Button)sender;
            // On leave, an unselected button goes back to its normal background, and a selected
            // one stays pressed.
            switch (selectedBtn.Tag.ToString())
            {
                case "Camera":
                    if (!isCameraClicked)
                    {
                        selectedBtn.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                    }
                    break;
                case "Management":
                    if (!isManageClicked)
                    {
                        selectedBtn.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                    }
                    break;
                case "Settings":
                    if (!isSettingClicked)
                    {
                        selectedBtn.BackgroundImage = Properties.Resources.menu_n_property_camera__status_normal;
                    }
                    break;
            }
        }
    }





}

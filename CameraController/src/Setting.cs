/*
 * Settings page shown inside MainPage: it checks for a newer build through a native library,
 * switches the UI language, records consent to usage data collection, and offers about, policy and
 * logout actions. Language and consent are stored in set.ini through IniManager; they are read in
 * the constructor and written back from control events. The version check runs from
 * VersionUpdate_Click through CheckVersion to Get_Software_Information_Async, which calls the
 * native export on a worker task with a 10-second limit. The result "True", "False" or null then
 * opens the Update dialog, shows an up-to-date message or shows a network error. Most other
 * handlers only swap hover, pressed and disabled images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using static CameraController.MainPage;
using System.Globalization;
using CameraController.Properties;
using System.Diagnostics;
using System.Reflection;

namespace CameraController
{
    public partial class Setting : Form
    {
        /// <summary>
        /// Owner page: its loadingGif is shown during the version check, and its CloseMainPage runs
        /// on logout.
        /// </summary>
        private MainPage MainPageForm;
        /// <summary>
        /// Set by CheckVersion, or reset to default after a timeout or exception, and passed to the
        /// Update dialog when the versions differ.
        /// </summary>
        private SWInformation Software_Info;

        /// <summary>
        /// Cdecl, with the name marshalled as an ANSI string; the native side fills
        /// getSwInformation in place.
        /// </summary>
        [DllImport("LUAWS_API_FOR_CSHARP.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getSoftwareInformationByName([MarshalAs(UnmanagedType.LPStr)] string softwareNameChar, ref SWInformation getSwInformation);
        /// <summary>
        /// Maps UI culture names to the combo box texts. The constructor indexes it with
        /// CurrentUICulture.Name, so any culture other than "en" or "zh-Hant" throws
        /// KeyNotFoundException there.
        /// </summary>
        public Dictionary<string, string> Language_Dictionary = new Dictionary<string, string>() { { "en", "English" }, { "zh-Hant", "Traditional Chinese" } };
        /// <summary>
        /// Built from the process working directory, not the executable's folder, so where the ini
        /// file is found depends on how the app was started.
        /// </summary>
        public static string inipath = Path.Combine(Directory.GetCurrentDirectory(), "set.ini");
        public IniManager IniManager = new IniManager(Setting.inipath);
        /// <summary>
        /// "Velvito" selects the alternate software name for the update lookup and hides the
        /// language and usage-data controls in Setting_Load; any other value keeps the defaults.
        /// </summary>
        public string Win_Version = "";
        public Setting(MainPage frm,string Win_Version)
        {
            InitializeComponent();
            this.Win_Version = Win_Version;
            MainPageForm = frm;
            // The display text must match one of the combo items and a key of the reverse map in
            // LanguageList_SelectedIndexChanged exactly.
            languageList.Text = Language_Dictionary[CultureInfo.CurrentUICulture.Name];
            string agreement = IniManager.ReadIniFile("AppSetting", "UserExperienceAgree", "");
            // Only the stored value "1" checks the box; a missing key (default "") or any other
            // value leaves it unchecked. Setting Checked from code does not raise Click, so the
            // ini file is not rewritten here.
            if (agreement == "1")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }



            
        }


        private void linkPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserExperience.WriteToCSV("settings", "usage_data_notice", "click");
            Policy policyForm = new Policy();
            policyForm.ShowDialog(this); // 模態彈窗
        }
        private void information_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("main", "about", "click");

            Information form = new Information(Win_Version);
            form.ShowDialog(this); // 模態彈窗
        }

        /// <summary>
        /// Disables the button and shows the owner's loading animation while CheckVersion runs,
        /// then restores both before acting on the result. Awaiting keeps the UI thread responsive,
        /// and the disabled button prevents a second check from starting in the meantime.
        /// </summary>
        private async void VersionUpdate_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("settings", "update", "click");
            information.Focus();
            MainPageForm.loadingGif.Visible = true;
            VersionUpdate.Enabled = false;
            string NeedUpdate = await CheckVersion();
            MainPageForm.loadingGif.Visible = false;
            VersionUpdate.Enabled = true;
            // A null from CheckVersion covers a timeout, an exception and an empty version string,
            // and all of these fall to the network error branch.
            if (NeedUpdate == "True")
            {
                Update UpdateForm = new Update(Software_Info, Win_Version);
                UpdateForm.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here once the dialog returns.
                UpdateForm.Dispose();
            }
            else if (NeedUpdate == "False")
            {
                MessageBox.Show("Your current version is up to date.", "Camera Controller");
            }
            else
            {
                MessageBox.Show("Network connection error, please check network settings.", "Camera Controller");
            }
        }

        private void Logout_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("main", "logout", "click");
            MainPageForm.CloseMainPage();
        }
 
        /// <summary>
        /// Maps the chosen text back to a culture code, saves it under LanguageSetting/Language,
        /// then reads it back to build the culture for the current thread's UI. For example,
        /// choosing "Traditional Chinese" writes "zh-Hant". A text outside the map throws
        /// KeyNotFoundException.
        /// </summary>
        private void LanguageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> Language_Dictionary_Reverse = new Dictionary<string, string>() { { "English", "en" }, { "Traditional Chinese", "zh-Hant" } };
            string languageCode = Language_Dictionary_Reverse[languageList.Text];
            IniManager.WriteIniFile("LanguageSetting", "Language", languageCode);
            CultureInfo ci = new CultureInfo(IniManager.ReadIniFile("LanguageSetting", "Language", ""));
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        /// <summary>
        /// The returned task completes with whatever the native lookup filled in, or is cancelled
        /// after 10 seconds, whichever happens first. The native call itself is not stopped by the
        /// timeout.
        /// </summary>
        public static Task<SWInformation> Get_Software_Information_Async(string Win_Version)
        {


            Debug.WriteLine(DateTime.Now.ToString() + " AWS Funtion Run");
            SWInformation swInformation = new SWInformation();
            swInformation = default;
            var tcs = new TaskCompletionSource<SWInformation>();
            var cancellationTokenSource = new CancellationTokenSource();
            CancellationToken token = cancellationTokenSource.Token;
            string SoftwareName = "";
            // Only "Velvito" selects the alternate product name; every other value, including an
            // empty string, queries the default name.
            switch (Win_Version)
            {
                case "Velvito":
                    SoftwareName = "CamCtrl-Win-MAR";
                    break;
                default:
                    SoftwareName = "CameraController-Win";
                    break;
            }
            Task t = new Task(() =>
            {
                try
                {

                    
                    // The lambda captures swInformation, so the native side's ref writes land in
                    // the same variable that the result is taken from.
                    getSoftwareInformationByName(SoftwareName, ref swInformation);




                }
                catch(Exception error)
                {
                    // A failing call is only logged, and the task still completes with swInformation
                    // as it stands.
                    WriteLog.Write(string.Format("Get AWS Software Data Error:{0}", error));
                }
                
                tcs.TrySetResult(swInformation);
            }, token);
            t.Start();             
            // This continuation runs after every call, not only on timeout. If the result is
            // already set, TrySetCanceled does nothing, and a result set after cancellation is
            // likewise ignored.
            Task.Delay(10000).ContinueWith(task => { tcs.TrySetCanceled(); });
            return tcs.Task;
        }

        /// <summary>
        /// Returns "True" when the remote version string differs from this assembly's file version,
        /// "False" when they match, and null when no version came back. A timeout surfaces from the
        /// await as a cancellation exception and, like any other exception, resets Software_Info to
        /// default.
        /// </summary>
        private async Task<string> CheckVersion()
        {

                try
                {
                    Software_Info = await Get_Software_Information_Async(Win_Version);
                    Debug.WriteLine(DateTime.Now.ToString() + " AWS Funtion Stop");
                }
                catch (Exception)
                {
                    Software_Info = default;
                    Debug.WriteLine(DateTime.Now.ToString() + " AWS Funtion Time Out");
                   
                }
            
            string Current_Version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion.ToString();
            string New_Version = Software_Info.Version;
            if (string.IsNullOrEmpty(New_Version))
            {
                return null;
            }
           
            if (Current_Version.Equals(New_Version) )
            {
                return "False";
            }
            else
            {
                return "True";
            }
        }

        /// <summary>
        /// The information handlers swap its image on hover and press. MouseUp returns to the
        /// default image, not the hover image.
        /// </summary>
        private void information_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.Image = Resources.information_Property_1_hover;
        }

        private void information_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.Image = Resources.icon_page_information;
        }

        private void information_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.Image = Resources.information_Property_1_pressed;
        }

        private void information_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.Image = Resources.icon_page_information;
        }

        private void Logout_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.Image = Resources.logout_Property_1_hover;
        }

        private void Logout_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.Image = Resources.icon_page_export;
        }

        private void Logout_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.Image = Resources.logout_Property_1_pressed;
        }

        private void Logout_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.Image = Resources.icon_page_export;
        }

        private void VersionUpdate_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.btn_a_h_property_word__status_hover;
        }

        /// <summary>
        /// Restores the normal image only while the button is enabled. This way, leaving the button
        /// during a check keeps the disabled image set by VersionUpdate_EnabledChanged.
        /// </summary>
        private void VersionUpdate_MouseLeave(object sender, EventArgs e)
        {
            if (VersionUpdate.Enabled)
            {
                Button btn = (Button)sender;
                btn.BackgroundImage = Resources.btn_a_n_property_word__status_normal;

            }
        }

        private void VersionUpdate_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.btn_a_p_property_word__status_pressed;
        }

        private void VersionUpdate_MouseUp(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Raised by the Enabled toggles in VersionUpdate_Click. It switches between the normal and
        /// disabled images and greys the text to 191,191,191 while disabled.
        /// </summary>
        private void VersionUpdate_EnabledChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Enabled)
            {
                btn.BackgroundImage = Resources.btn_a_n_property_word__status_normal;
                btn.ForeColor = Color.White;
                
            }
            else
            {
                btn.BackgroundImage = Resources.btn_a_d_property_word__status_disable;
                btn.ForeColor = Color.FromArgb(191, 191, 191);
            }
        }
        private void VersionUpdate_Paint(object sender, PaintEventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

           
        }

        private void DropDownBtn_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.BackgroundImage = Resources.btn_combo_s_h_status_status5__size_24;
        }

        private void DropDownBtn_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.BackgroundImage = Resources.btn_combo_s_n_status_Default__size_24;
        }

        private void DropDownBtn_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.BackgroundImage = Resources.btn_combo_s_p_status_status6__size_24;
        }

        /// <summary>
        /// The pointer is still over the button on release, so the hover image is restored rather
        /// than the default one.
        /// </summary>
        private void DropDownBtn_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            pB.BackgroundImage = Resources.btn_combo_s_h_status_status5__size_24;
        }

        private void DropDownBtn_EnableChange(object sender, EventArgs e)
        {
            PictureBox pB = (PictureBox)sender;
            if (pB.Enabled)
            {
                pB.BackgroundImage = Resources.btn_combo_s_n_status_Default__size_24;
            }
            else
            {
                pB.BackgroundImage = Resources.btn_combo_s_d_status_status6__size_24;
            }
        }

        private void LanguageListBtn_Click(object sender, EventArgs e)
        {
            // Open the ComboBox dropdown when PictureBox is clicked
            languageList.DroppedDown = true;
        }

        /// <summary>
        /// Suppressing every key press stops the keyboard from changing the selection, so language
        /// changes come only from the dropdown list.
        /// </summary>
        private void languageList_KeyDown(object sender, KeyEventArgs e)
        {
            // 禁止鍵盤操作
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only for user choices, unlike SelectedIndexChanged,
        /// so setting Text in the constructor is not logged.
        /// </summary>
        private void languageList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("settings", "language", "select_"+ languageList.SelectedItem.ToString());
            
        }

        /// <summary>
        /// Click is raised after the box toggles, so Checked already holds the new state. It stores
        /// "1" or "0", the values the constructor reads back.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                IniManager.WriteIniFile("AppSetting", "UserExperienceAgree", "1");
                UserExperience.WriteToCSV("settings", "usage_data", "check");
            }
            else
            {
                UserExperience.WriteToCSV("settings", "usage_data", "uncheck");
                IniManager.WriteIniFile("AppSetting", "UserExperienceAgree", "0");
               
            }
        }

        /// <summary>
        /// Runs after the constructor, so these controls already hold their values; for "Velvito"
        /// they are only hidden.
        /// </summary>
        private void Setting_Load(object sender, EventArgs e)
        {
            if (Win_Version == "Velvito")
            {
                label2.Visible = false;
                LanguagelistPanel.Visible = false;
                checkBox1.Visible = false;
                linkPolicy.Visible = false;
            }
        }
    }
}

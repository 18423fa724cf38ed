using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CameraController.Properties;

namespace CameraController
{
    /// <summary>
    /// Offers the version the update service reports: its release notes, or the updater, which
    /// downloads it from info.DownloadLink.
    /// </summary>
    public partial class Update : Form
    {
        private SWInformation info;
        private string Win_Version = "";

        public Update(SWInformation info, string Win_Version)
        {
            InitializeComponent();
            this.info = info;
            this.Win_Version = Win_Version;
            // Edition icon, as ReleaseNotes_Load does.
            this.Icon = Win_Version == "Velvito" ? Resources.Velvito_Cameras_Icon : Resources.Teltavex_Camera_Controller_icon;
            CurrentVersionOutput.Text = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            NewVersionOutput.Text = info.Version;
        }

        private void ReleaseNotesBtn_Click(object sender, EventArgs e)
        {
            using (ReleaseNotes notes = new ReleaseNotes(info, Win_Version))
            {
                notes.ShowDialog(this);
            }
        }

        /// <summary>
        /// Starts the updater, which the build puts next to the program, with the download link.
        /// </summary>
        private void UpdateBtn_Click(object sender, EventArgs e)
        {
            Process.Start(Path.Combine(Application.StartupPath, "CameraControllerUpdater.exe"), "\"" + info.DownloadLink + "\"");
            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using CameraController.Properties;

namespace CameraController
{
    /// <summary>
    /// The About dialog: the edition's icon and logo, the program's name and file version.
    /// </summary>
    public partial class Information : Form
    {
        public Information(string Win_Version)
        {
            InitializeComponent();
            // The same choice as MainPage_Load: Velvito has its own icon and logo.
            if (Win_Version == "Velvito")
            {
                this.Icon = Resources.Velvito_Cameras_Icon;
                Logo.Image = Resources.main_logo;
            }
            else
            {
                this.Icon = Resources.Teltavex_Camera_Controller_icon;
                Logo.Image = Resources.logopage;
            }
            ProductNameLabel.Text = Application.ProductName;
            VersionOutput.Text = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

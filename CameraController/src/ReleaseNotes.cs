/*
 * Shows a fixed-size dialog with a software version and its release note text, both taken from the
 * SWInformation passed to the constructor. The constructor fills the version label and the note
 * box. The Load handler picks the window icon from the window type string. The Done button closes
 * the form, and its background image follows hover and press.
 */
using CameraController.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CameraController
{
    /// <summary>
    /// 更新的版本說明視窗
    /// </summary>
    public partial class ReleaseNotes : Form
    {
        /// <summary>
        /// 版本資訊
        /// </summary>
        public SWInformation Version_Info;
        /// <summary>
        /// 視窗類型
        /// </summary>
        public string Win_Version = "";
        /// <summary>
        /// 更新說明
        /// </summary>
        /// <param name="version_Info">版本資訊</param>
        /// <param name="Win_Version">視窗類型</param>
        public ReleaseNotes(SWInformation version_Info ,string Win_Version )
        {
            Version_Info = version_Info;
            // This call creates the controls, so it must run before they are filled below.
            // Win_Version is stored afterwards, which works because it is read only later, in the
            // Load handler.
            InitializeComponent();
            this.Win_Version = Win_Version;
            try
            {
                VersionOutput.Text = Version_Info.Version;
                // If Version_Info or its note is null, or the encoding is unavailable, the
                // exception is logged. The version label then keeps whatever was already set, or
                // the designer's placeholder.
                string Release_Note = Big5ToUTF8(Version_Info.ReleaseNote);
                // A multiline TextBox breaks lines only at \r\n, so bare \n line ends are widened.
                DescriptionText.Text = Release_Note.Replace("\n", "\r\n");

            }
            catch (Exception ex)
            {
                WriteLog.Write("Get Version Information From AWS Error:" + ex.Message);
            }
        }
        /// <summary>
        /// 離開按鈕動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// MouseClick動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Version_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 繁體中文字轉UTF8編碼
        /// </summary>
        /// <param name="text">文字</param>
        /// <returns>UTF8編碼的繁體中文</returns>
        private string Big5ToUTF8(string text)
        {
            // Gets the Big5 bytes of the text and reads those same bytes back as UTF-8. Plain
            // ASCII text has identical bytes in both encodings, so it passes through unchanged.
            byte[] Encoded_big5 = Encoding.GetEncoding("big5").GetBytes(text);
            string decoded_utf8 = Encoding.UTF8.GetString(Encoded_big5);
            return decoded_utf8;
        }
        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReleaseNotes_Load(object sender, EventArgs e)
        {
            // Any window type other than exactly "Velvito", including the default empty string,
            // gets the second icon.
            label1.Focus();
            // Change Icon by Version
            if(Win_Version == "Velvito")
            {
                this.Icon = Resources.Velvito_Cameras_Icon;
            }
            else
            {
                this.Icon = Resources.Teltavex_Camera_Controller_icon;
            }
        }

        private void ExitBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed image shows on mouse down; the Click that follows closes the form.
            ExitBtn.BackgroundImage = Properties.Resources.btn_a_p_property_word__status_pressed;
        }

        private void ExitBtn_MouseMove(object sender, MouseEventArgs e)
        {
           
        }

        private void ExitBtn_MouseLeave(object sender, EventArgs e)
        {
            ExitBtn.BackgroundImage = Properties.Resources.btn_a_n_property_word__status_normal;
        }

        private void ExitBtn_MouseHover(object sender, EventArgs e)
        {

        }

        private void ExitBtn_MouseEnter(object sender, EventArgs e)
        {
            ExitBtn.BackgroundImage = Properties.Resources.btn_a_h_property_word__status_hover;
        }
    }
}

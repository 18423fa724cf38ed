/*
 * Shows a read-only rich-text notice loaded from a file and opens any link the user clicks.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CameraController
{
    public partial class Policy : Form
    {
        public Policy()
        {
            InitializeComponent();
            // The notice ships in the executable's folder, wherever the app was started from.
            string noticePath = Path.Combine(Application.StartupPath, "UserExperienceillustrate", "User Experience -EnglishForApp(final).rtf");
            // LoadFile throws if the file is missing, and the constructor does not catch it.
            richTextBox1.LoadFile(noticePath, RichTextBoxStreamType.RichText);

        }

        private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            string url = e.LinkText;
            // Opens the link text with the system's default handler.
            System.Diagnostics.Process.Start(url);
        }
    }
}

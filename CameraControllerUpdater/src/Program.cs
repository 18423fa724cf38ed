using System;
using System.Windows.Forms;

namespace CameraControllerUpdater
{
    internal static class Program
    {
        /// <summary>
        /// CameraControllerUpdater.exe &lt;download link&gt;: asks for a folder and downloads the setup
        /// program there, telling how it went in the message form.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MessageForm messageForm = new MessageForm();
            new UpdateApp(args.Length > 0 ? args[0] : "", messageForm);
            // Cancelling the folder dialog closes the form before it is shown.
            if (!messageForm.IsDisposed)
            {
                Application.Run(messageForm);
            }
        }
    }
}

/*
 * Starts the app at LoginPage and allows only one running instance, using a mutex named after the
 * product.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace CameraController
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            var ownsTheMutex = false;
            // The out flag is true only when this call created the mutex. A second launch gets
            // false and exits without showing a window.
            var appMutex = new Mutex(false, Application.ProductName, out ownsTheMutex);

            if (ownsTheMutex)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new LoginPage() { });
            }
            appMutex.Dispose();
        }
    }
}

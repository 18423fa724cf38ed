using System.Drawing.Imaging;
using System.Net.Http;
using System.Threading;
using System.Web.UI;
using System.Windows.Forms;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops.Signatures;
using static System.Net.Mime.MediaTypeNames;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace CameraController
{
    public partial class Camera : Form
    {
        #region fields
        /// <summary>
        /// Keep reading the camera status value to ensure that the Digital Zoom To, Digital Zoom + and Digital Zoom - values are stable
        /// </summary>
        private static object PTZF_GetStatus_Lock = new object();

        //control lock
        private static readonly SemaphoreSlim PTZF_Control_Lock = new SemaphoreSlim(1, 1);
        #endregion

    }    

}

using System.Windows.Forms;

namespace CameraControllerUpdater
{
    /// <summary>
    /// The updater's notice: what the download is doing, with a button that cancels or closes.
    /// UpdateApp fills it in.
    /// </summary>
    public partial class MessageForm : Form
    {
        public MessageForm()
        {
            InitializeComponent();
        }
    }
}

using System.Data;
using Vlc.DotNet.Forms;

namespace CameraController
{
    /// <summary>
    /// A page of 9 live tiles, 3 × 3.
    /// </summary>
    public partial class NineView : TiledView
    {
        public NineView(DataTable dt, int CurrentPage, Camera cm)
        {
            InitializeComponent();
            ShowPage(dt, CurrentPage, cm);
        }

        protected override VlcControl[] Tiles => new[] { vlcControl1, vlcControl2, vlcControl3, vlcControl4, vlcControl5, vlcControl6, vlcControl7, vlcControl8, vlcControl9 };
    }
}

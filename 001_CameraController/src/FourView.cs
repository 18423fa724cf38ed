using System.Data;
using Vlc.DotNet.Forms;

namespace CameraController
{
    /// <summary>
    /// A page of 4 live tiles, 2 × 2.
    /// </summary>
    public partial class FourView : TiledView
    {
        public FourView(DataTable dt, int CurrentPage, Camera cm)
        {
            InitializeComponent();
            ShowPage(dt, CurrentPage, cm);
        }

        protected override VlcControl[] Tiles => new[] { vlcControl1, vlcControl2, vlcControl3, vlcControl4 };
    }
}

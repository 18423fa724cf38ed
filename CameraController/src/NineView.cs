using System.Data;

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
    }
}

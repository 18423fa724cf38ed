using System.Data;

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
    }
}

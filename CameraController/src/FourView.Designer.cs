namespace CameraController
{
    partial class FourView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            InitializeTiles(this.components, 2);
            this.Name = "FourView";
            this.Text = "FourView";
        }
    }
}

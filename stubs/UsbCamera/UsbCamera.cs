// Stand-in for UsbCamera and its DirectShow camera controls, a Windows camera API that does not
// exist here. It finds no devices and offers no properties; only the members the controller names
// are here (its live path goes through libuvc instead).
public static class DirectShow
{
    public enum CameraControlProperty { Pan, Tilt, Roll, Zoom, Exposure, Iris, Focus }

    public enum CameraControlFlags { None = 0, Auto = 1, Manual = 2 }
}

public class UsbCamera
{
    public UsbCamera(int cameraIndex, VideoFormat format) { }

    public static string[] FindDevices() => new string[0];

    public static VideoFormat[] GetVideoFormat(int cameraIndex) => new VideoFormat[0];

    public PropertyItems Properties { get; } = new PropertyItems();

    public class VideoFormat
    {
        public string SubType { get; set; } = "";
    }

    public class PropertyItems
    {
        public Property this[DirectShow.CameraControlProperty property] => new Property();

        public class Property
        {
            public bool Available => false;
            public bool CanAuto => false;
            public int Min => 0;
            public int Max => 0;
            public int Step => 0;
            public int Default => 0;
            public int GetValue() => 0;
            public void SetValue(DirectShow.CameraControlFlags flag, int value) { }
        }
    }
}

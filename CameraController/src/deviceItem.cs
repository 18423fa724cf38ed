/*
 * Holds one device's name, IP, model and MAC for a list. ToString gives the display text, with
 * long names shortened.
 */
namespace CameraController
{
    public class deviceItem
    {
        public deviceItem(string deviceName, string ip, string model, string MAC)
        {
            DeviceName = deviceName;
            IP = ip;
            this.model = model;
            this.MAC = MAC;

        }
        public string DeviceName { get; set; }
        public string IP { get; set; }
        public string model { get; set; }
        public string MAC { get; set; }
        public override string ToString()
        {
            // A name longer than 14 characters is cut to its first 14 characters plus "...", so a
            // 20-character name shows as 17 characters; a null DeviceName throws here.
            if (DeviceName.Length > 14)
            {
                string DeviceName_Shortened = DeviceName.Substring(0, 14) + "...";
                return DeviceName_Shortened;
            }
            else
                return DeviceName;
        }
    }
}

namespace CameraController
{
    /// <summary>
    /// What a live tile shows: its device, the device's last known power status and its stream
    /// address ("not support" once the tile gives up), and how often it reconnected.
    /// </summary>
    public class VlcDetails
    {
        public string deviceName;
        public string IP;
        public string Model;
        public string Mac;
        public string status;
        public string RTSP_Address;
        public int Reconnect_Times = 0;

        public VlcDetails(string deviceName, string IP, string Model, string Mac, string status, string RTSP_Address)
        {
            this.deviceName = deviceName;
            this.IP = IP;
            this.Model = Model;
            this.Mac = Mac;
            this.status = status;
            this.RTSP_Address = RTSP_Address;
        }
    }
}

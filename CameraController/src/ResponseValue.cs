/*
 * Plain holder for six public string fields describing a device, with no logic or validation.
 */
namespace CameraController
{
    class ResponseValue
    {
        public string model;
        public string firmware;
        public string mac;
        public string status;
        public string HardwareName;
        public string ProjectName;

    }
}

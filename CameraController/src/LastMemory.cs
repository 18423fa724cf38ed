/*
 * Holds the last tracking settings as strings, with preset defaults. SaveData updates only the
 * settings that are given a non-empty value, so any null or empty argument keeps the current
 * value.
 */
namespace CameraController
{
    public class LastMemory
    {
        public string AutoTracking { get; set; } = "Off";
        public string TrackMode { get; set; } = "Auto Framing";
        public string TrackingSensitivity { get; set; } = "Low";
        public string FramingSensitivity { get; set; } = "Low";

        /// <summary>
        /// For example, SaveData(TrackMode: "Stage Tracking") changes only TrackMode and leaves the
        /// other three settings as they were.
        /// </summary>
        public void SaveData(string AutoTracking = "", string TrackMode = "", string TrackingSensitivity = "", string FramingSensitivity = "")
        {
            if (!string.IsNullOrEmpty(AutoTracking))
                this.AutoTracking = AutoTracking;
            if (!string.IsNullOrEmpty(TrackMode))
                this.TrackMode = TrackMode;
            if (!string.IsNullOrEmpty(TrackingSensitivity))
                this.TrackingSensitivity = TrackingSensitivity;
            if (!string.IsNullOrEmpty(FramingSensitivity))
                this.FramingSensitivity = FramingSensitivity;
        }
    }

    
}

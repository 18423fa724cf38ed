/*
 * Holds one log record as six strings. The constructor stores each argument unchanged, and each
 * value can be read or replaced later through its property, with no parsing or validation.
 */
using System;

namespace CameraController
{
    public class UserAction
    {
        /// <summary>
        /// 로그 기록
        /// </summary>
        public UserAction(string platform, string category, string item, string action, string timestamp, string timezome)
        {
            Platform = platform;
            Category = category;
            Item = item;
            Action = action;
            Timestamp = timestamp;
            Timezome = timezome;
        }
        public string Platform { get; set; }
        public string Category { get; set; }
        public string Item { get; set; }
        public string Action { get; set; }
        /// <summary>
        /// The timestamp is kept as text, so its format is whatever the caller passes in.
        /// </summary>
        public string Timestamp { get; set; }
        public string Timezome { get; set; }
    }

}

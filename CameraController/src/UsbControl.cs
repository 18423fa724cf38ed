/*
 * Drives pan, tilt, zoom and focus of a USB camera through its DirectShow camera-control
 * properties, and keeps pan, tilt and zoom presets as small text files. Each move reads the
 * property's current value and range, shifts the value by a fixed amount unless that would leave
 * the range, writes it back with the Manual flag and logs the numbers. Zoom and most pan/tilt
 * moves do this twice: first a 50-unit jump, then a one-second blocking sleep, then a 1-unit nudge
 * in the same direction. Presets live under UsbPreset/<deviceName>/<address>.txt in the current
 * working directory; Preset_Set writes them, Preset_Recall reads them back and Preset_Reset
 * removes them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.IO;

namespace CameraController
{
    /// <summary>
    /// Every method is static and reads the camera's properties again on each call, so no position
    /// is cached between calls.
    /// </summary>
    class UsbControl
    {

        /// <summary>
        /// "Tele" raises the zoom value and "Wide" lowers it. Any other string leaves the value as
        /// read, but the method still writes it back, sleeps and calls Zoom_Stop. The Thread.Sleep
        /// holds the caller's thread for one second.
        /// </summary>
        public static void Zoom(UsbCamera camera, string Command)
        {

            int diffVal = 50; //for PTZ speed

            UsbCamera.PropertyItems.Property prop = camera.Properties[DirectShow.CameraControlProperty.Zoom];
            if (prop.Available)
            {
                int val = prop.GetValue();
                int min = prop.Min;
                int max = prop.Max;
                int def = prop.Default;
                int step = prop.Step;
                switch (Command)
                {
                    case "Tele":
                        // A step that would pass max is skipped, not clamped. With val=100 and
                        // max=120, 150 exceeds max, so val stays 100; Zoom_Stop then moves it to
                        // 101.
                        if (val + diffVal <= max)
                        {
                            val += diffVal;
                        }
                        break;
                    case "Wide":
                        if (min <= val - diffVal)
                        {
                            val -= diffVal;
                        }
                        break;
                }
                // The value is written even when unchanged, and always with the Manual flag.
                prop.SetValue(DirectShow.CameraControlFlags.Manual, val);
                WriteLog.Write(string.Format("Zoom:val={0},min={1},max={2},def={3},step={4}", val, min, max, def, step));
                Thread.Sleep(1000);
                // Zoom_Stop reads the property again, so its one-unit move starts from whatever
                // the camera reports after the sleep, not from val.
                Zoom_Stop(camera, Command);
            }

        }

        /// <summary>
        /// Uses the same guard and direction as Zoom but a step of 1, so it can still move near the
        /// edge after Zoom's larger step was skipped. For example, with val=110 and max=120 Zoom
        /// stays at 110 and this moves to 111.
        /// </summary>
        private static void Zoom_Stop(UsbCamera camera, string Command)
        {
            int diffVal = 1; //for PTZ speed

            UsbCamera.PropertyItems.Property prop = camera.Properties[DirectShow.CameraControlProperty.Zoom];
            if (prop.Available)
            {
                int val = prop.GetValue();
                int min = prop.Min;
                int max = prop.Max;
                int def = prop.Default;
                int step = prop.Step;

                switch (Command)
                {
                    case "Tele":
                        if (val + diffVal <= max)
                        {
                            val += diffVal;
                        }
                        break;
                    case "Wide":
                        if (min <= val - diffVal)
                        {
                            val -= diffVal;
                        }
                        break;
                }

                prop.SetValue(DirectShow.CameraControlFlags.Manual, val);
                WriteLog.Write(string.Format("Zoom Stop: val={0},Stop step={1}", val, step));
            }
        }

        /// <summary>
        /// Both Pan and Tilt must be available, even for pure pan or pure tilt commands; otherwise
        /// nothing happens. Right and Up map to "add", Left and Down map to "reduce", and each
        /// diagonal combines one of each. An unknown command matches no case and has no effect.
        /// </summary>
        public static void PTH(UsbCamera camera, string Command)
        {

            int diffVal = 50; //for PTZ speed

            UsbCamera.PropertyItems.Property Pan_prop = camera.Properties[DirectShow.CameraControlProperty.Pan];
            UsbCamera.PropertyItems.Property Tilt_prop = camera.Properties[DirectShow.CameraControlProperty.Tilt];

            if (Pan_prop.Available && Tilt_prop.Available)
            {
                switch (Command)
                {
                    case "Left":
                        Pan(Pan_prop, diffVal, "reduce");
                        Thread.Sleep(1000);
                        Pan(Pan_prop, 1, "reduce");
                        break;
                    case "Right":
                        Pan(Pan_prop, diffVal, "add");
                        Thread.Sleep(1000);
                        Pan(Pan_prop, 1, "add");
                        break;
                    // Home sets both axes to the camera's default values in one step, with no
                    // sleep and no follow-up nudge. The "default" action ignores the diffVal
                    // passed here.
                    case "Home":
                        Pan(Pan_prop, diffVal, "default");
                        Tilt(Tilt_prop, diffVal, "default");
                        break;
                    case "UpLeft":
                        Pan(Pan_prop, diffVal, "reduce");
                        Tilt(Tilt_prop, diffVal, "add");
                        // Both axes take their large step before the shared sleep and then both
                        // get the 1-unit follow-up, so a diagonal takes one second rather than
                        // two.
                        Thread.Sleep(1000);
                        Pan(Pan_prop, 1, "reduce");
                        Tilt(Tilt_prop, 1, "add");
                        break;
                    case "Up":
                        Tilt(Tilt_prop, diffVal, "add");
                        Thread.Sleep(1000);
                        Tilt(Tilt_prop, 1, "add");
                        break;
                    case "UpRight":
                        Pan(Pan_prop, diffVal, "add");
                        Tilt(Tilt_prop, diffVal, "add");
                        Thread.Sleep(1000);
                        Pan(Pan_prop, 1, "add");
                        Tilt(Tilt_prop, 1, "add");
                        break;
                    case "DownLeft":
                        Pan(Pan_prop, diffVal, "reduce");
                        Tilt(Tilt_prop, diffVal, "reduce");
                        Thread.Sleep(1000);
                        Pan(Pan_prop, 1, "reduce");
                        Tilt(Tilt_prop, 1, "reduce");
                        break;
                    case "Down":
                        Tilt(Tilt_prop, diffVal, "reduce");
                        Thread.Sleep(1000);
                        Tilt(Tilt_prop, 1, "reduce");
                        break;
                    case "DownRight":
                        Pan(Pan_prop, diffVal, "add");
                        Tilt(Tilt_prop, diffVal, "reduce");
                        Thread.Sleep(1000);
                        Pan(Pan_prop, 1, "add");
                        Tilt(Tilt_prop, 1, "reduce");
                        break;
                }

            }

        }

        /// <summary>
        /// Applies one move to a pan property. "add" and "reduce" shift the value by diffVal only
        /// if the result stays within [min, max], and "default" jumps to the camera default. Any
        /// other action writes the current value back unchanged. Step is read only for the log
        /// line.
        /// </summary>
        private static void Pan(UsbCamera.PropertyItems.Property prop, int diffVal, string action)
        {
            int val = prop.GetValue();
            int min = prop.Min;
            int max = prop.Max;
            int def = prop.Default;
            int step = prop.Step;
            switch (action)
            {
                case "add":
                    if (val + diffVal <= max)
                    {
                        val += diffVal;
                    }
                    break;
                case "reduce":
                    if (min <= val - diffVal)
                    {
                        val -= diffVal;
                    }
                    break;
                case "default":
                    val = def;
                    break;
            }
            prop.SetValue(DirectShow.CameraControlFlags.Manual, val);
            WriteLog.Write(string.Format("Pan:val={0},min={1},max={2},def={3},step={4}", val, min, max, def, step));
        }
        /// <summary>
        /// Uses the same logic as Pan on the tilt property and differs only in the log prefix.
        /// </summary>
        private static void Tilt(UsbCamera.PropertyItems.Property prop, int diffVal, string action)
        {
            int val = prop.GetValue();
            int min = prop.Min;
            int max = prop.Max;
            int def = prop.Default;
            int step = prop.Step;
            switch (action)
            {
                case "add":
                    if (val + diffVal <= max)
                    {
                        val += diffVal;
                    }
                    break;
                case "reduce":
                    if (min <= val - diffVal)
                    {
                        val -= diffVal;
                    }
                    break;
                case "default":
                    val = def;
                    break;
            }
            prop.SetValue(DirectShow.CameraControlFlags.Manual, val);
            WriteLog.Write(string.Format("Tilt:val={0},min={1},max={2},def={3},step={4}", val, min, max, def, step));
        }

        /// <summary>
        /// When the camera offers both the focus property and an auto mode, this sets focus to Auto
        /// and returns "OK". Otherwise it returns "not support" and changes nothing. The log shows
        /// the value read before the switch, not a value after autofocus has run.
        /// </summary>
        public static string AFMF_Initial(UsbCamera camera)
        {
            UsbCamera.PropertyItems.Property prop = camera.Properties[DirectShow.CameraControlProperty.Focus];

            if (prop.Available && prop.CanAuto)
            {
                int val = prop.GetValue();
                int min = prop.Min;
                int max = prop.Max;
                int def = prop.Default;
                int step = prop.Step;
                prop.SetValue(DirectShow.CameraControlFlags.Auto, 0);
                WriteLog.Write(string.Format("Focus:val={0},min={1},max={2},def={3},step={4}", val, min, max, def, step));

                return "OK";
            }
            else
            {
                return "not support";
            }

        }

        /// <summary>
        /// Makes the same switch to auto focus as AFMF_Initial, but writes no log and returns no
        /// result, so a caller cannot tell whether the camera supports it.
        /// </summary>
        public static void AFMFStatus_Auto(UsbCamera camera)
        {
            UsbCamera.PropertyItems.Property prop = camera.Properties[DirectShow.CameraControlProperty.Focus];

            if (prop.Available && prop.CanAuto)
            {
                int val = prop.GetValue();
                int min = prop.Min;
                int max = prop.Max;
                int def = prop.Default;
                int step = prop.Step;
                prop.SetValue(DirectShow.CameraControlFlags.Auto, 0);
            }
        }

        /// <summary>
        /// The method is async void, so callers cannot await it or catch its exceptions. The read,
        /// SetValue and log run synchronously on the caller before the 100 ms Task.Delay, which
        /// only delays the method's own completion.
        /// </summary>
        public static async void Focus(UsbCamera camera, string Command)
        {
            UsbCamera.PropertyItems.Property prop = camera.Properties[DirectShow.CameraControlProperty.Focus];

            int diffVal = 5; //for PTZ speed

            if (prop.Available)
            {
                int val = prop.GetValue();
                int min = prop.Min;
                int max = prop.Max;
                int def = prop.Default;
                int step = prop.Step;

                switch (Command)
                {
                    case "Near":
                        // "Near" raises the value and "Far" lowers it. Unlike zoom, pan and tilt,
                        // focus clamps to the range: with val=98, max=100 and diffVal 5, Near
                        // gives 103 > 100, so val becomes 100.
                        if (val + diffVal <= max)
                        {
                            val += diffVal;
                        }
                        else
                        {
                            val = max;
                        }
                        break;
                    case "Far":
                        if (min <= val - diffVal)
                        {
                            val -= diffVal;
                        }
                        else
                        {
                            val = min;
                        }
                        break;

                }
                // Focus is written with the Manual flag here; the AFMF methods are the ones that
                // set the Auto flag again.
                prop.SetValue(DirectShow.CameraControlFlags.Manual, val);
                WriteLog.Write(string.Format("Focus:val={0},min={1},max={2},def={3},step={4}", val, min, max, def, step));
                await Task.Delay(100);
            }
        }

        /// <summary>
        /// Gives a one-unit focus nudge in the Near or Far direction, reading the current value
        /// first. It uses Zoom_Stop's skip-not-clamp guard rather than Focus's clamping.
        /// </summary>
        private static void Focus_Stop(UsbCamera camera, string Command)
        {
            int diffVal = 1; //for PTZ speed

            UsbCamera.PropertyItems.Property prop = camera.Properties[DirectShow.CameraControlProperty.Focus];
            if (prop.Available)
            {
                int val = prop.GetValue();
                int min = prop.Min;
                int max = prop.Max;
                int def = prop.Default;
                int step = prop.Step;

                switch (Command)
                {
                    case "Near":
                        if (val + diffVal <= max)
                        {
                            val += diffVal;
                        }
                        break;
                    case "Far":
                        if (min <= val - diffVal)
                        {
                            val -= diffVal;
                        }
                        break;

                }

                prop.SetValue(DirectShow.CameraControlFlags.Manual, val);
                WriteLog.Write(string.Format("Focus:val={0},min={1},max={2},def={3},step={4}", val, min, max, def, step));
            }
        }

        //Preset
        public static void Preset_Set(string deviceName, int Preset_Address, UsbCamera camera)
        {
            // The path depends on the process's current directory at call time. For address 3 and
            // device "Cam", the file is UsbPreset/Cam/3.txt under that directory.
            string fileName = Path.Combine(Directory.GetCurrentDirectory(), "UsbPreset", deviceName, Preset_Address.ToString() + ".txt");
            string dirName = Path.Combine(Directory.GetCurrentDirectory(), "UsbPreset", deviceName);

            UsbCamera.PropertyItems.Property Pan_prop = camera.Properties[DirectShow.CameraControlProperty.Pan];
            UsbCamera.PropertyItems.Property Tilt_prop = camera.Properties[DirectShow.CameraControlProperty.Tilt];
            UsbCamera.PropertyItems.Property Zoom_prop = camera.Properties[DirectShow.CameraControlProperty.Zoom];

            // CreateText needs the folder to exist, so it is created first; CreateDirectory also
            // builds the parent UsbPreset folder if needed.
            if (!Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);

            // CreateText truncates any existing file, so saving to an address replaces the earlier
            // preset entirely. Each available axis gets one Key=value line. An unavailable axis is
            // left out of the file, so a recall will not restore it.
            using (StreamWriter sw = File.CreateText(fileName))
            {
                if (Pan_prop.Available)
                    sw.WriteLine(string.Format("Pan={0}", Pan_prop.GetValue()));
                if (Tilt_prop.Available)
                    sw.WriteLine(string.Format("Tilt={0}", Tilt_prop.GetValue()));
                if (Zoom_prop.Available)
                    sw.WriteLine(string.Format("Zoom={0}", Zoom_prop.GetValue()));
                sw.Close();
            }
        }

        /// <summary>
        /// Restores the pan, tilt and zoom values that Preset_Set saved. If the file is missing,
        /// the method returns and the camera stays where it is.
        /// </summary>
        public static void Preset_Recall(string deviceName, int Preset_Address, UsbCamera camera)
        {

            Dictionary<string, string> PresetNumData = new Dictionary<string, string>();

            string fileName = Path.Combine(Directory.GetCurrentDirectory(), "UsbPreset", deviceName, Preset_Address.ToString() + ".txt");
            string dirName = Path.Combine(Directory.GetCurrentDirectory(), "UsbPreset", deviceName);

            UsbCamera.PropertyItems.Property Pan_prop = camera.Properties[DirectShow.CameraControlProperty.Pan];
            UsbCamera.PropertyItems.Property Tilt_prop = camera.Properties[DirectShow.CameraControlProperty.Tilt];
            UsbCamera.PropertyItems.Property Zoom_prop = camera.Properties[DirectShow.CameraControlProperty.Zoom];

            // The device folder is created even on recall, so recalling an unknown device leaves
            // an empty folder behind.
            if (!Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);

            if (!File.Exists(fileName))
                return;

            using (StreamReader sr = new StreamReader(fileName))
            {
                string line;
                string key = "";
                string value = "";
                // Each line must contain '='. The key is the part before the first '=', and the
                // value is the part between the first and any second '='. A line with no '=' makes
                // index [1] throw, and a repeated key makes Add throw.
                while ((line = sr.ReadLine()) != null)
                {
                    key = line.Split('=')[0];
                    value = line.Split('=')[1];
                    PresetNumData.Add(key, value);
                }
                sr.Close();
            }

            // Keys are matched case-sensitively, only these three are applied, and any other key
            // is ignored. Values go to the camera without checks on availability or range, and
            // int.Parse throws if a value is not a whole number.
            if (PresetNumData.ContainsKey("Pan"))
                Pan_prop.SetValue(DirectShow.CameraControlFlags.Manual, int.Parse(PresetNumData["Pan"]));
            if (PresetNumData.ContainsKey("Tilt"))
                Tilt_prop.SetValue(DirectShow.CameraControlFlags.Manual, int.Parse(PresetNumData["Tilt"]));
            if (PresetNumData.ContainsKey("Zoom"))
                Zoom_prop.SetValue(DirectShow.CameraControlFlags.Manual, int.Parse(PresetNumData["Zoom"]));

        }

        /// <summary>
        /// Deletes the stored preset for this address. If none exists, it creates the folder if
        /// needed and then returns.
        /// </summary>
        public static void Preset_Reset(string deviceName, int Preset_Address)
        {
            string fileName = Path.Combine(Directory.GetCurrentDirectory(), "UsbPreset", deviceName, Preset_Address.ToString() + ".txt");
            string dirName = Path.Combine(Directory.GetCurrentDirectory(), "UsbPreset", deviceName);

            if (!Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);

            if (!File.Exists(fileName))
                return;

            File.Delete(fileName);
        }

        /// <summary>
        /// Only addresses above 255 give "invalid". Every other value, including negatives, gives
        /// "valid" whatever the name, because all three name branches return the same string. For
        /// addresses of 255 or below, Contains is called on friendlyName, so it must not be null.
        /// </summary>
        public static string Preset_AddressCheck(int Preset_Address, string friendlyName)
        {
            if (Preset_Address > 255)
            {
                return "invalid";
            }
            else if (friendlyName.Contains("VC-B30U") || friendlyName.Contains("VC-R30") || friendlyName.Contains("MS-10"))
            {
                return "valid";
            }
            else if (friendlyName.Contains("VC-B11U"))
            {
                return "valid";
            }
            else
            {
                return "valid";
            }
        }
    }

}

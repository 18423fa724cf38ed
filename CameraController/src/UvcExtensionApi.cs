/*
 * Turns the program's camera commands into VISCA byte strings and carries them to USB cameras
 * through libuvc. Each command or inquiry goes through Send or Inquire to Control, which walks the
 * device list with ForEachDevice until the entry whose built path equals the given one, opens it,
 * writes the bytes into a 32-byte buffer on its first extension unit and, for an inquiry, reads a
 * buffer back. Status and Text then turn that reply into a name or a string. One lock covers
 * enumeration and the whole device visit, so USB exchanges run one at a time, and the libuvc
 * context made on first use is kept for later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace CameraController
{
    /// <summary>
    /// A USB camera as libuvc lists it.
    /// </summary>
    public class UsbMediaDevice
    {
        /// <summary>
        /// The product string from the device descriptor, or "USB Camera" when the device gives
        /// none.
        /// </summary>
        public string friendlyName { get; set; }
        /// <summary>
        /// Built by ForEachDevice from ids, bus and address; Control finds a device only by
        /// comparing this string exactly, so a camera on another bus or address gets a different
        /// path.
        /// </summary>
        public string devicePath { get; set; }
    }

    /// <summary>
    /// Drives USB cameras through libuvc. A camera carries the same VISCA bytes the network path
    /// sends (PTZF.cs) in control ViscaControl of its extension unit: a command is set there, and
    /// an inquiry's reply (90 50 .. FF) is read back from the same control. A device path is
    /// "usb:vid:pid:bus-address".
    /// </summary>
    public class UvcExtensionApi
    {
        /// <summary>
        /// Selector of the extension-unit control that both takes commands and returns inquiry
        /// replies.
        /// </summary>
        private const byte ViscaControl = 0x01;
        /// <summary>
        /// Every transfer uses a buffer of this size in both directions; a command is copied to its
        /// start and the rest stays zero.
        /// </summary>
        private const int ControlLength = 32;

        /// <summary>Track mode names by their VISCA code.</summary>
        private static readonly string[] TrackModes =
        {
            TrackModeOption.Track.Everywhere, TrackModeOption.Track.Stage, TrackModeOption.Track.Partition,
            TrackModeOption.Frame.Auto, TrackModeOption.Frame.Partition, TrackModeOption.Center,
            TrackModeOption.Track.Voice, TrackModeOption.Presenter, TrackModeOption.Audience,
        };
        /// <summary>
        /// The index is the VISCA value (0 Low, 1 Middle, 2 High), used both to read and to set
        /// tracking and framing sensitivity.
        /// </summary>
        private static readonly string[] Sensitivities = { "Low", "Middle", "High" };

        /// <summary>
        /// Held for a whole enumeration, including the visit of a device, so only one USB exchange
        /// runs at a time.
        /// </summary>
        private static readonly object uvcLock = new object();
        /// <summary>
        /// Made by the first ForEachDevice and reused by every call after it.
        /// </summary>
        private static UvcContext context;

        /// <summary>
        /// The visitor returns false for every device so the walk covers the whole list; unlike
        /// Control, this does not catch UvcException.
        /// </summary>
        public static IEnumerable<UsbMediaDevice> FindUsbDevice()
        {
            var found = new List<UsbMediaDevice>();
            ForEachDevice((device, path, product) =>
            {
                found.Add(new UsbMediaDevice { devicePath = path, friendlyName = product });
                return false;
            });
            return found;
        }

        /// <summary>
        /// The name comes in two halves whose text is joined; each inquiry enumerates and opens the
        /// device again, and a half that fails adds an empty string.
        /// </summary>
        public static string GetProjectName(string devicePath)
        {
            byte[] partOne = Inquire(devicePath, 0x81, 0x09, 0x70, 0x00, 0x00, 0xFF);
            byte[] partTwo = Inquire(devicePath, 0x81, 0x09, 0x70, 0x00, 0x01, 0xFF);
            return Text(partOne) + Text(partTwo);
        }

        /// <summary>
        /// Example: Tele at speed 5 sends 0x25 in the fifth byte and Wide at 5 sends 0x35; only the
        /// low four bits of speed are kept, so 18 acts as 2. Any other command sends nothing.
        /// </summary>
        public static void Zoom(string devicePath, string Command, int speed)
        {
            // The direction nibble (2 tele, 3 wide) and the speed share one byte.
            if (Command == "Tele" || Command == "Wide")
                Send(devicePath, 0x81, 0x01, 0x04, 0x07, (byte)((Command == "Tele" ? 0x20 : 0x30) | (speed & 0x0F)), 0xFF);
        }

        /// <summary>
        /// Value 0x00 in the direction byte's place halts the zoom.
        /// </summary>
        public static void Zoom_Stop(string devicePath)
        {
            Send(devicePath, 0x81, 0x01, 0x04, 0x07, 0x00, 0xFF);
        }

        /// <summary>
        /// Home sends its own command and ignores speed. Otherwise the name is split by its ends:
        /// "UpLeft" gives pan 01 and tilt 01, "Down" gives pan 03 and tilt 02, and a name matching
        /// no direction sends nothing. Pan and tilt share the same speed byte.
        /// </summary>
        public static void PTH(string devicePath, string Command, int speed)
        {
            if (Command == "Home")
            {
                Send(devicePath, 0x81, 0x01, 0x06, 0x04, 0xFF);
                return;
            }
            // Pan 01 left, 02 right, 03 none; tilt 01 up, 02 down, 03 none.
            byte pan = (byte)(Command.EndsWith("Left") ? 0x01 : Command.EndsWith("Right") ? 0x02 : 0x03);
            byte tilt = (byte)(Command.StartsWith("Up") ? 0x01 : Command.StartsWith("Down") ? 0x02 : 0x03);
            if (pan != 0x03 || tilt != 0x03)
                Send(devicePath, 0x81, 0x01, 0x06, 0x01, (byte)speed, (byte)speed, pan, tilt, 0xFF);
        }

        /// <summary>
        /// Zero speeds with both axes at 03 stop pan and tilt.
        /// </summary>
        public static void PTH_Stop(string devicePath)
        {
            Send(devicePath, 0x81, 0x01, 0x06, 0x01, 0x00, 0x00, 0x03, 0x03, 0xFF);
        }

        /// <summary>"Far", "Near" or "Stop".</summary>
        public static void Focus(string devicePath, string Command)
        {
            // Any command other than Far or Near becomes 0x00, the stop value.
            byte direction = (byte)(Command == "Far" ? 0x02 : Command == "Near" ? 0x03 : 0x00);
            Send(devicePath, 0x81, 0x01, 0x04, 0x08, direction, 0xFF);
        }

        /// <summary>"Auto", "Manual" or "Error".</summary>
        public static string GetAFMF_Status(string devicePath)
        {
            // Names are indexed by the reply's value byte: 2 gives Auto and 3 Manual, while 0 and
            // 1 map to empty names that Status turns into Error.
            return Status(devicePath, new byte[] { 0x81, 0x09, 0x04, 0x38, 0xFF }, "Error", "", "", "Auto", "Manual");
        }

        /// <summary>
        /// Other mode strings are ignored; Auto goes out as 02 and Manual as 03, the same values
        /// GetAFMF_Status reads.
        /// </summary>
        public static void SetAFMF_Status(string devicePath, string mode)
        {
            if (mode == "Auto" || mode == "Manual")
                Send(devicePath, 0x81, 0x01, 0x04, 0x38, (byte)(mode == "Auto" ? 0x02 : 0x03), 0xFF);
        }

        /// <summary>"On", "Off" or "Error".</summary>
        public static string GetTracking_Status(string devicePath)
        {
            // Value 2 reads as On, 3 as Off, anything else as Error.
            return Status(devicePath, new byte[] { 0x81, 0x09, 0x0B, 0x00, 0x00, 0xFF }, "Error", "", "", "On", "Off");
        }

        /// <summary>"On", "Off" or "Error".</summary>
        public static string GetFraming_Status(string devicePath)
        {
            return Status(devicePath, new byte[] { 0x81, 0x09, 0x0B, 0x04, 0x02, 0xFF }, "Error", "", "", "On", "Off");
        }

        /// <summary>The mode's name, or "Error" when the camera gives none that its model offers.</summary>
        public static string GetTrackingMode_Status(string devicePath, string ProjectName)
        {
            // Two checks apply: the value byte must index TrackModes (1 gives
            // TrackModeOption.Track.Stage), and the resulting name must then be in CheckSupport's
            // list for the project name.
            string mode = Status(devicePath, new byte[] { 0x81, 0x09, 0x0B, 0x00, 0x01, 0xFF }, "Error", TrackModes);
            return CheckSupport.TrackModeList(ProjectName).Contains(mode) ? mode : "Error";
        }

        public static void SetTrackingMode_Status(string devicePath, string mode)
        {
            // The position in TrackModes is the code sent, so the array order must match the
            // camera's numbering; an unknown name gives -1 and nothing is sent.
            int code = Array.IndexOf(TrackModes, mode);
            if (code >= 0)
                Send(devicePath, 0x81, 0x01, 0x0B, 0x00, 0x01, (byte)code, 0xFF);
        }

        /// <summary>"Low", "Middle", "High" or "Error".</summary>
        public static string GetTrackingSensitivity_Status(string devicePath)
        {
            return Status(devicePath, new byte[] { 0x81, 0x09, 0x0B, 0x00, 0x02, 0xFF }, "Error", Sensitivities);
        }

        public static void SetTrackingSensitivity_Status(string devicePath, string level)
        {
            // An unknown level gives -1 and nothing is sent.
            int code = Array.IndexOf(Sensitivities, level);
            if (code >= 0)
                Send(devicePath, 0x81, 0x01, 0x0B, 0x00, 0x02, (byte)code, 0xFF);
        }

        /// <summary>"Low", "Middle", "High" or "Error".</summary>
        public static string GetFramingSensitivity_Status(string devicePath)
        {
            return Status(devicePath, new byte[] { 0x81, 0x09, 0x0B, 0x04, 0x03, 0xFF }, "Error", Sensitivities);
        }

        public static void SetFramingSensitivity_Status(string devicePath, string level)
        {
            int code = Array.IndexOf(Sensitivities, level);
            if (code >= 0)
                Send(devicePath, 0x81, 0x01, 0x0B, 0x04, 0x03, (byte)code, 0xFF);
        }

        public static void Framing_Correction(string devicePath)
        {
            // A fixed command with no parameter; nothing is read back to confirm it.
            Send(devicePath, 0x81, 0x01, 0x0B, 0x04, 0x00, 0x00, 0xFF);
        }

        /// <summary>
        /// Recall uses action 02, Set 01 and Reset 00, each with the address mapped by Preset.
        /// </summary>
        public static void Preset_Recall(string devicePath, int Preset_Address)
        {
            Preset(devicePath, 0x02, Preset_Address);
        }

        public static void Preset_Set(string devicePath, int Preset_Address)
        {
            Preset(devicePath, 0x01, Preset_Address);
        }

        public static void Preset_Reset(string devicePath, int Preset_Address)
        {
            Preset(devicePath, 0x00, Preset_Address);
        }

        /// <summary>Presets 128 to 255 go in the second bank (1x), as in PTZF.</summary>
        private static void Preset(string devicePath, byte action, int address)
        {
            // Example: recalling address 200 sends action byte 0x12 and address byte 72; address 0
            // or anything above 255 sends nothing.
            if (address >= 1 && address <= 127)
                Send(devicePath, 0x81, 0x01, 0x04, 0x3F, action, (byte)address, 0xFF);
            else if (address >= 128 && address <= 255)
                Send(devicePath, 0x81, 0x01, 0x04, 0x3F, (byte)(action | 0x10), (byte)(address - 128), 0xFF);
        }

        /// <summary>The name for the reply's value byte (the one before FF), or error.</summary>
        private static string Status(string devicePath, byte[] inquiry, string error, params string[] names)
        {
            // Example: a reply 90 50 02 FF has FF at index 3, so the value is reply[2] = 2. A null
            // reply or an FF before index 3 gives error, as does a value beyond the names or one
            // whose name is empty.
            byte[] reply = Inquire(devicePath, inquiry);
            int end = reply == null ? -1 : Array.IndexOf(reply, (byte)0xFF);
            if (end < 3) return error;
            int value = reply[end - 1];
            return value < names.Length && names[value] != "" ? names[value] : error;
        }

        /// <summary>The characters between 90 50 and FF, without NUL padding.</summary>
        private static string Text(byte[] reply)
        {
            // Example: 90 50 41 42 00 FF gives "AB"; a null reply or an FF at index 0 or 1 gives
            // an empty string.
            int end = reply == null ? -1 : Array.IndexOf(reply, (byte)0xFF);
            return end < 2 ? "" : Encoding.ASCII.GetString(reply, 2, end - 2).Replace("\0", "");
        }

        private static void Send(string devicePath, params byte[] command)
        {
            // No reply is read, so a command that fails is not reported to the caller.
            Control(devicePath, command, false);
        }

        private static byte[] Inquire(string devicePath, params byte[] inquiry)
        {
            return Control(devicePath, inquiry, true);
        }

        /// <summary>
        /// Sets the VISCA control of the device's first extension unit and, for an inquiry, reads the
        /// reply back. Null when the device is gone or does not answer.
        /// </summary>
        private static byte[] Control(string devicePath, byte[] visca, bool readReply)
        {
            // Stays null unless an inquiry's read returns more than zero bytes, so no matching
            // device, no extension unit, a failed set or get, and a UvcException all return null.
            byte[] reply = null;
            try
            {
                ForEachDevice((device, path, product) =>
                {
                    // False moves on to the next device; true ends the walk, including on every
                    // failure below, so only the first device with this path is tried.
                    if (path != devicePath) return false;
                    using (UvcDevice uvcDevice = new UvcDevice(device))
                    {
                        UvcException.ThrowExceptionForUvcError(UVC.uvc_open(uvcDevice, out UvcDeviceHandle handle));
                        using (handle)
                        {
                            // uvc_extension_unit_t: prev, next, then bUnitID.
                            IntPtr unit = UVC.uvc_get_extension_units(handle);
                            if (unit == IntPtr.Zero) return true;
                            // bUnitID follows the two list pointers, so its offset is 16 in a
                            // 64-bit process and 8 in a 32-bit one.
                            byte unitId = Marshal.ReadByte(unit, 2 * IntPtr.Size);
                            byte[] data = new byte[ControlLength];
                            visca.CopyTo(data, 0);
                            // A negative result means the set failed, and an inquiry's reply is
                            // then not read.
                            if (UVC.uvc_set_ctrl(handle, unitId, ViscaControl, data, data.Length) < 0) return true;
                            if (readReply)
                            {
                                // A fresh zeroed buffer keeps the reply apart from the command
                                // bytes just sent.
                                data = new byte[ControlLength];
                                if (UVC.uvc_get_ctrl(handle, unitId, ViscaControl, data, data.Length, RequestCode.GetCurrent) > 0)
                                    reply = data;
                            }
                        }
                    }
                    return true;
                });
            }
            catch (UvcException ex)
            {
                // Only UvcException is caught here; other exception types reach the caller.
                WriteLog.Write("UVC Error:" + ex.Message + ",Device:" + devicePath);
            }
            return reply;
        }

        /// <summary>
        /// Calls visit for each listed device with its path and product name, until visit returns
        /// true. The device pointer is valid only during the call.
        /// </summary>
        private static void ForEachDevice(Func<IntPtr, string, string, bool> visit)
        {
            // The context is created inside the lock, so two first calls cannot both create one.
            lock (uvcLock)
            {
                if (context == null)
                {
                    UvcException.ThrowExceptionForUvcError(UVC.uvc_init(out UvcContext created, IntPtr.Zero));
                    context = created;
                }
                // The list is an array of device pointers ended by a zero pointer, read below one
                // pointer width at a time.
                UvcException.ThrowExceptionForUvcError(UVC.uvc_get_device_list(context, out IntPtr list));
                try
                {
                    for (int i = 0; ; i++)
                    {
                        IntPtr device = Marshal.ReadIntPtr(list, i * IntPtr.Size);
                        if (device == IntPtr.Zero) break;
                        // A device whose descriptor cannot be read is skipped and never offered to
                        // visit.
                        if (UVC.uvc_get_device_descriptor(device, out IntPtr descriptor) != UvcError.UvcError_Success) continue;
                        // idVendor, idProduct and bcdUVC (16 bits each), then from offset 8 the pointers
                        // serialNumber, manufacturer and product.
                        ushort vendor = (ushort)Marshal.ReadInt16(descriptor, 0);
                        ushort productId = (ushort)Marshal.ReadInt16(descriptor, 2);
                        string product = Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(descriptor, 8 + 2 * IntPtr.Size)) ?? "USB Camera";
                        // The descriptor is freed before visit runs, so only the values already
                        // copied out outlive it.
                        UVC.uvc_free_device_descriptor(descriptor);
                        // Example: vendor 0x0abc, product 0x0001, bus 2 and address 5 give
                        // "usb:0abc:0001:2-5"; the ids are lower-case hex padded to four digits.
                        string path = string.Format("usb:{0:x4}:{1:x4}:{2}-{3}", vendor, productId, UVC.uvc_get_bus_number(device), UVC.uvc_get_device_address(device));
                        if (visit(device, path, product)) break;
                    }
                }
                finally
                {
                    // Runs even when visit throws; the 1 asks libuvc to release its references to
                    // the listed devices as well.
                    UVC.uvc_free_device_list(list, 1);
                }
            }
        }
    }
}

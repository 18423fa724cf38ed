/*
 * Wraps functions exported from a native library in static C# methods, using Cdecl calls and ANSI
 * strings. Each wrapper passes its strings to the native export and reads the returned pointer
 * back as an ANSI string. It then turns that reply into a result: send_mail maps it to "OK" or
 * "Error", and the two test helpers return the reply or a fixed failure text.
 */
using System;
using System.Runtime.InteropServices;


namespace CameraController {
    class C_export : object {
        const string DLL_PATH = "TORLENOR_API_FOR_CSHARP.dll";

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr sendMailViaAWSSES([MarshalAs(UnmanagedType.LPStr)] string senderMailChar, [MarshalAs(UnmanagedType.LPStr)] string recipientMailChar, [MarshalAs(UnmanagedType.LPStr)] string mailSubjectChar, [MarshalAs(UnmanagedType.LPStr)] string mailContentChar);
        /// <summary>
        /// An empty or null reply counts as success. Any other text is logged, written to the trace
        /// output and reported only as "Error", so the detail is found only in the log and trace.
        /// </summary>
        public static string send_mail(string senderMailChar, string recipientMailChar, string mailSubjectChar, string mailContentChar) {
            IntPtr caller = sendMailViaAWSSES(senderMailChar, recipientMailChar, mailSubjectChar, mailContentChar);
            string value = Marshal.PtrToStringAnsi(caller);
            WriteLog.Write($"Send Email Return Code:{value}");
            if (string.IsNullOrEmpty(value)) {
                return "OK";
            } else {
                System.Diagnostics.Trace.WriteLine(value);
                return "Error";
            }
        }

        #region Test_Function
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr caesar_encode([MarshalAs(UnmanagedType.LPStr)] string source_string);
        public static string caesarEncode(string source_string) {
            IntPtr caller = caesar_encode(source_string);
            string value = Marshal.PtrToStringAnsi(caller);
            // PtrToStringAnsi returns null for a zero pointer, and only that case gets the fixed
            // failure text; an empty reply is returned as it is.
            if (value != null)
                return value;
            else
                return "凱薩加密失敗";
        }

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr caesar_decode([MarshalAs(UnmanagedType.LPStr)] string source_string);
        public static string caesarDecode(string source_string) {
            IntPtr caller = caesar_decode(source_string);
            string value = Marshal.PtrToStringAnsi(caller);
            if (value != null)
                return value;
            else
                return "凱薩解密失敗";
        }
        #endregion

    }
}

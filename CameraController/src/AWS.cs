/*
 * Wraps a native library that looks up software information by product name and uploads a file for
 * an application. Both lookup methods map the edition string to a product name, call the native
 * lookup, log any exception and return the struct, which keeps its default value if the call
 * failed. The async variant runs the lookup on a worker task and races it against a 10-second
 * timer through one completion source.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace CameraController
{
    class AWS
    {
        /// <summary>
        /// 依據輸入的軟體名稱取得對應的軟體資訊
        /// </summary>
        /// <param name="softwareNameChar">軟體名稱</param>
        /// <param name="getSwInformation">軟體資訊的結構名稱</param>
        [DllImport("LUAWS_API_FOR_CSHARP.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getSoftwareInformationByName([MarshalAs(UnmanagedType.LPStr)] string softwareNameChar, ref SWInformation getSwInformation);

        /// <summary>
        /// 上傳使用者體驗檔案至 AWS S3
        /// </summary>
        /// <param name="applicationNameChar">應用程式名稱</param>
        /// <param name="uploadFileFullPathChar">檔案在本機的完整檔名(含路徑)</param>
        [DllImport("LUAWS_API_FOR_CSHARP.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr uploadUserExperienceToAWSS3([MarshalAs(UnmanagedType.LPStr)] string applicationNameChar, [MarshalAs(UnmanagedType.LPStr)] string uploadFileFullPathChar);

        /// <summary>
        /// Blocks the caller until the native lookup returns; there is no timeout here, unlike the
        /// async variant.
        /// </summary>
        public static SWInformation Get_Software_Information(string Win_Version)
        {
            SWInformation swInformation = new SWInformation();
            string softwareName = "";
            // Only the "Velvito" edition uses its own product name. Any other value, including
            // null, falls to the default name.
            switch (Win_Version)
            {
                case "Velvito":
                    softwareName = "CamCtrl-Win-MAR";
                    break;

                default:
                    softwareName = "CameraController-Win";
                    break;
            }

            try
            {

                // A missing DLL or entry point surfaces here as an exception on the first call,
                // which is logged rather than rethrown.
                getSoftwareInformationByName(softwareName, ref swInformation);
            }
            catch (Exception er)
            {
                WriteLog.Write(string.Format("Get AWS Software Data Error:{0}", er));
            }
            return swInformation;
        }

        public static Task<SWInformation> Get_Software_Information_Async(string Win_Version)
        {
            System.Diagnostics.Debug.WriteLine(DateTime.Now.ToString() + " AWS Funtion Run");
            SWInformation swInformation = new SWInformation();
            // Whichever of the worker or the timer settles this first decides the returned task;
            // the later Try call from the other is ignored.
            var tcs = new TaskCompletionSource<SWInformation>();
            var cts = new CancellationTokenSource();
            var token = cts.Token;

            string softwareName = "";
            switch (Win_Version)
            {
                case "Velvito":
                    softwareName = "CamCtrl-Win-MAR";
                    break;

                default:
                    softwareName = "CameraController-Win";
                    break;
            }

            // The started task is discarded; callers observe only tcs.Task.
            var _ = Task.Factory.StartNew(() =>
            {

                try
                {
                    getSoftwareInformationByName(softwareName, ref swInformation);
                }
                catch (Exception er)
                {
                    WriteLog.Write(string.Format("Get AWS Software Data Error:{0}", er));
                }

                tcs.TrySetResult(swInformation);
                return swInformation;
            }, token);
            // If the lookup is still running after 10000 ms, the returned task ends canceled and
            // awaiting it throws, while the native call keeps running in the background.
            Task.Delay(10000).ContinueWith(task =>
            {
                // only works if STILL running
                tcs.TrySetCanceled();
            });
            return tcs.Task;
        }
    }
}

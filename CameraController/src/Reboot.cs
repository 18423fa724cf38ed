/*
 * Reboots a camera over the network, choosing one of three transports from its model name.
 * SetReboot asks Reboot_Mode for "Onvif", "Visca" or "Web". Models not in Reboot_Mode's fixed
 * lists fall through to CheckNdi_Reboot_Mode, which looks up the stored stream type for that model
 * and ip in the SQLite device list. The chosen sender issues a single reboot request and returns
 * "OK" once it is sent, or "Error" after logging the exception message with the ip. No sender
 * inspects what the camera sends back.
 */
using CameraController.devicemgmt;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Json;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading.Tasks;

namespace CameraController
{
    /// <summary>
    /// 重啟機器設定
    /// </summary>
    class Reboot
    {
        /// <summary>
        /// 重啟機器
        /// </summary>
        /// <param name="ip">IP</param>
        /// <param name="model">機種</param>
        /// <param name="deviceAccount">機器帳號</param>
        /// <param name="devicePassword">機器密碼</param>
        /// <returns>是否有回復值</returns>
        public static async  Task<string> SetReboot(string ip, string model, string deviceAccount, string devicePassword)
        {
            // The ip is passed here only because the database fallback filters on it.
            string Mode = Reboot_Mode(model, ip);
            switch (Mode)
            {
                //Onvif協議
                case "Onvif":
                    return Reboot_Onvif(ip, deviceAccount, devicePassword);
                //VISCA over IP協議
                case "Visca":
                    return Reboot_Visca(ip);
                case "Web":
                   // Only this branch is awaited. The ONVIF and VISCA senders run synchronously
                   // and block the caller until they finish.
                   return await Reboot_Web(ip, deviceAccount, devicePassword);

            }
            return "";
        }
        /// <summary>
        /// 設定重啟模式
        /// </summary>
        /// <param name="model">機器型號</param>
        /// <param name="ip">IP</param>
        /// <returns>Reboot type(by Model)</returns>
        private static string Reboot_Mode(string model,string ip)
        {
            // This is an exact, case-sensitive match. Models listed here always use ONVIF, however
            // they are stored in the device list.
            switch (model)
            {
                //ONVIF
                case "VC-A51P":
                case "VC-TA50":
                case "VC-A71P":
                case "VC-A61P":
                case "VC-BC701P":
                case "VC-BC601P":
                case "VC-BC301P":
                case "VC-R30":
                case "VC-R30,V1":
                case "VC-A50P,V01":
                case "VC-A50P":
                case "CV620-TBI":
                case "CV620-BI":
                case "CV620-BI2_WI2":
                case "CV620-BI2_WI":
                case "CV355-30X-IP":
                case "CV420-30X-IP":
                case "CV630-IP":
                case "CV730":
                case "CV630-NDI":
                case "CV730-NDI":
                case "CV420e":
                case "CV620-IP":
                case "CV355-30X-NDI":
                case "CV420-30X-NDI":
                case "CV730-ND3":
                case "CV730-HN":
                case "CV420-27X":
                case "CV420-30X":
                case "CV420Ne":
                case "CV630-BI":
                case "VC-A62":
                case "VC-A62N":
                case "VC-A71P-HN":
                case "VC-TR40":
                case "VC-A53":
                case "VC-A53-MAR":
                case "VC-TR30":
                case "VC-A71SN":
                case "VC-TR60":
                case "VC-TR61-MAR":
                case "CV625-TBN_TWN":
                case "CV625-TB_TW":
                case "CV625-TW":
                case "CV625-TB":
                case "BC-602-MAR":
                case "CV355-27X-IP":
                case "BC-602N-MAR":
                case "CV355-27X-ND3":
                case "VC-TR40,AT":
                case "VC-TR40N":
                case "VC-TR70":
                    return "Onvif";
                //VISCA
                case "VC-A50PN,V01":
                case "VC-A50PN":
                    return "Visca";
                default:
                    // Any other model, including a null one, is resolved from the device list.
                    return CheckNdi_Reboot_Mode(model, ip);
            }
        }
        /// <summary>
        /// 檢查是否為NDI連線
        /// </summary>
        /// <param name="model">機型</param>
        /// <param name="ip">IP</param>
        /// <returns></returns>
        private static string CheckNdi_Reboot_Mode(string model, string ip)
        {
            // Quotes in model or ip are doubled so they stay inside the SQL string literals, and a
            // null becomes an empty string.
            var dt = SQLite.GetDataTable(SQLite.dbPath_deviceList, "select streamType from " + SQLite.tableName_deviceList + " where model = '" + (model ?? "").Replace("'", "''") + "' and ip = '" + (ip ?? "").Replace("'", "''") + "'");
            // With no matching row the stream type is empty; with duplicates, the first row wins.
            DataRow dr = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            //取得connectType
            string connectType = dr?["streamType"].ToString() ?? "";
            // Only the exact stream type "RTSP" selects ONVIF. Example: model "VC-A71PN" with no
            // matching row gives an empty connectType, so it reboots over "Web"; the same model
            // stored as "RTSP" reboots over ONVIF.
            switch (model)
            {
                // For this model the non-RTSP path is VISCA rather than the web command.
                case "VC-A51PN":
                    if (connectType == "RTSP")
                        //Onvif
                        return "Onvif";
                    else
                        //visca-over-ip
                        return "Visca";
                case "VC-A71PN":
                    if (connectType == "RTSP")
                        return "Onvif";
                    else
                        //NDN Command
                        return "Web";
                case "VC-A61PN":
                    if (connectType == "RTSP")
                        return "Onvif";
                    else
                        //NDN Command
                        return "Web";
                case "CV630-ND3":
                    if (connectType == "RTSP")
                        return "Onvif";
                    else
                        //NDN Command
                        return "Web";
                // Any model not named in either switch is treated as VISCA.
                default:
                    return "Visca";
            }
        }
      
        /// <summary>
        /// ViscaOverIP 重啟機器
        /// </summary>
        /// <param name="ip">IP</param>
        /// <returns>是否有回復值</returns>
        private static string Reboot_Visca(string ip)
        {
            try
            {
                //Create UDP client
                using UdpClient udpClient = new UdpClient();
                // Connect only fixes the default destination for Send. UDP makes no handshake, so
                // errors here come from things such as an ip that cannot be resolved, not from the
                // camera being off.
                udpClient.Connect(ip, 52381);

                // send command
                string Hexcommand;
                byte[] DataBuffer;

                Hexcommand = $"010000051500000081017e74ff";
               
                // Turns the hex text into bytes two digits at a time. The even indexes 0, 2, 4 …
                // start each pair, and a pair such as "ff" becomes 255. The 26 digits give 13
                // bytes with none left over.
                DataBuffer = Enumerable.Range(0, Hexcommand.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Hexcommand.Substring(x, 2), 16)).ToArray();
                udpClient.Send(DataBuffer, DataBuffer.Length);
                WriteLog.Write("Reboot done:" + ip);
                // "OK" only means the datagram was handed to the socket; no reply is read.
                return "OK";
            }
            catch (Exception ex)
            {
                WriteLog.Write("Set Reboot Error:" + ex.Message + ",IP:" + ip);
                return "Error";
            }

        }
        /// <summary>
        /// Onvif 重啟機器
        /// </summary>
        /// <param name="ip">IP</param>
        /// <returns>是否有回復值</returns>
        private static string Reboot_Onvif(string ip, string username, string password)
        {
            try
            {

                var deviceEndpointAddress = "http://" + ip + ":8080/onvif/device_service";

                // This changes a process-wide ServicePointManager setting, not one tied to this
                // client.
                ServicePointManager.Expect100Continue = false;
                EndpointAddress endpointAddr = new EndpointAddress(deviceEndpointAddress);


                var securityBE_device = new HttpTransportBindingElement();
                securityBE_device.AuthenticationScheme = AuthenticationSchemes.Digest;

                var deviceBinding = new CustomBinding(new BindingElement[] { securityBE_device });
                var client = new DeviceClient(deviceBinding, endpointAddr);

                client.ClientCredentials.HttpDigest.AllowedImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Delegation;
                client.ClientCredentials.HttpDigest.ClientCredential.UserName = username;
                client.ClientCredentials.HttpDigest.ClientCredential.Password = password;

                // This is a synchronous SOAP call. A rejected login, a timeout or an unreachable
                // host throws, and the catch reports it as "Error".
                client.SystemReboot();

                return "OK";
            }
            catch (Exception ex)
            {
                WriteLog.Write("Set Reboot Error:" + ex.Message + ",IP:" + ip);
                return "Error";
            }
        }


        /// <summary>
        /// Web 重啟機器
        /// </summary>
        /// <param name="ip">IP</param>
        /// <returns>是否有回復值</returns>
        private static async Task<string> Reboot_Web(string ip, string username, string password)
        {
            //-----------------上傳指令 ---------------------
            CookieContainer cookieContainer = new CookieContainer();
            // UseCookies makes the handler send the cookies added below with the POST.
            HttpClientHandler handler = new HttpClientHandler() { CookieContainer = cookieContainer, UseCookies = true };
            using HttpClient client = new HttpClient(handler);

            // The credentials travel three ways: in this Basic Authorization header, as a cookie,
            // and in the JSON body.
            var byteArray = Encoding.ASCII.GetBytes(username + ":" + password);
            //驗證權限
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

            Uri urls = new Uri("http://" + ip + "/cgi-bin/lums_maintenance.cgi");
            // The Cookie constructor throws for a name it rejects, such as an empty user name.
            // This step and the Uri above run before the try, so their exceptions reach
            // SetReboot's caller instead of returning "Error".
            cookieContainer.Add(urls, new Cookie(username, password));
            cookieContainer.Add(urls, new Cookie("authority", "0"));
            cookieContainer.Add(urls, new Cookie("languAge", "en"));
            cookieContainer.Add(urls, new Cookie("uuid", "72be198e-4229-4343-9fe3-fb9c053035f4"));

            JsonObject RequestObject = new JsonObject();
            RequestObject.Add("cmd", "rebootcamera");
            RequestObject.Add("username", username);
            RequestObject.Add("password", password);
            RequestObject.Add("uuid", "72be198e-4229-4343-9fe3-fb9c053035f4");
            RequestObject.Add("value", "0");
            
            var JsonContent = new StringContent(RequestObject.ToString(), Encoding.UTF8, "application/json");

            try
            {
                // The response status is not checked, so any completed response, even 401 or 500,
                // returns "OK". Only transport failures or a timeout land in the catch.
                await client.PostAsync(urls,JsonContent);
                return "OK";
            }
            catch (Exception ex)
            {
                WriteLog.Write("Set Reboot Error:" + ex.Message + ",IP:" + ip);
                return "Error";
            }
        }
    }
}

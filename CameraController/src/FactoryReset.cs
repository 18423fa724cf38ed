/*
 * Sends a factory-reset command to a network camera and reports the outcome as a short status
 * string. Reset picks a transport by mode name and hands off to one of three senders: a
 * digest-authenticated ONVIF device-management call, a JSON POST to a web CGI, or a raw UDP
 * datagram. Every sender catches its own failures, logs them with the IP through WriteLog and
 * returns "Error", while success returns "OK". Reset_Mode and CheckNdi_Reset_Mode map a camera
 * model, and for some models a stored stream type, to the mode names Reset switches on.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading.Tasks;

namespace CameraController
{
    /// <summary>
    /// Stateless helper; all members are static, and no connection or client outlives a single
    /// call.
    /// </summary>
    class FactoryReset
    {
        public static async Task<string> Reset(string ip , string model ,string deviceAccount, string devicePassword)
        {
            string mode = "";
            // 先不檢查 鏡頭到底是 Onvif還是Web或是Visca
            mode = "Visca";

            // The mode strings must match the case labels exactly; any other value falls to
            // default and returns an empty string rather than "OK" or "Error", so callers see
            // three possible results.
            switch (mode)
            {
                case "Onvif":
                    return Reset_Onvif(ip, deviceAccount, devicePassword);

                case "Web":
                    return await Reset_Web(ip, deviceAccount, devicePassword);

                case "Visca":
                    return Reset_Visca(ip);

                default:
                    return "";
            }
        }

        /// <summary>
        /// Known RTSP/ONVIF model names return "Onvif" and two names return "Web"; every other
        /// name, including null, goes to the database lookup, so an unlisted model costs a query.
        /// </summary>
        private static string Reset_Mode(string ip , string model)
        {
            switch (model)
            {
                case "VC-A50P":
                case "VC-A51P":
                case "VC-TA50":
                case "VC-A71P":
                case "VC-A61P":
                case "VC-BC701P":
                case "VC-BC601P":
                case "VC-BC301P":
                case "VC-R30":
                case "VC-A50P,V01":
                case "CV630-IP":
                case "CV730":
                case "CV730-NDI":
                case "CV420e":
                case "CV620-IP":
                case "CV355-30X-IP":
                case "CV355-30X-NDI":
                case "CV420-30X-IP":
                case "CV420-30X-NDI":
                case "CV730-ND3":
                case "CV730-HN":
                case "CV620-TBI":
                case "CV620-BI":
                case "CV420-27X":
                case "CV420-30X":
                    return "Onvif";

                case "VC-A50PN":
                case "VC-A50PN,V01":
                    return "Web";

                default:
                    return CheckNdi_Reset_Mode(ip, model);
            }
        }

        private static string CheckNdi_Reset_Mode(string ip, string model)
        {
            // Single quotes are doubled so the values stay inside their SQL literals; a null model
            // or ip becomes an empty literal through the null-conditional and string
            // concatenation.
            DataTable dt = SQLite.GetDataTable(CameraController.SQLite.dbPath_deviceList, "select streamType from " + CameraController.SQLite.tableName_deviceList + " where model = '" + model?.Replace("'", "''") + "' and ip = '" + ip?.Replace("'", "''") + "'");
            // If no row matches both model and ip, Rows[0] throws, and nothing in this class
            // catches it.
            string streamType = dt.Rows[0]["streamType"].ToString();

            //非         Onvif                   Web

            //VC-A51PN  RTSP function   NDI function
            if (model == "VC-A51PN")
            {
                // Only the exact text "RTSP" selects ONVIF; any other stored value, such as an NDI
                // setting or an empty string, selects the web reset. For example, "VC-A51PN" with
                // "RTSP" gives "Onvif", and with "NDI" gives "Web".
                if (streamType == "RTSP")
                {
                    return "Onvif";
                }
                else
                {
                    return "Web";
                }
            }
            //VC-A71PN  RTSP function   NDI function
            else if (model == "VC-A71PN")
            {
                if (streamType == "RTSP")
                {
                    return "Onvif";
                }
                else
                {
                    return "Web";
                }
            }
            //VC-A61PN   RTSP function   NDI function
            //CV630-NDI  RTSP function   NDI function
            else if(model == "VC-A61PN" || model == "CV630-NDI")
            {
                if (streamType == "RTSP")
                {
                    return "Onvif";
                }
                else
                {
                    return "Web";
                }
            }

            // Models that are neither in the fixed list nor among these NDI-capable names default
            // to ONVIF.
            return "Onvif";
        }

        private static string Reset_Onvif(string ip , string username, string password)
        {
            try
            {
                // The ONVIF device service is always addressed on port 8080 over plain HTTP.
                string URI = "http://" + ip + ":" + "8080" + "/onvif/device_service";
                // This ServicePointManager setting is process-wide, so it also affects other HTTP
                // requests made through ServicePointManager in the same process.
                System.Net.ServicePointManager.Expect100Continue = false;
                EndpointAddress address = new EndpointAddress(URI);
                HttpTransportBindingElement httpBinding = new HttpTransportBindingElement();
                httpBinding.AuthenticationScheme = AuthenticationSchemes.Digest;
                CustomBinding binding = new CustomBinding(new BindingElement[] { httpBinding });
                devicemgmt.DeviceClient deviceClient = new devicemgmt.DeviceClient(binding, address);
                // The client sends Digest credentials, which matches the transport's
                // AuthenticationScheme set above.
                deviceClient.ClientCredentials.HttpDigest.AllowedImpersonationLevel = TokenImpersonationLevel.Delegation;
                deviceClient.ClientCredentials.HttpDigest.ClientCredential.UserName = username;
                deviceClient.ClientCredentials.HttpDigest.ClientCredential.Password = password;
                // A Hard factory default is requested. Abort runs on both success and failure so
                // the channel is torn down without a graceful close. An exception from the call
                // still reaches the outer catch and yields "Error".
                try { deviceClient.SetSystemFactoryDefault(devicemgmt.FactoryDefaultType.Hard); }
                finally { deviceClient.Abort(); }

                return "OK";
            }
            catch (Exception e)
            {
                WriteLog.Write("Set Factory Reset Error:" + e.Message + ",IP:" + ip);
                return "Error";
            }
        }

        private static async Task<string> Reset_Web(string ip, string username, string password)
        {
            var cookieContainer = new CookieContainer();
            HttpClientHandler httpClientHandler = new HttpClientHandler { CookieContainer = cookieContainer, UseCookies = true };
            using HttpClient httpRequest = new HttpClient(httpClientHandler);

            // Basic authentication is the Base64 of "username:password" in ASCII; non-ASCII
            // characters in either value are replaced before encoding.
            byte[] authenticationBytes = Encoding.ASCII.GetBytes(username + ":" + password);
            httpRequest.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(authenticationBytes));

            // A malformed ip makes this Uri constructor throw outside the try below, so that
            // exception reaches the caller instead of being logged.
            Uri uri = new Uri("http://" + ip + "/cgi-bin/lums_factoryrst.cgi");

            // The cookies are bound to the CGI URI, so the handler sends them only with this
            // request; the username is used as a cookie name carrying the password.
            cookieContainer.Add(uri, new Cookie(username, password));
            cookieContainer.Add(uri, new Cookie("authority", "0"));
            cookieContainer.Add(uri, new Cookie("languAge", "en"));
            cookieContainer.Add(uri, new Cookie("uuid", "72be198e-4229-4343-9fe3-fb9c053035f4"));

            // The body repeats the credentials and the same uuid value as the cookie, with cmd
            // naming the web reset action.
            var RequestObject = new System.Json.JsonObject();
            RequestObject.Add("cmd", "webfactoryreset");
            RequestObject.Add("username", username);
            RequestObject.Add("password", password);
            RequestObject.Add("uuid", "72be198e-4229-4343-9fe3-fb9c053035f4");
            RequestObject.Add("value", "0");

            var JsonContent = new StringContent(RequestObject.ToString(), Encoding.UTF8, "application/json");

            try
            {
                (await httpRequest.PostAsync(uri, JsonContent)).EnsureSuccessStatusCode();

                return "OK";
            }
            catch (Exception e)
            {
                WriteLog.Write("Set Factory Reset Error:" + e.Message + ",IP:" + ip);
                return "Error";
            }
        }

        private static string Reset_Visca(string ip)
        {
            try
            {
                using UdpClient UDPClient = new UdpClient();
                // Connect only fixes the default remote endpoint for UDP; it does not check that
                // the camera is reachable.
                UDPClient.Connect(ip, 52381);
                String hex = "01000007000000008101043F0300FF";
                // Every even index starts a two-character hex pair that becomes one byte, so this
                // 30-character string yields 15 bytes in order.
                Byte[] command = Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
                UDPClient.Send(command, command.Length);
                WriteLog.Write("Reboot done:" + ip);

                // "OK" means the datagram was handed to the socket; UDP gives no acknowledgement
                // that the camera acted on it.
                return "OK";
            }
            catch (Exception e)
            {
                WriteLog.Write("Set Reboot Error:" + e.Message + ",IP:" + ip);
                return "Error";
            }
        }
    }
}

/*
 * Gathers details about NDI devices found on the network and builds NDI stream addresses for them.
 * GetNDI_Device_Information takes the device list from NDISearch.NDI_finder. For each device it
 * reads the model and firmware over HTTP from the device's CGI endpoints and the MAC address
 * through GetMac. Find_Model and Find_Firmware each open their own client, post a login request
 * and then an inquiry, and read one field from the JSON reply. GetNdiStream only formats a URI.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;

namespace CameraController
{
    class NDI
    {
        public static async Task<List<DeviceList>> GetNDI_Device_Information()
        {
            List<DeviceList> deviceList = new List<DeviceList>();
            deviceList = NDISearch.NDI_finder();
            // Devices are handled one after another, so each waits for two HTTP exchanges and a
            // MAC lookup before the next starts.
            foreach (DeviceList device in deviceList)
            {
                device.Model = await Find_Model(device.Ip);
                device.MAC = GetMac.Mac(device.Ip);
                device.Firmware = await Find_Firmware(device.Ip);
                // The model doubles as a reachability check: Find_Model returns an empty string on
                // any failure, so such a device is marked OFF whatever the firmware result.
                if (!string.IsNullOrEmpty(device.Model))
                {
                    device.status = "ON";
                }
                else
                {
                    device.status = "OFF";
                }
            }
            return deviceList;
        }

        public static async Task<string> Find_Model(string device_ip)
        {
            string uuid = Guid.NewGuid().ToString();
            Uri uri = new Uri("http://" + device_ip + "/cgi-bin/lums_inquiry.cgi");
            // set cookies
            CookieContainer cookies = new CookieContainer();
            // The handler sends the preset cookies and also keeps any cookies the login reply
            // sets, so the inquiry goes out with both.
            HttpClientHandler clientHandler = new HttpClientHandler { CookieContainer = cookies };
            HttpClient client = new HttpClient(clientHandler);
            cookies.Add(uri, new Cookie("userName", "admin"));
            cookies.Add(uri, new Cookie("passWord", "9999"));
            cookies.Add(uri, new Cookie("rememberpassword", "true"));
            cookies.Add(uri, new Cookie("authority", "0"));
            cookies.Add(uri, new Cookie("languAge", "en"));
            StringContent content = new StringContent("{\"cmd\": \"getabouthtml\", \"uuid\": \"" + uuid + "\"}", Encoding.UTF8, "application/json");
            StringContent login_content = new StringContent("{\"cmd\": \"loginauth\", \"username\": \"admin\", \"password\": \"9999\", \"uuid\": \"" + uuid + "\"}", Encoding.UTF8, "application/json");
            try
            {
                // Login has to run first on this same client so that the inquiry carries the
                // cookies it sets.
                string temp = await client.PostAsync("http://" + device_ip + "/cgi-bin/lums_login.cgi", login_content).Result.Content.ReadAsStringAsync();
                string data = await client.PostAsync(uri, content).Result.Content.ReadAsStringAsync();

                dynamic objectJson = JsonConvert.DeserializeObject(data);
                // A missing key yields null, which the caller treats as OFF. A reply that is not
                // JSON throws and ends in the catch.
                string model = objectJson["lumswebmodel"];
                return model;
            }
            catch (Exception e)
            {
                // Logged with the device address, then turned into an empty model.
                WriteLog.Write("Find NDI Model Error:" + device_ip + ";Message:" + e.Message);
                return "";
            }
        }
        /// <summary>
        /// Same login-then-inquiry exchange as Find_Model, reading the customer firmware field;
        /// failures return an empty string without logging.
        /// </summary>
        public static async Task<string> Find_Firmware(string device_ip)
        {
            string uuid = Guid.NewGuid().ToString();
            Uri uri = new Uri("http://" + device_ip + "/cgi-bin/lums_inquiry.cgi");
            // set cookies
            CookieContainer cookies = new CookieContainer();
            HttpClientHandler clientHandler = new HttpClientHandler { CookieContainer = cookies };
            HttpClient client = new HttpClient(clientHandler);
            cookies.Add(uri, new Cookie("userName", "admin"));
            cookies.Add(uri, new Cookie("passWord", "9999"));
            cookies.Add(uri, new Cookie("rememberpassword", "true"));
            cookies.Add(uri, new Cookie("authority", "0"));
            cookies.Add(uri, new Cookie("languAge", "en"));
            StringContent content = new StringContent("{\"cmd\": \"getabouthtml\", \"uuid\": \"" + uuid + "\"}", Encoding.UTF8, "application/json");
            StringContent login_content = new StringContent("{\"cmd\": \"loginauth\", \"username\": \"admin\", \"password\": \"9999\", \"uuid\": \"" + uuid + "\"}", Encoding.UTF8, "application/json");
            try
            {
                string temp = await client.PostAsync("http://" + device_ip + "/cgi-bin/lums_login.cgi", login_content).Result.Content.ReadAsStringAsync();
                string data = await client.PostAsync(uri, content).Result.Content.ReadAsStringAsync();

                dynamic objectJson = JsonConvert.DeserializeObject(data);
                string firmware = objectJson["fwversioncustomer"];
                return firmware;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static Uri GetNdiStream(string computerName, string sourceName)
        {
            string computerTrimmed = computerName.Replace(" ", "");
            string sourceNameEncode = WebUtility.UrlEncode(sourceName);
            string url = string.Format("ndi://{0}/{1}?audio=false", computerTrimmed, sourceNameEncode);
            Uri uri;
            // Null when the text is not a valid absolute URI; NDIFourView then leaves that view
            // empty.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return uri;
            }
            else
            {
                return null;
            }
        }
    }
}

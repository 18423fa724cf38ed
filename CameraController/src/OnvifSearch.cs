/*
 * Finds ONVIF cameras with WS-Discovery and talks to them through the devicemgmt SOAP client over
 * HTTP. SearchOnvifDevices returns the endpoints it discovers, and GetDevices flattens them into
 * DeviceList rows. The other methods read or set a device's host name, read its name and location
 * scopes, or collect model, firmware and status into a ResponseValue. Each method builds its own
 * binding and client. Most failures are logged through WriteLog or Trace and come back as empty
 * strings, empty lists or status text, not as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Discovery;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using Vlc.DotNet.Forms;

namespace CameraController
{

    internal class OnvifSearch
    {
       static List<DeviceList> deviceList = new List<DeviceList>();
        /// <summary>
        /// Produces one row per listen URI, not per endpoint, and numbers rows across all
        /// endpoints. Two URIs on the first endpoint and one on the second give Ids 0, 1 and 2. Ip
        /// is the URI host, and every row keeps a reference to its endpoint's metadata.
        /// </summary>
        public static IEnumerable<DeviceList> GetDevices(IEnumerable<EndpointDiscoveryMetadata> endpoints)
        {
            List<DeviceList> devices = new List<DeviceList>();
            int Id = 0;
            foreach (var endpoint in endpoints)
            {
                foreach (var uri in endpoint.ListenUris)
                {
                    DeviceList device = new DeviceList
                    {
                        Id = Id,
                        ListenUri = uri,
                        Ip = uri.Host,
                        EndpointDiscoveryMetadata = endpoint
                    };
                    devices.Add(device);
                    Id++;
                }
            }
            return devices;
        }

        public static IEnumerable<EndpointDiscoveryMetadata> SearchOnvifDevices()
        {
            FindCriteria criteria = new FindCriteria();
            // Only devices that advertise the ONVIF NetworkVideoTransmitter type match, so other
            // WS-Discovery responders are ignored.
            criteria.ContractTypeNames.Add(new XmlQualifiedName("NetworkVideoTransmitter", "http://www.onvif.org/ver10/network/wsdl"));
            criteria.MaxResults = 100;
            // Find blocks until this 20-second duration ends or 100 responses arrive, whichever
            // comes first.
            criteria.Duration = new TimeSpan(0, 0, 20);  // 超時時間
            using DiscoveryClient client = new DiscoveryClient(new UdpDiscoveryEndpoint(DiscoveryVersion.WSDiscoveryApril2005));
            try
            {
                FindResponse response = client.Find(criteria);
                return response.Endpoints;
            }
            catch (Exception e)
            {
                
                WriteLog.Write("SearchOnvifDevices 錯誤: " + e.Message);
                // 如果超時或其他錯誤，返回空的 IEnumerable
                return new List<EndpointDiscoveryMetadata>();
            }
            
        }

        /// <summary>
        /// Reads the host name over a binding with no authentication scheme. On any error it logs
        /// the URI and returns an empty string.
        /// </summary>
        public static string GetDeviceName(Uri uri, string username, string password)
        {
            try
            {
                EndpointAddress endPointAddress = new EndpointAddress(uri);
                HttpTransportBindingElement httpBinding = new HttpTransportBindingElement();

                CustomBinding bind = new CustomBinding(new BindingElement[] { httpBinding });
                devicemgmt.DeviceClient client = new devicemgmt.DeviceClient(bind, endPointAddress);
                string name = client.GetHostname().Name.ToString();
                return name;
            }
            catch (Exception e)
            {
                WriteLog.Write($"Get DeviceName 錯誤: {uri}; 訊息: {e.Message}");
                return "";
            }
        }

        public static void SetDeviceName(Uri uri, string deviceName, string username, string password)
        {
            try
            {
                EndpointAddress endPointAddress = new EndpointAddress(uri);
                // The write uses digest authentication with the given user name and password.
                // Errors are logged and not rethrown, so the method returns normally either way.
                HttpTransportBindingElement httpBinding = new HttpTransportBindingElement() { AuthenticationScheme = AuthenticationSchemes.Digest };
                CustomBinding bind = new CustomBinding(new BindingElement[] { httpBinding });
                devicemgmt.DeviceClient client = new devicemgmt.DeviceClient(bind, endPointAddress);
                client.ClientCredentials.HttpDigest.AllowedImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Delegation;
                client.ClientCredentials.HttpDigest.ClientCredential.UserName = username;
                client.ClientCredentials.HttpDigest.ClientCredential.Password = password;
                client.SetHostname(deviceName);
            }
            catch (Exception e)
            {
                WriteLog.Write($"Set DeviceName 錯誤: {uri}; 訊息: {e.Message}");
            }
        }

        public static async Task<(string deviceName, string location)> GetDeviceNameAndLocation(Uri uri, string username, string password)
        {
            string deviceName = "";
            string location = "";
            try
            {
                EndpointAddress endPointAddress = new EndpointAddress(uri);
                HttpTransportBindingElement httpBinding = new HttpTransportBindingElement() { AuthenticationScheme = AuthenticationSchemes.Digest };
                CustomBinding bind = new CustomBinding(new BindingElement[] { httpBinding });
                devicemgmt.DeviceClient client = new devicemgmt.DeviceClient(bind, endPointAddress);
                client.ClientCredentials.HttpDigest.ClientCredential.UserName = username;
                client.ClientCredentials.HttpDigest.ClientCredential.Password = password;
                var info = await client.GetScopesAsync();

                // When several scopes share a type, the last one wins. Scopes with fewer than five
                // parts are skipped, and deeper paths keep only the fifth segment.
                foreach (var scope in info.Scopes)
                {
                    var scopeInfo = scope.ScopeItem;
                    var parts = scopeInfo.Split('/');
                    if (parts.Length >= 5)
                    {
                        var scopeType = parts[3];
                        var value = parts[4];
                        if (scopeType == "location")
                        {
                            location = value;
                        }
                        else if (scopeType == "name")
                        {
                            deviceName = value;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors go to Trace, not WriteLog. The tuple returned holds whatever was found
                // before the failure, or empty strings.
                Trace.WriteLine($"Get DeviceName And Location 錯誤: {e}");
            }
            return (deviceName,location);
        }

        public static ResponseValue GetDeviceDetails(Uri uri, string ip, string username, string password)
        {
            // This ServicePointManager flag applies to the whole process, so it also affects later
            // HTTP requests made elsewhere in the app.
            ServicePointManager.Expect100Continue = false;
            EndpointAddress endPointAddress = new EndpointAddress(uri);
            HttpTransportBindingElement httpBinding = new HttpTransportBindingElement() { AuthenticationScheme = AuthenticationSchemes.Digest };
            CustomBinding bind = new CustomBinding(new BindingElement[] { httpBinding });
            devicemgmt.DeviceClient client = new devicemgmt.DeviceClient(bind, endPointAddress);
            
            client.ClientCredentials.HttpDigest.AllowedImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Delegation;
            client.ClientCredentials.HttpDigest.ClientCredential.UserName = username;
            client.ClientCredentials.HttpDigest.ClientCredential.Password = password;

            // mac, ProjectName and a first model value come from the device IP before the try, so
            // an exception in these helpers reaches the caller. The SOAP call below replaces model
            // when it returns.
            ResponseValue response = new ResponseValue()
            {
                mac = GetMac.Mac(ip),
                ProjectName = Visca.GetProjectName(ip),
                model = CheckSupport.ConvertToModel(Visca.GetProjectName(ip))

            };
            
            try
            {
                // 獲取模型/韌體/硬體名稱
                WriteLog.Write($"開始獲取設備信息: {uri}");
                // The serial number is read only for the log line below.
                var info = client.GetDeviceInformation(out response.model, out response.firmware, out string SerialNumber, out response.HardwareName);
                WriteLog.Write($"成功獲取設備信息: 型號: {response.model}, 韌體: {response.firmware}, 硬體名稱: {response.HardwareName}, 序列號: {SerialNumber}");


                // 獲取設備狀態
                response.status = Power.GetStatus(ip);
                WriteLog.Write($"設備狀態: {response.status}");
            }
            catch (HttpException hex)
            {
                // Each catch maps one kind of failure to a status string. HTTP, web and socket
                // errors each get their own text, an unreachable endpoint becomes "Off-Line", a
                // rejected login "Login Failed", and anything else "Standby".
                WriteLog.Write($"HTTP 錯誤: {uri}; 訊息: {hex.Message}");
                response.status = "http Error";
            }
            catch (WebException wex)
            {
                WriteLog.Write($"Web 錯誤: {uri}; 訊息: {wex.Message}");
                response.status = "Web Wrong";
            }
            catch (SocketException sex)
            {
                WriteLog.Write($"Socket 錯誤: {uri}; 訊息: {sex.Message}");
                response.status = "Socket Wrong";
            }

            catch (System.ServiceModel.EndpointNotFoundException enfe)
            {
                WriteLog.Write($"Endpoint 未找到: {uri}; 訊息: {enfe.Message}");

                response.status = "Off-Line";
            }
            catch (System.ServiceModel.Security.MessageSecurityException msfe)
            {
                WriteLog.Write($"安全錯誤: {uri}; 訊息: {msfe.Message}");

                response.status = "Login Failed";
            }
            catch (Exception e)
            {
                // This general catch has to stay last; C# rejects a base-type catch placed before
                // more specific ones.
                WriteLog.Write($"未知錯誤: {uri}; 訊息: {e.Message}");
                response.status = "Standby";
            }
            finally
            {
                // Abort tears the channel down without a graceful close, and it runs whether or
                // not the call failed.
                client.Abort();
            }
            return response;
        }
    }
}

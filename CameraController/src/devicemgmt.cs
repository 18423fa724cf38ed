/*
 * Declares the ONVIF device-management operations as a WCF service contract with the data types
 * they exchange, and wraps them in DeviceClient. Each wrapper goes through the private Service
 * property, which, on a client not yet opened, copies any HTTP Digest credentials into the
 * user-name credentials and then returns the channel. GetScopes is the one untyped call: it sends
 * a hand-built message and reads the reply XML itself on a thread-pool task.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace CameraController.devicemgmt
{
    // The program's client of the ONVIF device management service, with the operations the
    // program calls.

    static class Onvif
    {
        /// <summary>
        /// Namespace of the device service's operations and messages, and the prefix of every SOAP
        /// action below.
        /// </summary>
        public const string Device = "http://www.onvif.org/ver10/device/wsdl";
        /// <summary>
        /// Namespace of the ONVIF data types such as scopes and hostname information.
        /// </summary>
        public const string Schema = "http://www.onvif.org/ver10/schema";
    }

    /// <summary>
    /// Serialized by member name, so the spelling of Hard and Soft is what reaches the camera.
    /// </summary>
    [DataContract(Namespace = Onvif.Schema)]
    public enum FactoryDefaultType
    {
        [EnumMember]
        Hard,
        [EnumMember]
        Soft,
    }

    /// <summary>
    /// Filled by hand in GetScopesAsync rather than by a serializer; either field is null when its
    /// element is absent.
    /// </summary>
    public class Scope
    {
        public string ScopeDef;
        public string ScopeItem;
    }

    public class GetScopesResponse
    {
        public Scope[] Scopes;
    }

    [DataContract(Namespace = Onvif.Schema)]
    public class HostnameInformation
    {
        /// <summary>
        /// Order fixes the element sequence, FromDHCP before Name.
        /// </summary>
        [DataMember(Order = 0)]
        public bool FromDHCP;
        [DataMember(Order = 1)]
        public string Name;
    }

    /// <summary>
    /// ReplyAction "*" on each operation lets WCF accept a reply whatever action header the device
    /// puts on it.
    /// </summary>
    [ServiceContract(Namespace = Onvif.Device, ConfigurationName = "devicemgmt.Device")]
    public interface Device
    {
        /// <summary>
        /// The return value is read from the Manufacturer element, and the out parameters from the
        /// response elements of the same names.
        /// </summary>
        [OperationContract(Action = Onvif.Device + "/GetDeviceInformation", ReplyAction = "*")]
        [return: MessageParameter(Name = "Manufacturer")]
        string GetDeviceInformation(out string Model, out string FirmwareVersion, out string SerialNumber, out string HardwareId);

        /// <summary>Untyped: the response repeats its Scopes elements without a wrapper.</summary>
        [OperationContract(Action = Onvif.Device + "/GetScopes", ReplyAction = "*")]
        Message GetScopes(Message request);

        [OperationContract(Action = Onvif.Device + "/GetHostname", ReplyAction = "*")]
        [return: MessageParameter(Name = "HostnameInformation")]
        HostnameInformation GetHostname();

        [OperationContract(Action = Onvif.Device + "/SetHostname", ReplyAction = "*")]
        void SetHostname(string Name);

        /// <summary>
        /// The device's reply text is returned from its Message element.
        /// </summary>
        [OperationContract(Action = Onvif.Device + "/SystemReboot", ReplyAction = "*")]
        [return: MessageParameter(Name = "Message")]
        string SystemReboot();

        [OperationContract(Action = Onvif.Device + "/SetSystemFactoryDefault", ReplyAction = "*")]
        void SetSystemFactoryDefault(FactoryDefaultType FactoryDefault);
    }

    public partial class DeviceClient : ClientBase<Device>
    {
        public DeviceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>Returns the manufacturer.</summary>
        public string GetDeviceInformation(out string Model, out string FirmwareVersion, out string SerialNumber, out string HardwareId)
        {
            return Service.GetDeviceInformation(out Model, out FirmwareVersion, out SerialNumber, out HardwareId);
        }

        /// <summary>
        /// Service is read on the calling thread, so the credential copy and channel creation
        /// happen before the task starts; each call builds a new request from an empty GetScopes
        /// element.
        /// </summary>
        public Task<GetScopesResponse> GetScopesAsync()
        {
            Device service = Service;
            Message request = Message.CreateMessage(Endpoint.Binding.MessageVersion, Onvif.Device + "/GetScopes",
                XmlReader.Create(new StringReader("<GetScopes xmlns=\"" + Onvif.Device + "\"/>")));
            return Task.Run(() =>
            {
                using (Message reply = service.GetScopes(request))
                {
                    // A fault reply becomes a FaultException carrying the reply's action; 65536 is
                    // the buffer size for reading the fault.
                    if (reply.IsFault) throw new FaultException(MessageFault.CreateFault(reply, 65536), reply.Headers.Action);
                    XNamespace tds = Onvif.Device, tt = Onvif.Schema;
                    // The body is the response element; each direct Scopes child in the device
                    // namespace becomes one Scope read from ScopeDef and ScopeItem in the schema
                    // namespace, and a response with no Scopes gives an empty array.
                    XElement body = (XElement)XNode.ReadFrom(reply.GetReaderAtBodyContents());
                    return new GetScopesResponse
                    {
                        Scopes = body.Elements(tds + "Scopes").Select(scope => new Scope
                        {
                            ScopeDef = (string)scope.Element(tt + "ScopeDef"),
                            ScopeItem = (string)scope.Element(tt + "ScopeItem"),
                        }).ToArray()
                    };
                }
            });
        }

        public HostnameInformation GetHostname()
        {
            return Service.GetHostname();
        }

        public void SetHostname(string Name)
        {
            Service.SetHostname(Name);
        }

        public string SystemReboot()
        {
            return Service.SystemReboot();
        }

        public void SetSystemFactoryDefault(FactoryDefaultType FactoryDefault)
        {
            Service.SetSystemFactoryDefault(FactoryDefault);
        }

        /// <summary>
        /// The channel. Callers fill ClientCredentials.HttpDigest, but Mono's HTTP transport takes
        /// the Digest user from ClientCredentials.UserName, so it is carried over before the channel
        /// opens.
        /// </summary>
        private Device Service
        {
            get
            {
                // The copy is made only while the client is still in the Created state, before the
                // channel opens.
                if (State == CommunicationState.Created)
                {
                    var digest = ClientCredentials.HttpDigest.ClientCredential;
                    // An empty Digest user name leaves the user-name credentials as they are.
                    if (!string.IsNullOrEmpty(digest.UserName))
                    {
                        ClientCredentials.UserName.UserName = digest.UserName;
                        ClientCredentials.UserName.Password = digest.Password;
                    }
                }
                return Channel;
            }
        }
    }
}

// Replacement for the OnvifDiscovery package, which is not served here: a WS-Discovery (April 2005,
// as ONVIF uses it) Probe for NetworkVideoTransmitter devices, sent over UDP multicast to
// 239.255.255.250:3702, and the ProbeMatches that answer it within the timeout. Only the members
// the controller calls are here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using OnvifDiscovery.Models;

namespace OnvifDiscovery.Models
{
    /// <summary>
    /// Holds only the sender address and the XAddrs, whereas the package's DiscoveryDevice also
    /// fills in the types, model, name and manufacturer that it reads from the match.
    /// </summary>
    public class DiscoveryDevice
    {
        /// <summary>The address the match came from.</summary>
        public string Address { get; set; }
        /// <summary>The device service addresses the match lists.</summary>
        public IEnumerable<string> XAdresses { get; set; }
    }
}

namespace OnvifDiscovery
{
    public class Discovery
    {
        static readonly IPEndPoint Multicast = new IPEndPoint(IPAddress.Parse("239.255.255.250"), 3702);
        static readonly XNamespace WsDiscovery = "http://schemas.xmlsoap.org/ws/2005/04/discovery";
        static readonly XNamespace Addressing = "http://schemas.xmlsoap.org/ws/2004/08/addressing";

        public async Task<IEnumerable<DiscoveryDevice>> Discover(int timeout)
        {
            string messageId = "uuid:" + Guid.NewGuid();
            var devices = new List<DiscoveryDevice>();
            using (var client = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
            {
                byte[] probe = Encoding.UTF8.GetBytes(Probe(messageId));
                await client.SendAsync(probe, probe.Length, Multicast);
                DateTime end = DateTime.UtcNow.AddSeconds(timeout);
                while (true)
                {
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero) break;
                    Task<UdpReceiveResult> receive = client.ReceiveAsync();
                    if (await Task.WhenAny(receive, Task.Delay(left)) != receive) break;
                    UdpReceiveResult reply = receive.Result;
                    string address = reply.RemoteEndPoint.Address.ToString();
                    foreach (string[] xaddrs in Matches(reply.Buffer, messageId))
                        if (!devices.Any(d => d.Address == address))
                            devices.Add(new DiscoveryDevice { Address = address, XAdresses = xaddrs });
                }
            }
            return devices;
        }

        static string Probe(string messageId) =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"" + Addressing + "\">" +
            "<s:Header>" +
            "<a:Action s:mustUnderstand=\"1\">" + WsDiscovery + "/Probe</a:Action>" +
            "<a:MessageID>" + messageId + "</a:MessageID>" +
            "<a:ReplyTo><a:Address>" + Addressing + "/role/anonymous</a:Address></a:ReplyTo>" +
            "<a:To s:mustUnderstand=\"1\">urn:schemas-xmlsoap-org:ws:2005:04:discovery</a:To>" +
            "</s:Header>" +
            "<s:Body><d:Probe xmlns:d=\"" + WsDiscovery + "\">" +
            "<d:Types xmlns:dn=\"http://www.onvif.org/ver10/network/wsdl\">dn:NetworkVideoTransmitter</d:Types>" +
            "</d:Probe></s:Body></s:Envelope>";

        /// <summary>The XAddrs of each ProbeMatch in a reply to this probe; nothing for anything else.</summary>
        static IEnumerable<string[]> Matches(byte[] datagram, string messageId)
        {
            XDocument reply;
            try { reply = XDocument.Parse(Encoding.UTF8.GetString(datagram)); }
            catch (System.Xml.XmlException) { yield break; }
            if ((string)reply.Descendants(Addressing + "RelatesTo").FirstOrDefault() != messageId) yield break;
            foreach (XElement match in reply.Descendants(WsDiscovery + "ProbeMatch"))
            {
                string xaddrs = (string)match.Element(WsDiscovery + "XAddrs");
                if (!string.IsNullOrWhiteSpace(xaddrs))
                    yield return xaddrs.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
    }
}

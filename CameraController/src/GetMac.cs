using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace CameraController
{
    /// <summary>
    /// A host's MAC address from the system's neighbour table (/proc/net/arp), as upper-case hex
    /// pairs joined by '-'. A host that has no entry yet gets one datagram to fill it.
    /// </summary>
    class GetMac
    {
        public static string Mac(string ip)
        {
            for (int attempt = 0; attempt < 10; attempt++)
            {
                string mac = FromNeighbourTable(ip);
                if (mac != "") return mac;
                if (attempt == 0) SendDatagram(ip);
                Thread.Sleep(50);
            }
            return "";
        }

        /// <summary>
        /// Lines read "IP address, HW type, Flags, HW address, Mask, Device"; flags 0x0 mark an
        /// address that did not answer.
        /// </summary>
        private static string FromNeighbourTable(string ip)
        {
            foreach (string line in File.ReadAllLines("/proc/net/arp").Skip(1))
            {
                string[] fields = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length >= 4 && fields[0] == ip && fields[2] != "0x0")
                    return fields[3].ToUpperInvariant().Replace(':', '-');
            }
            return "";
        }

        private static void SendDatagram(string ip)
        {
            try
            {
                using (UdpClient client = new UdpClient())
                {
                    client.Send(new byte[1], 1, ip, 9);
                }
            }
            catch (SocketException)
            {
            }
        }
    }
}

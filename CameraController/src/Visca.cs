/*
 * Reads and writes text names on a networked device over UDP by sending fixed hex-encoded packets
 * to port 52381 and decoding ASCII from the reply. Each read asks for a name in two parts with
 * separate requests. Each part first uses a connected socket and, on any exception, falls back to
 * a retry that sends from an unconnected socket and takes the reply from whichever endpoint
 * answers. Every hex string becomes bytes two digits at a time, and NUL bytes are stripped from
 * decoded text. Read failures are logged through WriteLog and then come back as empty strings,
 * while SetDeviceName sends without reading any reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace CameraController
{
    class Visca
    {
        /// <summary>
        /// Receive timeout in milliseconds for every read socket. A missed reply throws a
        /// SocketException, which starts the fallback path, so one GetDeviceName with no answers
        /// can wait about 4 × 500 = 2000 ms.
        /// </summary>
        private static int UDP_Timeout = 500;

        /// <summary>
        /// Fetch nickname (2 components summed: Part1 + Part2) with retry behavior.
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string GetDeviceName(string ip)
        {
            // Both parts are requested before the length checks, so the second request is sent
            // even when part one already holds the whole name.
            string partOne = GetDeviceName_Part1(ip);
            string partTwo = GetDeviceName_Part2(ip);

            // Part one has at most 12 characters once NULs are removed, so fewer than 12 means the
            // name ended inside it. An empty part one from a failed read also returns here.
            if (partOne.Length < 12) return partOne;
            // A full 12-character part one that equals part two is returned once rather than
            // doubled.
            if (partOne.Length == 12 && partOne == partTwo) return partOne;

            // For example, "ABCDEFGHIJKL" and "MNOP" give "ABCDEFGHIJKLMNOP". If part two failed,
            // its empty string leaves part one alone.
            return partOne + partTwo;
        }

        private static string GetDeviceName_Part1(string ip)
        {
            try
            {
                using (var client = new System.Net.Sockets.UdpClient())
                {
                    // Connecting a UDP socket only fixes its default peer, so Send needs no
                    // endpoint and Receive keeps datagrams from that peer.
                    client.Connect(ip, 52381);
                    client.Client.ReceiveTimeout = UDP_Timeout;

                    // remoteEP starts as the connected peer and is overwritten by Receive with the
                    // sender's endpoint.
                    var remoteEP = (System.Net.IPEndPoint)client.Client.RemoteEndPoint;

                    var hex = "010000050000000081097ECEFF";

                    // Indexes 0, 2, 4 and so on pick each pair of hex digits, and each pair
                    // becomes one byte, so these 26 digits give a 13-byte request.
                    byte[] request = Enumerable.Range(0, hex.Length)
                                         .Where(x => x % 2 == 0)
                                         .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                         .ToArray();
                    client.Send(request, request.Length);

                    byte[] reply = client.Receive(ref remoteEP);

                    var nul = '\0'.ToString();
                    // Takes the 12 bytes that end just before the reply's last byte, which for a
                    // 24-byte reply are indexes 11 to 22. A reply shorter than 13 bytes makes
                    // GetString throw, and that also leads to the retry.
                    return Encoding.ASCII.GetString(reply, reply.Length - 13, 12).Replace(nul, "");
                }
            }
            catch (Exception ex)
            {
                WriteLog.Write("Get Device Name Error: " + ip + ", Message: " + ex.Message);
                // Any failure, a timeout included, goes to the retry with its default request and
                // 12-character length.
                return GetDeviceName_Retry(ip);
            }
        }

        /// <summary>
        /// Fetch nickname part two.
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private static string GetDeviceName_Part2(string ip)
        {
            try
            {
                using (var client = new System.Net.Sockets.UdpClient())
                {
                    client.Connect(ip, 52381);
                    client.Client.ReceiveTimeout = UDP_Timeout;

                    var remoteEP = (System.Net.IPEndPoint)client.Client.RemoteEndPoint;

                    // Differs from part one's request only in the byte before FF.
                    var hex = "010000050000000081097EDEFF";

                    byte[] request = Enumerable.Range(0, hex.Length)
                                         .Where(x => x % 2 == 0)
                                         .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                         .ToArray();
                    client.Send(request, request.Length);

                    byte[] reply = client.Receive(ref remoteEP);

                    var nul = '\0'.ToString();
                    // Reads 4 bytes at the fixed indexes 10 to 13, whatever the reply length. A
                    // reply under 14 bytes throws and leads to the retry.
                    return Encoding.ASCII.GetString(reply, 10, 4).Replace(nul, "");
                }
            }
            catch (Exception ex)
            {
                WriteLog.Write("Get Device Name Error: " + ip + ", Message: " + ex.Message);
                // The retry asks for part two again and reads its 4 characters.
                return GetDeviceName_Retry(ip, "010000050000000081097EDEFF", 4);
            }
        }

        /// <summary>
        /// Get device name (retry with port 39749 variant): part one, or the part that hex asks
        /// for, whose characters sit just before the reply's final byte.
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string GetDeviceName_Retry(string ip, string hex = "010000050000000081097ECEFF", int length = 12)
        {
            try
            {
                using (var client = new System.Net.Sockets.UdpClient())
                {
                    // The socket is never connected, so Send binds it to a local port and Receive
                    // accepts a datagram from any sender.
                    client.Client.ReceiveTimeout = UDP_Timeout;

                    // Parse needs a literal address, so a host name that Connect accepted in the
                    // first attempt throws here, and the result is empty.
                    IPAddress ipAddr = IPAddress.Parse(ip);
                    var remoteEP = new IPEndPoint(ipAddr, 52381);
                    // Receive replaces this starting value with the endpoint the reply came from.
                    var receiveEP = new IPEndPoint(ipAddr, 39749);

                    byte[] request = Enumerable.Range(0, hex.Length)
                                         .Where(x => x % 2 == 0)
                                         .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                         .ToArray();
                    client.Send(request, request.Length, remoteEP);

                    byte[] reply = client.Receive(ref receiveEP);

                    var nul = '\0'.ToString();
                    // With the default length of 12 and a 24-byte reply, this reads indexes 11 to
                    // 22, the same slice as part one. With length 4 it reads indexes 19 to 22.
                    return Encoding.ASCII.GetString(reply, reply.Length - 1 - length, length).Replace(nul, "");
                }
            }
            catch (Exception ex)
            {
                WriteLog.Write("Get Device Name Retry Error: " + ip + ", Message: " + ex.Message);
                // GetDeviceName then returns an empty string if this was part one, or part one
                // alone if this was part two.
                return "";
            }
        }

        /// <summary>
        /// Set device name.
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="deviceName"></param>
        public static void SetDeviceName(string ip, string deviceName)
        {
            // A name over 16 characters cannot fit the 16-byte field, so it is logged and nothing
            // is sent. Null and empty names are handled the same way.
            if (string.IsNullOrEmpty(deviceName) || deviceName.Length > 16)
            {
                WriteLog.Write("Invalid Device Name: " + deviceName);
                return;
            }

            // The length byte counts the payload: 81 01 CE, the 16-byte name field and FF, so 20,
            // formatted as "14".
            var len = 16 + 4; //01 00 00 14 00 00 00 00 81 01 CE + name + FF
            string strHexLen = len.ToString("X2").ToUpper();

            // Each character becomes the hex of its code, so "Cam1" gives "43616D31", two digits
            // per ASCII character.
            string str = string.Concat(deviceName.Select(c => Convert.ToInt32(c).ToString("X2").ToUpper()));

            // Pads with "00" pairs up to 16 bytes, which is 32 digits, so "Cam1" gains 12 pairs. A
            // 16-character ASCII name is left unpadded.
            while ((str.Length / 2) < 16)
            {
                str = str + "00";
            }

            str += "FF"; // total 16

            try
            {
                using (var client = new System.Net.Sockets.UdpClient())
                {
                    client.Connect(ip, 52381);

                    // The packet holds 8 header bytes, then 81 01 CE, the 16 name bytes and FF,
                    // which is 28 bytes in all.
                    var hex = "010000" + strHexLen + "000000008101CE" + str;
                    byte[] msg = Enumerable.Range(0, hex.Length)
                                         .Where(x => x % 2 == 0)
                                         .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                         .ToArray();
                    // No reply is read and no timeout is set, so only an exception from Connect or
                    // Send reaches the log.
                    client.Send(msg, msg.Length);
                }
            }
            catch (Exception ex)
            {
                WriteLog.Write("Set Device Name Error: " + ex.Message + ", ip: " + ip);
            }
        }

        /// <summary>
        /// Get project name (joins Part1 and Part2).
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string GetProjectName(string ip)
        {
            // Unlike GetDeviceName, this joins both parts without any length check, so a failed
            // part adds nothing and the other part comes back alone.
            string partOne = GetProjectName_Part1(ip);
            string partTwo = GetProjectName_Part2(ip);
            return partOne + partTwo;
        }

        /// <summary>
        /// Get project name Part1.
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private static string GetProjectName_Part1(string ip)
        {
            try
            {
                // The using declaration disposes the client when the method leaves, on both the
                // return path and the catch path.
                using var udpClient = new System.Net.Sockets.UdpClient();
                udpClient.Connect(ip, 52381);
                udpClient.Client.ReceiveTimeout = UDP_Timeout;

                var remoteEP = (System.Net.IPEndPoint)udpClient.Client.RemoteEndPoint;

                // Both project requests are 14 bytes and differ only in the byte before FF: 00
                // here and 01 in part two.
                var hex = "01000006000000008109700000FF";

                byte[] request = Enumerable.Range(0, hex.Length)
                                     .Where(x => x % 2 == 0)
                                     .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                     .ToArray();

                udpClient.Send(request, request.Length);
                byte[] reply = udpClient.Receive(ref remoteEP);

                var nul = '\0'.ToString();
                // Reads the same slice as the device name: 12 bytes ending one byte before the
                // end. A reply under 13 bytes throws into the retry.
                return Encoding.ASCII.GetString(reply, reply.Length - 13, 12).Replace(nul, "");
            }
            catch (Exception)
            {
                // This attempt does not log, so only a failed retry writes to the log.
                return GetProjectName_Part1_Retry(ip);
            }
        }

        /// <summary>
        /// Get project name Part1 (retry with port 39749 variant).
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private static string GetProjectName_Part1_Retry(string ip)
        {
            try
            {
                using var udpClient = new System.Net.Sockets.UdpClient();
                // Unconnected like the device-name retry, so the reply is taken from whichever
                // endpoint answers first within the timeout.
                udpClient.Client.ReceiveTimeout = UDP_Timeout;

                IPAddress ipAddr = IPAddress.Parse(ip);
                var remoteEP = new IPEndPoint(ipAddr, 52381);
                var receiveEP = new IPEndPoint(ipAddr, 39749);

                var hex = "01000006000000008109700000FF";

                byte[] request = Enumerable.Range(0, hex.Length)
                                     .Where(x => x % 2 == 0)
                                     .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                     .ToArray();

                udpClient.Send(request, request.Length, remoteEP);
                byte[] reply = udpClient.Receive(ref receiveEP);

                var nul = '\0'.ToString();
                // Reads the same slice as the first attempt, so the two attempts differ only in
                // how the socket sends and receives.
                return Encoding.ASCII.GetString(reply, reply.Length - 13, 12).Replace(nul, "");
            }
            catch (Exception ex)
            {
                WriteLog.Write("Get Project Name(Part1) Error:" + ip + ",Message:" + ex.Message);
                // An empty part one leaves GetProjectName returning part two alone.
                return "";
            }
        }

        /// <summary>
        /// Get project name (part two of project name).
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private static string GetProjectName_Part2(string ip)
        {
            try
            {
                using var udpClient = new System.Net.Sockets.UdpClient();
                udpClient.Connect(ip, 52381);
                udpClient.Client.ReceiveTimeout = UDP_Timeout;

                var remoteEP = (System.Net.IPEndPoint)udpClient.Client.RemoteEndPoint;

                // Asks with 01 before FF, where part one asks with 00.
                var hex = "01000006000000008109700001FF";

                byte[] request = Enumerable.Range(0, hex.Length)
                                     .Where(x => x % 2 == 0)
                                     .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                     .ToArray();

                udpClient.Send(request, request.Length);
                byte[] reply = udpClient.Receive(ref remoteEP);

                var nul = '\0'.ToString();
                // Unlike device-name part two, this reads 12 bytes ending one byte before the end,
                // not 4 bytes at a fixed offset.
                return Encoding.ASCII.GetString(reply, reply.Length - 13, 12).Replace(nul, "");
            }
            catch (Exception)
            {
                // Falls back without logging, just as part one does.
                return GetProjectName_Part2_Retry(ip);
            }
        }

        /// <summary>
        /// Get project name Part2 (retry with port 39749 variant).
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private static string GetProjectName_Part2_Retry(string ip)
        {
            try
            {
                using var udpClient = new System.Net.Sockets.UdpClient();
                udpClient.Client.ReceiveTimeout = UDP_Timeout;

                IPAddress ipAddr = IPAddress.Parse(ip);
                var remoteEP = new IPEndPoint(ipAddr, 52381);
                var receiveEP = new IPEndPoint(ipAddr, 39749);

                var hex = "01000006000000008109700001FF";

                byte[] request = Enumerable.Range(0, hex.Length)
                                     .Where(x => x % 2 == 0)
                                     .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                     .ToArray();

                udpClient.Send(request, request.Length, remoteEP);
                byte[] reply = udpClient.Receive(ref receiveEP);

                var nul = '\0'.ToString();
                // Uses the same slice as the first attempt for part two.
                return Encoding.ASCII.GetString(reply, reply.Length - 13, 12).Replace(nul, "");
            }
            catch (Exception ex)
            {
                WriteLog.Write("Get Project Name(Part2) Error:" + ip + ",Message:" + ex.Message);
                // An empty part two leaves GetProjectName returning part one alone.
                return "";
            }
        }
    }
}

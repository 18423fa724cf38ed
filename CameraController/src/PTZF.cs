using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;

namespace CameraController
{
    /// <summary>
    /// Static helpers that each open a fresh UdpClient to the camera on port 52381, send one
    /// command built from a hex string, and for the status queries wait for one reply. Send
    /// failures are caught here, so callers never see an exception; some methods log it and some
    /// drop it.
    /// </summary>
    class PTZF
    {
        /// <summary>
        /// Receive timeout in milliseconds for the status queries. A camera that does not answer
        /// within 200 ms makes Receive throw, and the caller then gets "Error" (or a retry, for
        /// AFMF).
        /// </summary>
        private static int UDP_Timeout = 200;//PTZF CMD timeout      

        // ---------------------------PTHome Start---------------------------        
        /// <summary>
        /// Pan tilt movement and home.
        /// </summary>
        /// <param name="ip">Device ip</param>
        /// <param name="command">Direction</param>
        /// <param name="speed">Pan/Tilt speed (tilt limited to 20 on VC-R30)</param>
        /// <param name="model">Camera model name for checking speed </param>
        public static void PTH(string ip,string command ,int speed ,string model)
        {
            string Pan_Tilt_Position = "";//for get PTH cmd hex
            int Hex_Number_Digit = 2;//for convert hex
            // Speed is written as two lowercase hex digits, so 5 becomes "05" and 24 becomes "18".
            // Values above 255 give three digits, which shifts every byte after it in the command
            // string.
            string Pan_Speed = speed.ToString("X" + Hex_Number_Digit.ToString()).ToLower();//convert speed to HEX
            string Tilt_Speed = speed.ToString("X" + Hex_Number_Digit.ToString()).ToLower();//convert speed to HEX

            // Only the tilt byte is capped, and only for VC-R30. Pan keeps the requested speed, so
            // speed 24 on that model sends pan "18" and tilt "14".
            if (model=="VC-R30"&&speed>20)
            {
                Tilt_Speed = (20).ToString("X" + Hex_Number_Digit.ToString()).ToLower();//convert speed to HEX
            }


            try
            {
                UdpClient _client = new UdpClient();
                _client.Connect(ip, 52381);//***************connect to IP camera****************

                // The last two bytes before "ff" pick the direction. The first byte is the pan
                // part (01 left, 02 right, 03 none) and the second is the tilt part (01 up, 02
                // down, 03 none). Stop is "0303", as in PTHStop.
                switch (command)
                {
                    case "Up":
                        Pan_Tilt_Position = "010000090000000081010601" + (Pan_Speed) + (Tilt_Speed) + "0301ff";//PTHome UP cmd
                        break;
                    case "Down":
                        Pan_Tilt_Position = "010000090000000081010601" + (Pan_Speed) + (Tilt_Speed) + "0302ff";//PTHome Down cmd
                        break;
                    case "Left":
                        Pan_Tilt_Position = "010000090000000081010601" + (Pan_Speed) + (Tilt_Speed) + "0103ff";//PTHome Left cmd
                        break;
                    case "Right":
                        Pan_Tilt_Position = "010000090000000081010601" + (Pan_Speed) + (Tilt_Speed) + "0203ff";//PTHome Right cmd
                        break;
                    case "UpLeft":
                        Pan_Tilt_Position = "010000090000000081010601" + (Pan_Speed) + (Tilt_Speed) + "0101ff";//PTHome up left cmd
                        break;
                    case "UpRight":
                        Pan_Tilt_Position = "010000090000000081010601" + (Pan_Speed) + (Tilt_Speed) + "0201ff";//PTHome up right cmd
                        break;
                    case "DownLeft":
                        Pan_Tilt_Position = "010000090000000081010601" + (Pan_Speed) + (Tilt_Speed) + "0102ff";//PTHome down left cmd
                        break;
                    case "DownRight":
                        Pan_Tilt_Position = "010000090000000081010601" + (Pan_Speed) + (Tilt_Speed) + "0202ff";//PTHome down right cmd
                        break;
                    case "Home":
                        // Home carries no speed bytes, so its length prefix is 05 where the moves
                        // use 09.
                        Pan_Tilt_Position = "010000050000000081010604ff";//PTHome reset cmd
                        break;
                    default:
                        // An unknown command returns here, before anything is sent. The UdpClient
                        // opened above is left without Close on this path.
                        return;
                }

                // The hex string must have an even length. An odd length makes Substring throw on
                // the last pair, and the catch below then swallows it silently.
                byte[] _byte = Enumerable.Range(0, Pan_Tilt_Position.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Pan_Tilt_Position.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _client.Send(_byte, _byte.Length);//***************send cmd****************
                _client.Close();
            }
            catch (Exception)
            {
            }
        }
        // ---------------------------PTHome End---------------------------

        // ---------------------------Focus Start---------------------------
        /// <summary>
        /// move lens in or out for change focus visual distance
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="Command">Far/Near Direction</param>
        public static void Focus
            (string ip,
            string Command
            )
        {
            string Focusing = "";//for cmd hex
            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************

                // This switch has no default. Any command other than "Far" or "Near" leaves
                // Focusing empty, so a zero-length datagram is sent.
                switch (Command)
                {
                    case "Far":
                        Debug.WriteLine("Far");
                        Focusing = "01000006000000008101040802ff";//focus far cmd
                        break;
                    case "Near":
                        Debug.WriteLine("Near");
                        Focusing = "01000006000000008101040803ff";//focus near cmd
                        break;
                }
                byte[] _byte = Enumerable.Range(0, Focusing.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Focusing.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);   //***************send cmd****************          
                _Client.Close();
            }
            catch (Exception)
            {
            }
        }
        // ---------------------------Focus End---------------------------

        // ---------------------------Zoom Start---------------------------
        /// <summary>
        /// Optical Zoom
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="Command">Wide/Tele Zoom Direction </param>
        /// <param name="speed">Optical Zoom speed</param>
        public static void Zoom(string ip, string Command, int speed)
        {
            string Magnifying = "";//for cmd hex
            // Zoom speed is formatted with no fixed width, so it adds one hex digit after the "2"
            // or "3" nibble. This only builds a valid byte for speeds 0 to 15. A speed of 16 gives
            // "10", which makes the string odd in length and Convert throws.
            string ZoomSpeed = speed.ToString("X").ToLower();//convert to hex

            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************

                switch (Command)
                {
                    case "Tele":
                        // The direction nibble and the speed nibble share one byte. "2" plus speed
                        // 5 gives 0x25 (tele), and "3" plus speed 5 gives 0x35 (wide).
                        Magnifying = "0100000600000000810104072" + ZoomSpeed + "ff";//zoom tele cmd
                        break;
                    case "Wide":
                        Magnifying = "0100000600000000810104073" + ZoomSpeed + "ff";//zoom wide cmd
                        break;
                    default:
                        return;
                }

                byte[] _byte = Enumerable.Range(0, Magnifying.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Magnifying.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                _Client.Close();
            }
            catch (Exception ex)
            {
                WriteLog.Write("Zoom Error:" + ex.Message);
            }
        }
        // ---------------------------Zoom End---------------------------

        // ---------------------------AFMF Start---------------------------
        /// <summary>
        /// Get the status of AFMF 
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <returns></returns>
        public static string AFMFStatus
            (string ip
            )
        {
            var status = "";

            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************
                // The connected remote endpoint is reused as the filter for Receive, so the reply
                // is read from the same camera address and port.
                IPEndPoint ipEndPoint = (IPEndPoint)_Client.Client.RemoteEndPoint;
                _Client.Client.ReceiveTimeout = UDP_Timeout;
                string cmd = "010000050800000081090438ff";//get status cmd
                byte[] _byte = Enumerable.Range(0, cmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(cmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                Byte[] byteStatusCode = _Client.Receive(ref ipEndPoint);//***************receive cmd****************          
                var Status_Hex = BitConverter.ToString(byteStatusCode).Replace("-", "");//convert byte to hex
                // The status byte is taken as the second-to-last byte of the reply, just before
                // the trailing terminator. Length is not checked here, so a reply shorter than two
                // bytes makes Substring throw and drops into the retry path.
                var status_Code = Status_Hex.Substring(Status_Hex.Length - 4, 2);//Get status information
                WriteLog.Write("status code:" + status_Code + ",IP = " + ip);
                _Client.Close();

                if (status_Code == "02")
                {
                    status = "Auto";
                }
                else if (status_Code == "03")
                {
                    status = "Manual";
                }
                else
                {
                    status = "Error";
                }

            }
            catch (Exception)
            {
                //---------------------------Retry---------------------------
                status = AFMFStatus_Retry(ip);
            }
            return status;
        }

        /// <summary>
        /// Retry cmd to Get the status of AFMF
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <returns></returns>
        private static string AFMFStatus_Retry
            (string ip
            )
        {
            var status = "";

            try
            {
                // Unlike the first attempt, this socket is not connected. The command is sent to
                // an explicit endpoint instead.
                UdpClient my_udpConnection = new UdpClient();
                IPAddress ipAdd = IPAddress.Parse(ip);
                IPEndPoint hostEndPoint = new IPEndPoint(ipAdd, 52381);//***************for cmd****************
                // Receive overwrites this endpoint with the real sender, so the port given here
                // does not limit which datagram is accepted.
                IPEndPoint ipEndPoint = new IPEndPoint(ipAdd, 39749);//***************for receive****************

                // The retry uses the same 200 ms timeout. Its failure is logged and reported as
                // "Error", with no further retry.
                my_udpConnection.Client.ReceiveTimeout = UDP_Timeout;
                string cmd = "010000050800000081090438ff";//get status cmd
                byte[] _byte = Enumerable.Range(0, cmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(cmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                my_udpConnection.Send(_byte, _byte.Length, hostEndPoint);//***************send cmd****************
                Byte[] byteStatus = my_udpConnection.Receive(ref ipEndPoint);//***************receive cmd****************
                var Status_Hex = BitConverter.ToString(byteStatus).Replace("-", "");//convert byte to hex 
                var status_Code = Status_Hex.Substring(Status_Hex.Length - 4, 2);//Get status information
                WriteLog.Write("status code:" + status_Code + ",IP = " + ip);
                my_udpConnection.Close();

                if (status_Code == "02")
                {
                    status = "Auto";
                }
                else if (status_Code == "03")
                {
                    status = "Manual";
                }
                else
                {
                    status = "Error";
                }

            }
            catch (Exception ex)
            {
                WriteLog.Write("Get AFMFStatus Error:" + ex.Message + ",IP = " + ip);
                status = "Error";
            }
            return status;
        }

        /// <summary>
        /// For AFMF Switch
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="Command">Auto/Manual AFMF</param>
        public static void AFMFSwitch
            (string ip, string Command
         )
        {
            string Focus = "";
            try
            {
                //---------------------------init UDP connection---------------------------
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************          
                //---------------------------define cmd by command---------------------------
                switch (Command)
                {
                    case "Auto":                       
                        Focus = "01000006000000008101043802ff";//auto af cmd
                        break;
                    case "Manual":                       
                        Focus = "01000006000000008101043803ff";//manual af cmd
                        break;
                    default:
                        break;
                }
                byte[] _byte = Enumerable.Range(0, Focus.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Focus.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);    //***************send cmd****************      
                _Client.Close();
            }
            catch (Exception ex)
            {
                WriteLog.Write("AFMFSwitching Error:" + ex.Message + ",IP = " + ip);
            }
        }
        // ---------------------------AFMF End---------------------------

        // ---------------------------AutoTrack Start---------------------------
        /// <summary>
        /// Get the switch status of AutoTrack
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <returns></returns>
        public static string AutoTrackSwitch_Status(string ip)
        {
            var autotrack_Status = "";
            try
            {
                using UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************
                IPEndPoint ipEndPoint = (IPEndPoint)_Client.Client.RemoteEndPoint;
                _Client.Client.ReceiveTimeout = UDP_Timeout;
                // The reply is decoded like the AFMF reply, with 02 meaning on and 03 meaning off.
                // No length check is made here, so a short reply throws and is reported as
                // "Error".
                string cmd = "010000060000000081090b0000ff";//Get AutoTrack on/off cmd
                byte[] _byte = Enumerable.Range(0, cmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(cmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                Byte[] byteStatusCode = _Client.Receive(ref ipEndPoint);//***************receive cmd****************       
                var Status_Hex = BitConverter.ToString(byteStatusCode).Replace("-", "");//convert byte to hex
                WriteLog.Write("Get AutoTrack Switch Status Hex:" + Status_Hex + ",IP = " + ip);

                var status_Code = Status_Hex.Substring(Status_Hex.Length - 4, 2);//Get status information
                if (status_Code == "02")
                {
                    autotrack_Status = "On";
                }
                else if (status_Code == "03")
                {
                    autotrack_Status = "Off";
                }
                else
                {
                    autotrack_Status = "Error";
                }
            }
            catch (Exception ex)
            {
                WriteLog.Write("Get AutoTrack State Error:" + ex.Message + ",IP = " + ip);
                autotrack_Status = "Error";
            }
            return autotrack_Status;
        }

        /// <summary>
        /// For Change AutoTrack switch status
        /// </summary>
        /// <param name="ip">Device IP Address </param>
        /// <param name="Command">On/Off AutoTrack Switch</param>
        public static void AutoTrackSwitch_Change
            (string ip,
             string Command
            )
        {
            // None of the set-only methods from here on call Close. Each call leaves its UdpClient
            // for the garbage collector to release.
            string Auto_Track = "";
            try
            {
                //---------------------------init UDP connection---------------------------
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************

                //---------------------------define cmd by command---------------------------            
                switch (Command)
                {
                    case "On":                       
                        Auto_Track = "010000070000000081010b000002ff";//On AutoTrack cmd
                        break;
                    case "Off":                        
                        Auto_Track = "010000070000000081010b000003ff";//Off AutoTrack cmd
                        break;
                    // An unknown command falls through and sends an empty datagram.
                    default:
                        break;
                }
                byte[] _byte = Enumerable.Range(0, Auto_Track.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Auto_Track.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
            }
            catch (Exception ex)
            {
                WriteLog.Write("AutoTrackSwitch Changing Error:" + ex.Message + ",ip = " + ip);
            }
        }
        // ---------------------------AutoTrack End---------------------------

        // ---------------------------TrackingMode Start---------------------------
        /// <summary>
        /// Get the tracking mode status
        /// </summary>
        /// <param name="ip">Device IP Address </param>
        /// <returns></returns>
        public static string TrackingMode_Status(string ip)
        {
            string cameraStatus = "";
            try
            {
                using UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************
                _Client.Client.ReceiveTimeout = UDP_Timeout;
                IPEndPoint ipEndPoint = (IPEndPoint)_Client.Client.RemoteEndPoint;
                string cmd = "010000060000000081090b0001ff";//Get Tracking mode cmd
                byte[] _byte = Enumerable.Range(0, cmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(cmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                Byte[] byteCameraStatus = _Client.Receive(ref ipEndPoint);//***************receive cmd****************       
                var Status_Hex = BitConverter.ToString(byteCameraStatus).Replace("-", "");//convert byte to hex
                WriteLog.Write("Get Tracking Mode Hex:" + Status_Hex + ",IP = " + ip);
                // A valid reply here is exactly 12 bytes (24 hex characters). Any other length is
                // treated as an error before the status byte is read.
                if (Status_Hex.Length == 24)
                {
                    var Get_Status_Code = Status_Hex.Substring(Status_Hex.Length - 4, 2);//Get status information
                    // The codes 00 to 08 map to the same mode names that TrackingMode_Change
                    // accepts. A name read back here can therefore be passed straight to it.
                    switch (Get_Status_Code)
                    {
                        case "00":                          
                            cameraStatus = "Everywhere Tracking";
                            break;
                        case "01":                           
                            cameraStatus = "Stage Tracking";
                            break;
                        case "02":                         
                            cameraStatus = "Partition Tracking";
                            break;
                        case "03":                         
                            cameraStatus = "Auto Framing";
                            break;
                        case "04":                          
                            cameraStatus = "Partition Framing";
                            break;
                        case "05":                      
                            cameraStatus = "Center Stage";
                            break;
                        case "06":                            
                            cameraStatus = "Voice Tracking";
                            break;
                        case "07":                          
                            cameraStatus = "Presenter";
                            break;
                        case "08":                       
                            cameraStatus = "Audience";
                            break;
                        default:
                            cameraStatus = "Error";
                            break;
                    }
                    return cameraStatus;

                }
                else
                {
                    WriteLog.Write("Get Tracking Mode Error,IP = " + ip);
                    return "Error";
                }

            }
            catch (Exception e)
            {
                WriteLog.Write("Get Tracking Mode Error:" + e.Message + ",IP = " + ip);
                return "Error";
            }

        }

        /// <summary>
        /// Change of tracking mode status
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="mode">Tracking Mode</param>
        public static void TrackingMode_Change
            (string ip,
             string mode
            )
        {
            string Change_Mode = "";
            try
            {
                //---------------------------init UDP connection---------------------------
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************

                //---------------------------define cmd by command---------------------------
                switch (mode)
                {
                    case "Everywhere Tracking":                      
                        Change_Mode = "010000070000000081010b000100ff";//Everywhere Tracking cmd
                        break;
                    case "Stage Tracking":                       
                        Change_Mode = "010000070000000081010b000101ff";//Stage Tracking cmd
                        break;
                    case "Partition Tracking":                      
                        Change_Mode = "010000070000000081010b000102ff";//Partition Tracking cmd
                        break;
                    case "Auto Framing":                       
                        Change_Mode = "010000070000000081010b000103ff";//Auto Framing cmd
                        break;
                    case "Partition Framing":                       
                        Change_Mode = "010000070000000081010b000104ff";//Partition Framing cmd
                        break;
                    case "Center Stage":                       
                        Change_Mode = "010000070000000081010b000105ff";//Center Stage cmd
                        break;
                    case "Voice Tracking":                       
                        Change_Mode = "010000070000000081010b000106ff";//Voice Tracking cmd
                        break;
                    case "Presenter":                        
                        Change_Mode = "010000070000000081010b000107ff";//Presenter cmd
                        break;
                    case "Audience":                        
                        Change_Mode = "010000070000000081010b000108ff";//Audience cmd
                        break;
                }
                byte[] _byte = Enumerable.Range(0, Change_Mode.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Change_Mode.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************

            }
            catch (Exception ex)
            {
                WriteLog.Write("Chamging TrackMode Error:" + ex.Message);
            }

        }
        // ---------------------------TrackingMode End---------------------------

        // ---------------------------TrackingSensitivity Start---------------------------
        /// <summary>
        /// Get the tracking sensitivity status
        /// </summary>
        /// <param name="ip">Device IP Address </param>
        /// <returns></returns>
        public static string TrackingSensitivity_Status(string ip)
        {
            string cameraStatus = "";

            try
            {
                //---------------------------init UDP connection---------------------------
                using UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************
                IPEndPoint ipEndPoint = (IPEndPoint)_Client.Client.RemoteEndPoint;

                _Client.Client.ReceiveTimeout = UDP_Timeout;
                string cmd = "010000060000000081090b0002ff";//Get Tracking Sensitivity cmd
                byte[] _byte = Enumerable.Range(0, cmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(cmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                Byte[] byteCameraStatus = _Client.Receive(ref ipEndPoint);//***************receive cmd****************       
                var Status_Hex = BitConverter.ToString(byteCameraStatus).Replace("-", "");//convert byte to hex
                WriteLog.Write("Get Tracking Sensitivity Hex:" + Status_Hex + ",IP = " + ip);
                // As with tracking mode, only a 12-byte reply is decoded. The codes 00, 01 and 02
                // map to Low, Middle and High.
                if (Status_Hex.Length == 24)
                {
                    var Get_Status_Code = Status_Hex.Substring(Status_Hex.Length - 4, 2);//Get status information
                    if (Get_Status_Code == "00")
                    {
                        cameraStatus = "Low";
                    }
                    else if (Get_Status_Code == "01")
                    {
                        cameraStatus = "Middle";
                    }
                    else if (Get_Status_Code == "02")
                    {
                        cameraStatus = "High";
                    }
                    else
                    {
                        cameraStatus = "Error";
                    }
                }
                else
                {
                    cameraStatus = "Error";
                }
            }
            catch (Exception e)
            {
                WriteLog.Write("Get Tracking Sensitivity Error:" + e.Message);
                cameraStatus = "Error";
            }
            return cameraStatus;
        }

        /// <summary>
        /// To change the tracking mode sensitivity
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="level">Tracking Sensitivity Level (Low/Middle/High)</param>
        public static void TrackingSensitivity_Change
            (string ip,
             string level
            )
        {
            string Switch = "";//init switch command
            string SensitivityLevel = "";
            try
            {
                //---------------------------init UDP connection---------------------------
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************
                //---------------------------in switch command---------------------------
                switch (level)
                {
                    case "Low":                        
                        SensitivityLevel = "0";//Low cmd
                        break;
                    case "Middle":                       
                        SensitivityLevel = "1";//Middle cmd
                        break;
                    case "High":                       
                        SensitivityLevel = "2";//High cmd
                        break;
                    default:
                        return;
                }
                // The single digit completes the last data byte. "High" gives "...0b000202ff",
                // which matches the 00 to 02 codes read back by TrackingSensitivity_Status.
                Switch = "010000070000000081010b00020" + (SensitivityLevel) + "ff";//define cmd
                byte[] _byte = Enumerable.Range(0, Switch.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(Switch.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
            }
            catch (Exception)
            {
            }
        }
        // ---------------------------TrackingSensitivity End---------------------------

        // ---------------------------AutoFraming Start---------------------------
        /// <summary>
        /// Get the AutoFraming switch status 
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <returns></returns>
        public static string AutoFramingSwitch_Status(string ip)
        {

            var Status = "";
            try
            {
                using UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************
                _Client.Client.ReceiveTimeout = UDP_Timeout;
                IPEndPoint ipEndPoint = (IPEndPoint)_Client.Client.RemoteEndPoint;
                string cmd = "010000060000000081090b0402ff";//Get Auto Framing Switch cmd
                byte[] _byte = Enumerable.Range(0, cmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(cmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                Byte[] byteStatusCode = _Client.Receive(ref ipEndPoint);//***************receive cmd****************        
                var Status_Hex = BitConverter.ToString(byteStatusCode).Replace("-", "");//convert byte to hex
                WriteLog.Write("Get AutoFraming Status Hex:" + Status_Hex + ",IP:" + ip);

                // The status byte is read before the length check. A reply shorter than two bytes
                // throws here rather than reaching the length check below.
                var status_Code = Status_Hex.Substring(Status_Hex.Length - 4, 2);//Get status information

                if (Status_Hex.Length == 24)
                {
                    if (status_Code == "02")
                    {
                        //---------------------------on---------------------------
                        Status = "On";
                    }
                    else if (status_Code == "03")
                    {
                        //---------------------------off---------------------------
                        Status = "Off";
                    }
                    else
                    {
                        Status = "Error";
                    }
                }
                else
                {
                    Status = "Error";
                }

            }
            catch (Exception e)
            {
                WriteLog.Write("Get AutoFraming Status Error:" + e.Message);
                Status = "Error";
            }
            return Status;
        }

        /// <summary>
        /// Change the switch status with AutoFraming
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="switchInquiry">On/Off</param>
        public static void AutoFramingSwitch_Change
            (string ip,
             string switchInquiry
            )
        {
            string changeCmd = "";
            try
            {
                //---------------------------init UDP connection---------------------------
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************

                //---------------------------define cmd by command---------------------------

                switch (switchInquiry)
                {
                    case "On":                        
                        changeCmd = "010000070000000081010b040202ff";//On AutoFraming cmd
                        break;
                    case "Off":                       
                        changeCmd = "010000070000000081010b040203ff";//Off AutoFraming cmd
                        break;
                    default:
                        // Unlike several of the setters above, an unknown value returns here
                        // without sending anything.
                        return;
                }
                byte[] _byte = Enumerable.Range(0, changeCmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(changeCmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************       
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Auto Framing Correction
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        public static void AutoFraming_Correction
            (string ip
            )
        {
            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************
                string cmd = "010000070000000081010b040000ff";//Auto Framing Correction cmd

                byte[] _byte = Enumerable.Range(0, cmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(cmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
            }
            catch (Exception)
            {
            }
        }
        // ---------------------------AutoFraming End---------------------------

        // ---------------------------AutoFramingSensitivity Start---------------------------
        /// <summary>
        /// Get the AutoFraming Sensitivity status
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <returns></returns>
        public static string AutoFramingSensitivity_Status
            (string ip
            )
        {
            string status = "";
            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************
                _Client.Client.ReceiveTimeout = UDP_Timeout;
                IPEndPoint ipEndPoint = (IPEndPoint)_Client.Client.RemoteEndPoint;
                string cmd = "010000060000000081090b0403ff";//Get Auto Framing Sensitivity cmd
                byte[] _byte = Enumerable.Range(0, cmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(cmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                Byte[] byteCameraStatus = _Client.Receive(ref ipEndPoint);//***************receive cmd****************       
                var Status_Hex = BitConverter.ToString(byteCameraStatus).Replace("-", "");//convert byte to hex
                WriteLog.Write("Get Framing Sensitivity Hex:" + Status_Hex + ",IP:" + ip);

                // The status byte is read before the length check, so a very short reply throws
                // and is reported as "Error" by the catch.
                var receiveStatus = Status_Hex.Substring(Status_Hex.Length - 4, 2);//Get status information

                if (Status_Hex.Length == 24)
                {
                    if (receiveStatus == "00")
                    {
                        //---------------------------low---------------------------
                        status = "Low";
                    }
                    else if (receiveStatus == "01")
                    {
                        //---------------------------middle---------------------------
                        status = "Middle";
                    }
                    else if (receiveStatus == "02")
                    {
                        //---------------------------high---------------------------
                        status = "High";
                    }
                    else
                    {
                        status = "Error";
                    }
                }
                else
                {
                    status = "Error";
                }

            }
            catch (Exception e)
            {
                WriteLog.Write("Get AutoFramingSensitivity Error:" + e.Message + ",IP:" + ip);
                status = "Error";
            }
            return status;
        }

        /// <summary>
        /// Change AutoFraming Sensitivity status
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="level">Low/Middle/High</param>
        public static void AutoFramingSensitivity_Change
            (string ip,
             string level
            )
        {
            string level_Value = "";
            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************
                switch (level)
                {
                    case "Low":
                        //---------------------------low---------------------------
                        level_Value = "0";//low cmd
                        break;
                    case "Middle":
                        //---------------------------middle---------------------------
                        level_Value = "1";//middle cmd
                        break;
                    case "High":
                        //---------------------------high---------------------------
                        level_Value = "2";//high cmd
                        break;
                    default:
                        return;
                }
                // The digit 0, 1 or 2 forms the last data byte, matching the 00 to 02 codes that
                // AutoFramingSensitivity_Status decodes.
                string cmd = "010000070000000081010b04030" + (level_Value) + "ff";
                byte[] _byte = Enumerable.Range(0, cmd.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(cmd.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
            }
            catch (Exception)
            {
            }
        }
        // ---------------------------AutoFramingSensitivity End---------------------------

        // ---------------------------PresetPosition Start---------------------------
        /// <summary>
        /// To determine the address value by camera type
        /// </summary>
        /// <param name="model">Camera Model name</param>
        /// <param name="Address">Preset Address</param>
        /// <returns></returns>
        public static string Preset_AddressCheck(string model, int Address)
        {
            //------------------------address limit for 255---------------------------
            if (Address > 255)
                return "invalid";
            //------------------------address limit for 127---------------------------
            if (model == "VC-A51P" || model == "VC-A51PN" || model == "VC-TA50" || model == "VC-A50P" || model == "VC-A50P,V01" || model == "VC-A50PN,V01" || model == "VC-A50PN")
            {
                if (Address > 127)
                {
                    return "invalid";
                }
                else
                    return "valid";
            }
            else
                return "valid";
        }

        /// <summary>
        /// Recall the position by address number
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="address">Recall Address</param>
        public static void Preset_Recall
            (string ip,
             int address
            )
        {

            string hex = "";//cmd hex
            var Hex_number_digit = 2;//for convert hex
            string HEX = "";//for convert hex

            try
            {

                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************

                // Addresses 1 to 127 are sent as one byte after bank byte 02. Address 0 and values
                // above 255 return without sending, and the open socket is not closed.
                if ((address >= 1) && (address <= 127))
                {                   
                    HEX = address.ToString("X" + Hex_number_digit.ToString()).ToLower();//convert address value to hex
                    hex = "01000007000000008101043f02" + (HEX) + "ff";
                }
                else if ((address >= 128) && (address <= 255))
                {
                    // The upper range is shifted down to 0 to 127 and sent with a different bank
                    // byte. For example, address 130 goes out as "12" followed by "02".
                    address -= 128;
                    HEX = address.ToString("X" + Hex_number_digit.ToString()).ToLower();//convert address value to hex
                    hex = "01000007000000008101043f12" + (HEX) + "ff";
                }
                else
                {
                    return;
                }

                byte[] _byte = Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************

            }
            catch (Exception e)
            {
                WriteLog.Write("Recall Preset Error:" + e.Message + ",IP:" + ip);
            }
        }

        /// <summary>
        /// Set the position by address number
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="address">Set Address</param>
        public static void Preset_Set
            (string ip,
             int address
            )
        {
            string hex = "";//for cmd hex
            var Hex_number_digit = 2;//for convert hex
            string HEX = "";//for convert hex

            try
            {

                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************

                // Set uses the same two banks as Recall: 01 for addresses 1 to 127, and 11 for
                // addresses 128 to 255 after subtracting 128. Address 255 is sent as "11" followed
                // by "7f".
                if ((address >= 1) && (address <= 127))
                {
                    HEX = address.ToString("X" + Hex_number_digit.ToString()).ToLower();//convert address value to hex
                    hex = "01000007000000008101043f01" + (HEX) + "ff";
                }
                else if ((address >= 128) && (address <= 255))
                {
                    address -= 128;
                    HEX = address.ToString("X" + Hex_number_digit.ToString()).ToLower();//convert address value to hex
                    hex = "01000007000000008101043f11" + (HEX) + "ff";
                }
                else
                {
                    return;
                }
                byte[] _byte = Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************

            }
            catch (Exception e)
            {
                WriteLog.Write("Set Preset Error:" + e.Message + ",IP:" + ip);
            }
        }

        /// <summary>
        /// Clear the address position records
        /// </summary>
        /// <param name="ip">Device IP Address</param>
        /// <param name="address">Reset Address</param>
        public static void Preset_Reset
            (string ip,
             int address
            )

        {
            string hex = "";//for cmd hex
            var Hex_number_digit = 2;//for convert hex
            string HEX = "";//for convert hex

            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera****************

                // Clear uses bank bytes 00 and 10 over the same ranges and with the same 128
                // offset as Set and Recall.
                if ((address >= 1) && (address <= 127))
                {               
                    HEX = address.ToString("X" + Hex_number_digit.ToString()).ToLower();//convert address value to hex
                    hex = "01000007000000008101043f00" + (HEX) + "ff";
                }
                else if ((address >= 128) && (address <= 255))
                {
                    address -= 128;
                    HEX = address.ToString("X" + Hex_number_digit.ToString()).ToLower();//convert address value to hex
                    hex = "01000007000000008101043f10" + (HEX) + "ff";
                }
                else
                {
                    return;
                }

                byte[] _byte = Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************

            }
            catch (Exception e)
            {
                WriteLog.Write("Reset Preset Error:" + e.Message + ",IP:" + ip);
            }
        }
        // ---------------------------PresetPosition End---------------------------

        public static void ZoomStop(string ip)
        {

            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera**************** 
                // This sends the zoom command byte with direction and speed nibbles both zero. It
                // stops a movement started by Zoom.
                var zoomStop_Byte = "01000006000000008101040700ff";//zoom stop cmd
                byte[] _byte = Enumerable.Range(0, zoomStop_Byte.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(zoomStop_Byte.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                _Client.Close();
            }
            catch (Exception ex)
            {
                WriteLog.Write("ZoomStop Error:" + ex.Message);
            }

        }

        public static void FocusStop(string ip)
        {

            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera**************** 
                // This sends the focus command byte with a zero argument. It ends a movement
                // started by Focus, which keeps going until stopped.
                var focus_Byte = "01000006000000008101040800ff";//focus stop cmd
                byte[] _byte = Enumerable.Range(0, focus_Byte.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(focus_Byte.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                _Client.Close();
            }
            catch (Exception ex)
            {
                WriteLog.Write("FocusStop Error:" + ex.Message);
            }

        }

        public static void PTHStop(string ip)
        {

            try
            {
                UdpClient _Client = new UdpClient();
                _Client.Connect(ip, 52381);//***************connect to IP camera**************** 
                // This sends the same pan/tilt drive command as PTH, with zero speeds and
                // direction "0303", meaning neither pan nor tilt, which stops movement.
                var pth_Byte = "01000009000000008101060100000303ff";
                byte[] _byte = Enumerable.Range(0, pth_Byte.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(pth_Byte.Substring(x, 2), 16)).ToArray();//convert hex to byte array
                _Client.Send(_byte, _byte.Length);//***************send cmd****************
                _Client.Close();
            }
            catch (Exception ex)
            {
                WriteLog.Write("PTHStop Error:" + ex.Message);
            }

        }
    }
}

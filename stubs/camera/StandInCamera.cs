// Stand-in PTZ camera, a device that cannot be had here. One runs per host (see stubs/cameras):
//   VISCA over IP, UDP 52381: takes datagrams whose header gives the payload's length, answers
//     inquiries with header + 90 50 .. FF and keeps the state the commands set: power,
//     pan/tilt/zoom/focus moves (as positions that change while a move runs, read back with the
//     standard position inquiries 81 09 06 12, 81 09 04 47, 81 09 04 48), AF/MF, tracking, track
//     mode, sensitivities, auto framing, presets, device name. As on such cameras, recalling
//     preset 80 starts tracking and 81 stops it; framing correction re-centres pan/tilt;
//     81 01 04 3F 03 00 FF is a factory reset and 81 01 7E 74 FF a reboot.
//   ONVIF device service, SOAP 1.2 over HTTP 8080 at /onvif/device_service: GetDeviceInformation,
//     GetScopes, GetHostname, SetHostname, SystemReboot, SetSystemFactoryDefault (no Digest check).
//     A reboot leaves the camera silent for RebootSeconds. "/" on 8080 and 80 is its web page.
//   WS-Discovery, UDP 3702 on 239.255.255.250: answers a Probe with a ProbeMatch whose XAddrs list
//     the device service on both ports, http://<its address>:8080/onvif/device_service first.
// Arguments: --model M --name N [--project P] [--usb] (--usb: VISCA only, for a USB camera).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

class StandInCamera
{
    const double RebootSeconds = 2;
    static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
    static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
    static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
    static readonly XNamespace WsDiscovery = "http://schemas.xmlsoap.org/ws/2005/04/discovery";
    static readonly XNamespace Addressing = "http://schemas.xmlsoap.org/ws/2004/08/addressing";

    readonly object state = new object();
    readonly string model, project, serial, defaultName;
    readonly Stopwatch clock = Stopwatch.StartNew();
    string name, hostname;
    byte power, focusMode, tracking, trackMode, trackingSensitivity, framing, framingSensitivity;
    // Positions and the speeds of the moves that run, per second of the clock.
    double pan, tilt, zoom, focus, panSpeed, tiltSpeed, zoomSpeed, focusSpeed, movedAt;
    Dictionary<int, double[]> presets;
    double silentUntil;

    StandInCamera(string model, string name, string project)
    {
        this.model = model;
        this.project = project;
        defaultName = name;
        serial = "SN" + Math.Abs(name.GetHashCode() % 1000000).ToString("D6");
        FactoryDefaults();
    }

    static void Main(string[] args)
    {
        string Arg(string key, string fallback)
        {
            int i = Array.IndexOf(args, key);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
        }
        string model = Arg("--model", "VC-TR40");
        var camera = new StandInCamera(model, Arg("--name", "Camera"), Arg("--project", model));
        if (!args.Contains("--usb"))
        {
            new Thread(camera.ServeDiscovery) { IsBackground = true }.Start();
            new Thread(camera.ServeHttp) { IsBackground = true }.Start();
        }
        camera.ServeVisca();
    }

    void FactoryDefaults()
    {
        lock (state)
        {
            name = hostname = defaultName;
            power = 0x02; focusMode = 0x02; tracking = 0x03; trackMode = 0x00;
            trackingSensitivity = 0x00; framing = 0x03; framingSensitivity = 0x00;
            pan = tilt = zoom = focus = panSpeed = tiltSpeed = zoomSpeed = focusSpeed = 0;
            presets = new Dictionary<int, double[]>();
        }
    }

    bool Silent => clock.Elapsed.TotalSeconds < silentUntil;

    /// <summary>Brings the positions up to now at the speeds of the running moves.</summary>
    void Move()
    {
        double now = clock.Elapsed.TotalSeconds, seconds = now - movedAt;
        movedAt = now;
        pan = Math.Max(-2448, Math.Min(2448, pan + panSpeed * seconds));
        tilt = Math.Max(-432, Math.Min(1296, tilt + tiltSpeed * seconds));
        zoom = Math.Max(0, Math.Min(16384, zoom + zoomSpeed * seconds));
        focus = Math.Max(0, Math.Min(4095, focus + focusSpeed * seconds));
    }

    // ---------------- VISCA over IP ----------------

    void ServeVisca()
    {
        using (var socket = new UdpClient(new IPEndPoint(IPAddress.Any, 52381)))
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] datagram = socket.Receive(ref from);
                // The header's payload length must match what follows it, or the camera drops it.
                if (datagram.Length < 9 || (datagram[2] << 8 | datagram[3]) != datagram.Length - 8 || Silent) continue;
                byte[] reply;
                lock (state)
                {
                    Move();
                    reply = Visca(datagram.Skip(8).ToArray());
                }
                if (reply == null) continue;
                byte[] packet = new byte[8 + reply.Length];
                packet[0] = 0x01; packet[1] = 0x11; packet[3] = (byte)reply.Length;
                Array.Copy(datagram, 4, packet, 4, 4);
                reply.CopyTo(packet, 8);
                socket.Send(packet, packet.Length, from);
            }
        }
    }

    /// <summary>The reply to an inquiry, or null: commands get none.</summary>
    byte[] Visca(byte[] m)
    {
        bool Is(params int[] prefix) => m.Length >= prefix.Length && prefix.Select((b, i) => m[i] == b).All(x => x);
        byte[] Value(byte value) => new byte[] { 0x90, 0x50, value, 0xFF };
        if (Is(0x81, 0x09))
        {
            if (Is(0x81, 0x09, 0x04, 0x00, 0xFF)) return Value(power);
            if (Is(0x81, 0x09, 0x04, 0x38, 0xFF)) return Value(focusMode);
            if (Is(0x81, 0x09, 0x0B, 0x00, 0x00, 0xFF)) return Value(tracking);
            if (Is(0x81, 0x09, 0x0B, 0x00, 0x01, 0xFF)) return Value(trackMode);
            if (Is(0x81, 0x09, 0x0B, 0x00, 0x02, 0xFF)) return Value(trackingSensitivity);
            if (Is(0x81, 0x09, 0x0B, 0x04, 0x02, 0xFF)) return Value(framing);
            if (Is(0x81, 0x09, 0x0B, 0x04, 0x03, 0xFF)) return Value(framingSensitivity);
            if (Is(0x81, 0x09, 0x7E, 0xCE, 0xFF)) return Text(name, 0, 12);
            if (Is(0x81, 0x09, 0x7E, 0xDE, 0xFF)) return Text(name, 12, 4);
            if (Is(0x81, 0x09, 0x70, 0x00, 0x00, 0xFF)) return Text(project, 0, 12);
            if (Is(0x81, 0x09, 0x70, 0x00, 0x01, 0xFF)) return Text(project, 12, 12);
            if (Is(0x81, 0x09, 0x06, 0x12, 0xFF)) return Nibbles((int)pan, (int)tilt);
            if (Is(0x81, 0x09, 0x04, 0x47, 0xFF)) return Nibbles((int)zoom);
            if (Is(0x81, 0x09, 0x04, 0x48, 0xFF)) return Nibbles((int)focus);
            return new byte[] { 0x90, 0x60, 0x02, 0xFF };
        }
        // Each setting byte is stored as it arrives. A VISCA camera turns the AF/MF toggle 81 01
        // 04 38 10 FF into a switch between 02 and 03, but here it is stored as 10.
        if (Is(0x81, 0x01, 0x04, 0x00) && m.Length >= 5) power = m[4];
        else if (Is(0x81, 0x01, 0x06, 0x01) && m.Length >= 8)
        {
            panSpeed = Direction(m[6]) * m[4] * 40;
            tiltSpeed = Direction(m[7]) * m[5] * -20;
        }
        else if (Is(0x81, 0x01, 0x06, 0x04)) { pan = tilt = panSpeed = tiltSpeed = 0; }
        else if (Is(0x81, 0x01, 0x04, 0x07) && m.Length >= 5)
            zoomSpeed = m[4] == 0 ? 0 : ((m[4] >> 4) == 2 ? 1 : -1) * ((m[4] & 0x0F) + 1) * 500;
        else if (Is(0x81, 0x01, 0x04, 0x08) && m.Length >= 5)
            focusSpeed = m[4] == 0x02 ? -400 : m[4] == 0x03 ? 400 : 0;
        else if (Is(0x81, 0x01, 0x04, 0x38) && m.Length >= 5) focusMode = m[4];
        else if (Is(0x81, 0x01, 0x04, 0x3F, 0x03, 0x00)) FactoryDefaults();
        else if (Is(0x81, 0x01, 0x04, 0x3F) && m.Length >= 6) Preset(m[4], m[5]);
        else if (Is(0x81, 0x01, 0x0B, 0x00, 0x00) && m.Length >= 6) tracking = m[5];
        else if (Is(0x81, 0x01, 0x0B, 0x00, 0x01) && m.Length >= 6) trackMode = m[5];
        else if (Is(0x81, 0x01, 0x0B, 0x00, 0x02) && m.Length >= 6) trackingSensitivity = m[5];
        else if (Is(0x81, 0x01, 0x0B, 0x04, 0x00)) { pan = tilt = 0; }
        else if (Is(0x81, 0x01, 0x0B, 0x04, 0x02) && m.Length >= 6) framing = m[5];
        else if (Is(0x81, 0x01, 0x0B, 0x04, 0x03) && m.Length >= 6) framingSensitivity = m[5];
        else if (Is(0x81, 0x01, 0xCE) && m.Length >= 19) name = Encoding.ASCII.GetString(m, 3, 16).TrimEnd('\0');
        else if (Is(0x81, 0x01, 0x7E, 0x74)) Reboot();
        return null;
    }

    static int Direction(byte b) => b == 0x01 ? -1 : b == 0x02 ? 1 : 0;

    void Preset(byte action, byte number)
    {
        int preset = number + ((action & 0x10) != 0 ? 128 : 0);
        switch (action & 0x0F)
        {
            case 0x00: presets.Remove(preset); break;
            case 0x01: presets[preset] = new[] { pan, tilt, zoom, focus }; break;
            case 0x02:
                if (preset == 80) tracking = 0x02;
                else if (preset == 81) tracking = 0x03;
                else if (presets.TryGetValue(preset, out double[] at))
                {
                    // The head lands on the stored position at once, while a real camera's head
                    // travels there over time. A position inquiry right after a recall already
                    // reads the preset.
                    pan = at[0]; tilt = at[1]; zoom = at[2]; focus = at[3];
                    panSpeed = tiltSpeed = zoomSpeed = focusSpeed = 0;
                }
                break;
        }
    }

    void Reboot()
    {
        panSpeed = tiltSpeed = zoomSpeed = focusSpeed = 0;
        silentUntil = clock.Elapsed.TotalSeconds + RebootSeconds;
    }

    static byte[] Text(string text, int start, int length)
    {
        byte[] reply = new byte[length + 3];
        reply[0] = 0x90; reply[1] = 0x50; reply[length + 2] = 0xFF;
        byte[] ascii = Encoding.ASCII.GetBytes(text);
        for (int i = 0; i < length && start + i < ascii.Length; i++) reply[2 + i] = ascii[start + i];
        return reply;
    }

    /// <summary>Each value as four nibbles 0p 0q 0r 0s, the VISCA position layout.</summary>
    static byte[] Nibbles(params int[] values)
    {
        var reply = new List<byte> { 0x90, 0x50 };
        foreach (int value in values)
            for (int shift = 12; shift >= 0; shift -= 4) reply.Add((byte)((value >> shift) & 0x0F));
        reply.Add(0xFF);
        return reply.ToArray();
    }

    // ---------------- ONVIF device service ----------------

    void ServeHttp()
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://*:8080/");
        listener.Prefixes.Add("http://*:80/");
        listener.Start();
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => Answer(context));
        }
    }

    void Answer(HttpListenerContext context)
    {
        string type = "text/html", body;
        int status = 200;
        if (Silent)
        {
            // While silent, the request is accepted and then reset. A rebooting camera would have
            // no listener at all and would not accept the connection.
            context.Response.Abort();
            return;
        }
        if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/onvif/device_service")
        {
            string request = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            XElement response;
            try { response = Onvif(XDocument.Parse(request).Descendants(Soap + "Body").Elements().First()); }
            catch (Exception e) when (e is InvalidOperationException || e is System.Xml.XmlException) { response = null; }
            type = "application/soap+xml; charset=utf-8";
            if (response == null)
            {
                status = 500;
                response = new XElement(Soap + "Fault",
                    new XElement(Soap + "Code", new XElement(Soap + "Value", "s:Sender")),
                    new XElement(Soap + "Reason", new XElement(Soap + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), "not supported")));
            }
            body = new XDocument(new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", Soap), new XAttribute(XNamespace.Xmlns + "tds", Tds), new XAttribute(XNamespace.Xmlns + "tt", Tt),
                new XElement(Soap + "Body", response))).ToString(SaveOptions.DisableFormatting);
        }
        else
        {
            lock (state) body = "<html><body><h1>" + WebUtility.HtmlEncode(name) + "</h1><p>" + model + "</p></body></html>";
        }
        byte[] bytes = Encoding.UTF8.GetBytes(body);
        context.Response.StatusCode = status;
        context.Response.ContentType = type;
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    /// <summary>The response body element of one operation, or null for any other.</summary>
    XElement Onvif(XElement operation)
    {
        lock (state)
        {
            switch (operation.Name.LocalName)
            {
                case "GetDeviceInformation":
                    return new XElement(Tds + "GetDeviceInformationResponse",
                        new XElement(Tds + "Manufacturer", "Stand-in Cameras"), new XElement(Tds + "Model", model),
                        new XElement(Tds + "FirmwareVersion", "1.0.0"), new XElement(Tds + "SerialNumber", serial),
                        new XElement(Tds + "HardwareId", model + "-HW"));
                case "GetScopes":
                    return new XElement(Tds + "GetScopesResponse",
                        new[] { "name/" + Uri.EscapeDataString(name), "location/Default", "hardware/" + model, "Profile/Streaming" }.Select(scope =>
                            new XElement(Tds + "Scopes", new XElement(Tt + "ScopeDef", "Fixed"), new XElement(Tt + "ScopeItem", "onvif://www.onvif.org/" + scope))));
                case "GetHostname":
                    return new XElement(Tds + "GetHostnameResponse", new XElement(Tds + "HostnameInformation",
                        new XElement(Tt + "FromDHCP", "false"), new XElement(Tt + "Name", hostname)));
                case "SetHostname":
                    // The name is stored as sent, with no check. An ONVIF device rejects a name it
                    // finds invalid with an InvalidHostname fault and keeps the old one.
                    hostname = (string)operation.Element(Tds + "Name");
                    return new XElement(Tds + "SetHostnameResponse");
                case "SystemReboot":
                    Reboot();
                    return new XElement(Tds + "SystemRebootResponse", new XElement(Tds + "Message", "Rebooting"));
                case "SetSystemFactoryDefault":
                    FactoryDefaults();
                    return new XElement(Tds + "SetSystemFactoryDefaultResponse");
                default:
                    return null;
            }
        }
    }

    // ---------------- WS-Discovery ----------------

    void ServeDiscovery()
    {
        var socket = new UdpClient();
        socket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        socket.Client.Bind(new IPEndPoint(IPAddress.Any, 3702));
        socket.JoinMulticastGroup(IPAddress.Parse("239.255.255.250"));
        while (true)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            byte[] datagram = socket.Receive(ref from);
            XDocument probe;
            try { probe = XDocument.Parse(Encoding.UTF8.GetString(datagram)); }
            catch (System.Xml.XmlException) { continue; }
            // Only the Types are matched. A Scopes element in the Probe is never checked, whereas
            // a WS-Discovery target answers only when it matches every scope listed.
            XElement types = probe.Descendants(WsDiscovery + "Probe").Elements(WsDiscovery + "Types").FirstOrDefault();
            if (probe.Descendants(WsDiscovery + "Probe").FirstOrDefault() == null || Silent
                || (types != null && types.Value.Trim() != "" && !types.Value.Contains("NetworkVideoTransmitter")))
                continue;
            string address = LocalAddressTowards(from.Address);
            string match = new XDocument(new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", Soap), new XAttribute(XNamespace.Xmlns + "a", Addressing), new XAttribute(XNamespace.Xmlns + "d", WsDiscovery),
                new XElement(Soap + "Header",
                    new XElement(Addressing + "Action", WsDiscovery.NamespaceName + "/ProbeMatches"),
                    new XElement(Addressing + "MessageID", "uuid:" + Guid.NewGuid()),
                    new XElement(Addressing + "RelatesTo", (string)probe.Descendants(Addressing + "MessageID").FirstOrDefault()),
                    new XElement(Addressing + "To", Addressing.NamespaceName + "/role/anonymous")),
                new XElement(Soap + "Body", new XElement(WsDiscovery + "ProbeMatches", new XElement(WsDiscovery + "ProbeMatch",
                    new XElement(Addressing + "EndpointReference", new XElement(Addressing + "Address", "urn:uuid:" + serial)),
                    new XElement(WsDiscovery + "Types", new XAttribute(XNamespace.Xmlns + "dn", "http://www.onvif.org/ver10/network/wsdl"), "dn:NetworkVideoTransmitter"),
                    new XElement(WsDiscovery + "Scopes", "onvif://www.onvif.org/name/" + Uri.EscapeDataString(name) + " onvif://www.onvif.org/hardware/" + model),
                    new XElement(WsDiscovery + "XAddrs", "http://" + address + ":8080/onvif/device_service http://" + address + "/onvif/device_service"),
                    new XElement(WsDiscovery + "MetadataVersion", "1")))))).ToString(SaveOptions.DisableFormatting);
            byte[] bytes = Encoding.UTF8.GetBytes(match);
            socket.Send(bytes, bytes.Length, from);
        }
    }

    static string LocalAddressTowards(IPAddress peer)
    {
        using (var probe = new UdpClient())
        {
            probe.Connect(peer, 9);
            return ((IPEndPoint)probe.Client.LocalEndPoint).Address.ToString();
        }
    }
}

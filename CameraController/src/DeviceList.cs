/*
 * Holds one camera's details as public fields with no behaviour of its own. Each field starts at
 * its type's default, so Id is 0 and the strings are null, except Location.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.ServiceModel.Discovery;
using Vlc.DotNet.Forms;
using System.Net.NetworkInformation;
using System.Windows;
using CameraController.Properties;
using static CameraController.SQLite;
using Control = System.Windows.Forms.Control;
using Vlc.DotNet.Core.Interops.Signatures;
using System.Runtime.Remoting;
using System.Web;
using Vlc.DotNet.Core;
using System.Web.UI.WebControls;

namespace CameraController
{
    class DeviceList
    {
        public int Id;
        public Uri ListenUri;
        public EndpointDiscoveryMetadata EndpointDiscoveryMetadata;
        public string Ip;
        public string DeviceName;
        public string Manufacturer;
        public string Model;
        public string Firmware;
        public string SerialNumber;
        public string HardwareId;
        public string MAC;
        public string version;
        public string status;
        public string SourceStream;
        /// <summary>
        /// Location is the only field given a starting value, so a new record reads "Default" until
        /// a caller assigns another.
        /// </summary>
        public string Location = "Default";
    }

}

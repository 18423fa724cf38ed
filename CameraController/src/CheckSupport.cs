/*
 * Answers camera-model support questions using static data, and keeps no state apart from a lazily
 * filled cache of model names. CheckModel reads that cache from the .ini file names in the
 * SuppotModel folder beside the executable. The static lists group model names by tracking
 * feature. TrackModeList maps a project name to the tracking-mode names that can be shown for it.
 * ConvertToModel maps "-MAR" project names to model names. isExistInDeviceList_DB looks up a MAC
 * address in the SQLite device list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Web.UI;
using System.Windows.Forms;
using Vlc.DotNet.Core.Interops.Signatures;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace CameraController
{
    internal class CheckSupport
    {

        /// <summary>
        /// Cache of model names that CheckModel builds from file names; it is empty until the first
        /// CheckModel call.
        /// </summary>
        private static List<string> SupportModel = new List<string>();
        /// <summary>
        /// Check the camera model is in SuppotModel / mode.ini
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool CheckModel(string model)
        {
            // The folder is read only while the cache is empty, so if the folder has no .ini
            // files, every call scans the folder again.
            if (SupportModel.Count == 0)
            {
                // The folder is found relative to Application.StartupPath, with its name spelled
                // as it stands; DirectoryInfo.GetFiles throws DirectoryNotFoundException if the
                // folder does not exist.
                var DirectoryPath = Path.Combine(Application.StartupPath, "SuppotModel");
                // Create an instance of the DirectoryInfo class.
                DirectoryInfo savedDirectory = new DirectoryInfo(@DirectoryPath);
                // Use the GetFiles method to retrieve an array of FileInfo objects that represent the .ini files in the directory.
                FileInfo[] filesInDir = savedDirectory.GetFiles("*.ini");
                foreach (FileInfo fileName in filesInDir)
                {
                    // The model name is the file name up to its first dot: "VC-TR40.ini" gives
                    // "VC-TR40" and "VC-A50P,V01.ini" gives "VC-A50P,V01", but "A.B.ini" gives
                    // only "A".
                    SupportModel.Add(fileName.Name.Split('.')[0]);
                }
            }

            // The match is exact and case-sensitive, so "vc-tr40" does not match "VC-TR40", and a
            // null model matches no entry.
            return SupportModel.Exists(x => x == model);
        }

        /// <summary>
        /// Important group of models supported
        /// </summary>
        public static readonly List<string> SupportModelList = new List<string>()
        {
            "CV355-30X-IP"
            , "CV355-30X-NDI"
            , "CV420-27X"
            , "CV420-30X"
            , "CV420-30X-IP"
            , "CV420-30X-NDI"
            , "CV420e"
            , "CV420Ne"
            , "CV620-BI"
            , "CV620-IP"
            , "CV620-TBI"
            , "CV630-BI"
            , "CV630-IP"
            , "CV630-ND3"
            , "CV630-NDI"
            , "CV730"
            , "CV730-HN"
            , "CV730-ND3"
            , "CV730-NDI"
            , "VC-A50P,V01"
            , "VC-A50P"
            , "VC-A51P"
            , "VC-A51PN"
            , "VC-A53"
            , "VC-A53-MAR"
            , "CV620-BI2_WI2"
            , "VC-A61P"
            , "VC-A61PN"
            , "VC-A62"
            , "VC-A62N"
            , "VC-A71P"
            , "VC-A71P-HN"
            , "VC-A71PN"
            , "VC-BC301P"
            , "VC-BC301PN-MAR"
            , "VC-BC601P"
            , "VC-BC701P"
            , "VC-R30"
            , "VC-R30,V1"
            , "VC-TA50"
            , "VC-TR40"
            , "VC-A53"
            , "VC-A53-MAR"
            , "VC-TR40N"
            , "VC-TR30"
            , "VC-A71SN"
            , "VC-TR60"
            , "VC-TR40,AT"
            , "VC-TR70"
            , "VC-TR61-MAR"
            , "CV355-27X-IP"
            , "BC-602N-MAR"
            , "CV355-27X-ND3"
            , "CV625-TBN_TWN"
            , "CV625-TB_TW"
            , "CV625-TW"
            , "CV625-TB"
        };

        /// <summary>
        /// Supported models list by Track
        /// </summary>
        public static readonly List<string> SupportModelList_Track = new List<string>()
        {
            "VC-TA50"
            , "CV620-TBI"
            , "VC-TR40"
            , "VC-TR40N"
            , "VC-TR40,AT"
            , "VC-TR60"
            , "VC-TR70"
            , "VC-TR30"
            , "VC-TR45"
            , "VC-TR60A"
            , "VC-A53"
            , "VC-A53-MAR"
            , "VC-TR61-MAR"
            , "CV355-27X-IP"
            , "BC-602N-MAR"
            , "CV355-27X-ND3"
            , "CV625-TBN_TWN"
            , "CV625-TB_TW"
            , "CV625-TW"
            , "CV625-TB"
        };

        /// <summary>
        /// Supported models list by AutoTrack
        /// </summary>
        public static readonly List<string> SupportModelList_AutoTrack = new List<string>()
        {
            "VC-TA50", "CV620-TBI", 
            "VC-TR40", "VC-TR40N", "VC-TR40,AT", 
            "VC-TR60", "VC-TR70", "VC-TR30", "VC-TR45", 
            "VC-TR60A",
            "VC-A53", "VC-A53-MAR",
            "VC-TR61-MAR", "CV355-27X-IP", "BC-602N-MAR",            
            "CV355-27X-ND3", 
            "CV625-TBN_TWN","CV625-TB_TW","CV625-TW","CV625-TB"
        };

        /// <summary>
        /// Supported models list by UsbTrackMode
        /// </summary>
        public static readonly List<string> SupportModelList_UsbTrack = new List<string>()
        {
            "VC-TR40"
            , "VC-TR40N"
            , "VC-TR60"
            , "VC-TR40,AT"
            , "VC-TR30"
            , "VC-A53"
            , "VC-A53-MAR"
            , "VC-TR61-MAR"
            , "CV355-27X-IP"
            , "BC-602N-MAR"
            , "CV625-TBN_TWN"
            , "CV625-TB_TW"
            , "CV625-TW"
            , "CV625-TB"
        };

        /// <summary>
        /// Get Track mode list by project name
        /// </summary>
        /// <param name="ProjectName"></param>
        /// <returns></returns>
        public static string[] TrackModeList(string ProjectName)
        {
            // Every branch of the switch below, including default, replaces this empty array, so
            // the method never returns an empty array.
            var TrackModeList = new string[0];
            // Names are matched exactly, and any unlisted name falls to the default branch,
            // including a null name or a "-MAR" name that has not been passed through
            // ConvertToModel.
            switch (ProjectName)
            {
                case "VC-TR60":
                case "VC-TA50":
                    TrackModeList = new string[] { "Everywhere Tracking", "Stage Tracking", "Partition Tracking", "Auto Framing" };
                    break;

                case "VC-TR30":
                case "VC-TR70":
                case "VC-TR40":
                case "VC-TR40N":
                case "VC-TR45":
                    TrackModeList = new string[] { "Everywhere Tracking", "Stage Tracking", "Partition Tracking", "Auto Framing", "Partition Framing", "Center Stage" };
                    break;
                // This model has its own two-entry list, whose names are not shared with any other
                // branch.
                case "VC-TR40,AT":
                    TrackModeList = new string[] { "Presenter", "Audience" };
                    break;
                case "MS-10":
                case "MS-10S":
                case "VC-R30":
                case "VC-R30,V1":
                case "VC-B11U":
                    TrackModeList = new string[] { "Everywhere Tracking", "Stage Tracking", "Partition Tracking", "Voice Tracking", "Center Stage", "Auto Framing", "Voice Framing", "Partition Framing" };
                    break;
                // Gets six modes, which adds Voice Tracking to the first four; CV625-TBN_TWN below
                // swaps Voice Tracking for Partition Framing.
                case "VC-TR60A":
                case "VC-TR61-MAR":
                case "CV355-27X-IP":
                case "CV355-27X-ND3":
                case "CV625-TB_TW":
                case "CV625-TW":
                case "CV625-TB":
                case "BC-602N-MAR":
                    TrackModeList = new string[] { "Everywhere Tracking", "Stage Tracking", "Partition Tracking", "Voice Tracking", "Center Stage", "Auto Framing" };
                    break;
                case "CV625-TBN_TWN":
                    TrackModeList = new string[] { "Everywhere Tracking", "Stage Tracking", "Partition Tracking", "Center Stage", "Auto Framing", "Partition Framing" };
                    break;
                // Unknown names get the full eight-mode list, the same list as the MS-10 group.
                default:
                    TrackModeList = new string[] { "Everywhere Tracking", "Stage Tracking", "Partition Tracking", "Voice Tracking", "Center Stage", "Auto Framing", "Voice Framing", "Partition Framing" };
                    break;
            }

            return TrackModeList;
        }

        /// <summary>
        /// Check device is existed in the device information list
        /// </summary>
        /// <param name="MAC"></param>
        /// <returns></returns>
        public static bool isExistInDeviceList_DB(string MAC)
        {
            // Each apostrophe in the MAC is doubled so that it stays inside the SQL string
            // literal, so "a'b" becomes 'a''b'; a null MAC is searched for as an empty string.
            DataTable dataTable = SQLite.GetDataTable(SQLite.dbPath_deviceList, "select * from " + SQLite.tableName_deviceList + " where MAC = '" + (MAC ?? "").Replace("'", "''") + "'");
            // Any number of matching rows counts as present, so duplicate rows for one MAC still
            // return true.
            if (dataTable.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a "-MAR" project name to its model name, for example "VC-TR61-MAR" gives
        /// "CV625-TB_TW", and returns any other name unchanged, so "VC-TR40" gives "VC-TR40".
        /// </summary>
        public static string ConvertToModel(string ProjectName)
        {
            string 型號 = "";
            switch (ProjectName)
            {
                case "VC-TA50-MAR":
                    型號 = "CV620-TBI";
                    break;
                case "VC-A51P-MAR":
                    型號 = "CV620-BI";
                    break;
                case "VC-BC601P-MAR":
                    型號 = "CV355-30X-IP";
                    break;
                case "VC-BC701P-MAR":
                    型號 = "CV420-30X-IP";
                    break;
                case "VC-A61P-MAR":
                    型號 = "CV630-IP";
                    break;
                case "VC-A71P-MAR":
                    型號 = "CV730";
                    break;
                case "VC-A61PN-MAR":
                    型號 = "CV630-NDI";
                    break;
                case "VC-A71PN-MAR":
                    型號 = "CV730-NDI";
                    break;
                case "VC-BC301P-MAR":
                    型號 = "CV420e";
                    break;
                case "VC-BC301PN-MAR":
                    型號 = "CV420Ne";
                    break;
                case "VC-A50P-MAR":
                    型號 = "CV620-IP";
                    break;
                case "VC-BC601PN-MAR":
                    型號 = "CV355-30X-NDI";
                    break;
                case "VC-BC701PN-MAR":
                    型號 = "CV420-30X-NDI";
                    break;
                case "VC-A71SN-MAR":
                    型號 = "CV730-ND3";
                    break;
                case "VC-A71P-HN-MAR":
                    型號 = "CV730-HN";
                    break;
                case "VC-BC702S-MAR":
                    型號 = "CV420-27X";
                    break;
                case "VC-BC701S-MAR":
                    型號 = "CV420-30X";
                    break;
                case "VC-A62-MAR":
                    型號 = "CV630-BI";
                    break;
                case "VC-A62N-MAR":
                    型號 = "CV630-ND3";
                    break;
                case "VC-TR61-MAR":
                    型號 = "CV625-TB_TW";
                    break;
                case "VC-TR61N-MAR":
                    型號 = "CV625-TBN_TWN";
                    break;
                // The pass-through branch returns unlisted names as they are, and it returns null
                // for a null input.
                default:
                    型號 = ProjectName;
                    break;
            }
            return 型號;
        }

    }
}

using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CsvHelper;
using CsvHelper.Configuration;

namespace CameraController
{
    /// <summary>
    /// The usage log: one UserAction row per recorded click, kept in a CSV file in the working
    /// folder while the user agrees to it ([AppSetting] UserExperienceAgree = "1"), and handed to
    /// the upload service from time to time.
    /// </summary>
    static class UserExperience
    {
        private static readonly object csvLock = new object();

        public static string FilePath => Path.Combine(Directory.GetCurrentDirectory(), "UserExperience", "UserExperience.csv");

        public static void WriteToCSV(string category, string item, string action)
        {
            IniManager ini = new IniManager(LoginPage.inipath);
            if (ini.ReadIniFile("AppSetting", "UserExperienceAgree", "") != "1") return;

            UserAction row = new UserAction(Environment.OSVersion.Platform.ToString(), category, item, action,
                DateTime.Now.ToString("s", CultureInfo.InvariantCulture), DateTimeOffset.Now.ToString("zzz", CultureInfo.InvariantCulture));
            lock (csvLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                bool isNew = !File.Exists(FilePath);
                using (StreamWriter writer = new StreamWriter(FilePath, true, new UTF8Encoding(false)))
                using (CsvWriter csv = new CsvWriter(writer, new CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = isNew }))
                {
                    csv.WriteRecords(new[] { row });
                }
            }
        }

        /// <summary>
        /// Hands the file to the upload service; once it is accepted, the next row starts a new file.
        /// </summary>
        public static void UploadToAws()
        {
            lock (csvLock)
            {
                if (!File.Exists(FilePath)) return;
                string error = Marshal.PtrToStringAnsi(AWS.uploadUserExperienceToAWSS3(Application.ProductName, FilePath));
                if (string.IsNullOrEmpty(error))
                    File.Delete(FilePath);
                else
                    WriteLog.Write("Upload UserExperience Error:" + error);
            }
        }
    }
}

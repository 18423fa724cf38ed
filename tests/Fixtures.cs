using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Dapper;

namespace CameraController.Tests
{
    /// <summary>The program as a user starts it: accounts, the login page, the pages behind it.</summary>
    static class App
    {
        public const string Admin = "manager", AdminPassword = "secret1";

        /// <summary>Set by the test of the automatic update check, which wants it to run.</summary>
        public static bool AutomaticUpdateCheck;

        /// <summary>user/user with these accounts: user name, e-mail, password, role.</summary>
        public static void Accounts(params string[][] accounts)
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "username", "email", "password", "name", "check", "role" }) table.Columns.Add(column);
            foreach (string[] a in accounts) table.Rows.Add(a[0], a[1], a[2], a[0], "", a[3]);
            Directory.CreateDirectory("user");
            read.Save(table, "user/user", false);
        }

        public static void AdminAccount()
        {
            Accounts(new[] { Admin, "manager@example.com", AdminPassword, "Admin" });
        }

        public static LoginPage Start()
        {
            TestSetup.Start();
            // The automatic update check runs once a day: today's is done, unless a test removes this.
            if (!AutomaticUpdateCheck) File.WriteAllText("date.txt", DateTime.Now.ToString("s"));
            LoginPage login = new LoginPage();
            login.Show();
            UI.Pump(100);
            return login;
        }

        public static void EnterLogin(LoginPage login, string user, string password)
        {
            UI.Type(login, UI.Find<TextBox>(login, "username"), user, "textUsername_Enter", "textUsername_Leave");
            UI.Type(login, UI.Find<TextBox>(login, "password"), password, "textPassword_Enter", "textPassword_Leave");
            UI.Find<Button>(login, "loginButton").PerformClick();
        }

        public static MainPage MainPageOf(LoginPage login) => UI.Get<MainPage>(login, "mp");

        /// <summary>Starts the program and signs in; the Camera page is open.</summary>
        public static MainPage SignIn(string user = Admin, string password = AdminPassword)
        {
            LoginPage login = Start();
            EnterLogin(login, user, password);
            MainPage main = MainPageOf(login);
            UI.WaitFor(() => main.Visible);
            return main;
        }

        public static Camera CameraPage(MainPage main) => UI.Get<Camera>(main, "cameraForm");
        public static Management ManagementPage(MainPage main) => UI.Get<Management>(main, "managementForm");

        /// <summary>Stops the status poll and lets the reads under way come back.</summary>
        public static void Quiet(MainPage main)
        {
            CameraPage(main).GetDeviceStatusTimer.Enabled = false;
            UI.Pump(1500);
        }

        /// <summary>Logs out quietly and closes the login page it returns to.</summary>
        public static void End(MainPage main)
        {
            Quiet(main);
            main.CloseMainPage();
            main.LoginPageForm.Dispose();
        }
    }

    /// <summary>The stand-in cameras that stubs/cameras runs, as hosts of their own.</summary>
    static class Cameras
    {
        public const int Count = 6;
        public static string Address(int camera) => "198.18.213." + (10 + camera);
        public const string Usb = "198.18.213.20";

        /// <summary>The VISCA reply to an inquiry, without its 8-byte header.</summary>
        public static byte[] Inquire(string ip, params byte[] visca)
        {
            using (UdpClient client = new UdpClient())
            {
                client.Client.ReceiveTimeout = 1000;
                byte[] packet = new byte[] { 0x01, 0x10, 0x00, (byte)visca.Length, 0, 0, 0, 0 }.Concat(visca).ToArray();
                client.Send(packet, packet.Length, ip, 52381);
                IPEndPoint from = null;
                return client.Receive(ref from).Skip(8).ToArray();
            }
        }

        /// <summary>The value byte of a 90 50 pp FF reply.</summary>
        public static int Value(string ip, params byte[] inquiry)
        {
            byte[] reply = Inquire(ip, inquiry);
            return reply[reply.Length - 2];
        }

        /// <summary>The signed 16-bit values a position reply carries as 0p 0q 0r 0s nibbles.</summary>
        static int[] Positions(string ip, params byte[] inquiry)
        {
            byte[] reply = Inquire(ip, inquiry);
            return Enumerable.Range(0, (reply.Length - 3) / 4)
                .Select(i => (int)(short)((reply[2 + 4 * i] << 12) | (reply[3 + 4 * i] << 8) | (reply[4 + 4 * i] << 4) | reply[5 + 4 * i])).ToArray();
        }

        public static int[] PanTilt(string ip) => Positions(ip, 0x81, 0x09, 0x06, 0x12, 0xFF);
        public static int Zoom(string ip) => Positions(ip, 0x81, 0x09, 0x04, 0x47, 0xFF)[0];
        public static int Focus(string ip) => Positions(ip, 0x81, 0x09, 0x04, 0x48, 0xFF)[0];
        public static int Power(string ip) => Value(ip, 0x81, 0x09, 0x04, 0x00, 0xFF);
        public static int FocusMode(string ip) => Value(ip, 0x81, 0x09, 0x04, 0x38, 0xFF);
        public static int Tracking(string ip) => Value(ip, 0x81, 0x09, 0x0B, 0x00, 0x00, 0xFF);

        /// <summary>A VISCA command, which gets no reply.</summary>
        public static void Command(string ip, params byte[] visca)
        {
            using (UdpClient client = new UdpClient())
            {
                byte[] packet = new byte[] { 0x01, 0x00, 0x00, (byte)visca.Length, 0, 0, 0, 0 }.Concat(visca).ToArray();
                client.Send(packet, packet.Length, ip, 52381);
            }
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>Back to the state the camera starts in.</summary>
        public static void FactoryReset(string ip) => Command(ip, 0x81, 0x01, 0x04, 0x3F, 0x03, 0x00, 0xFF);

        /// <summary>
        /// Stores the cameras in the device table as the device search does, in group "Lab" so
        /// that the next start keeps them, and resets them.
        /// </summary>
        public static void Store(params int[] cameras)
        {
            foreach (int camera in cameras)
            {
                string ip = Address(camera);
                FactoryReset(ip);
                string model = Visca.GetProjectName(ip);
                using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_deviceList))
                {
                    var row = new
                    {
                        MAC = GetMac.Mac(ip), deviceName = Visca.GetDeviceName(ip), ip, model, firmware = "1.0.0", deviceAccount = "admin", devicePassword = "9999",
                        status = "ON", streamType = "RTSP", SourceStream = RTSP.GetRTSP_Address(model, ip, "admin", "9999"), visible = 1, port = "80", HardwareName = model + "-HW", ProjectName = model,
                    };
                    DB.Execute("insert into deviceList (MAC,deviceName,ip,model,firmware,deviceAccount,devicePassword,status,streamType,SourceStream,visible,port,HardwareName,ProjectName) " +
                        "values (@MAC,@deviceName,@ip,@model,@firmware,@deviceAccount,@devicePassword,@status,@streamType,@SourceStream,@visible,@port,@HardwareName,@ProjectName)", row);
                    DB.Execute("insert or ignore into groupList (groupName,visible) values ('Lab',1)");
                    DB.Execute("insert into belongslist (MAC,groupName) values (@MAC,'Lab')", row);
                }
            }
        }
    }

    static class Db
    {
        /// <summary>Empty tables, but for the seeded "All" group.</summary>
        public static void Clear()
        {
            TestSetup.Start();
            SQLite.initial_deviceList_DB();
            SQLite.initial_group_DB();
            SQLite.initial_belongs_DB();
            SQLite.initial_userView_DB();
            using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_deviceList))
            {
                DB.Execute("delete from deviceList; delete from belongslist; delete from userViewList; delete from groupList where groupName <> 'All'");
            }
        }

        public static long Count(string sql, object parameters = null)
        {
            using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_deviceList))
            {
                return DB.ExecuteScalar<long>(sql, parameters);
            }
        }
    }
}

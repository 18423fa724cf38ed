using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CameraControllerUpdater;
using Xunit;

namespace CameraController.Tests
{
    public class UpdateTests
    {
        readonly IniManager ini;

        public UpdateTests()
        {
            Db.Clear();
            App.AdminAccount();
            File.Delete("set.ini");
            File.Delete(Path.Combine(TestSetup.WorkFolder, "software.txt"));
            ini = new IniManager(LoginPage.inipath);
        }

        /// <summary>What the update service reports for the Velvito edition.</summary>
        static void Record(string version)
        {
            // Fields are tab-separated. The release text holds a literal backslash-n, which the
            // notes dialog turns into a line break, as the DescriptionText check expects, and a
            // real newline ends the line.
            File.WriteAllText(Path.Combine(TestSetup.WorkFolder, "software.txt"),
                "Velvito Electronics\tCamCtrl-Win-MAR\t" + version + "\thttp://127.0.0.1:1/setup.exe\tVersion " + version + "\\n- Fixes\n");
        }

        /// <summary>The open form of type T, or null; null too while the dialog's own thread is changing the list.</summary>
        static T OpenForm<T>() where T : Form
        {
            try { return Application.OpenForms.OfType<T>().FirstOrDefault(); }
            catch (InvalidOperationException) { return null; }
        }

        [Fact]
        public void CheckVersionAnswersNewerSameAndEmpty()
        {
            LoginPage login = App.Start();
            MainPage main = App.MainPageOf(login);
            Record("9.9.9.9");
            Assert.True((bool)UI.Call(main, "CheckVersion"));
            Record("1.0.0.0");
            Assert.False((bool)UI.Call(main, "CheckVersion"));
            Record("");
            Assert.False((bool)UI.Call(main, "CheckVersion"));
            login.Dispose();
        }

        [Fact]
        public void AutomaticCheckOffersTheNewVersionAfterSignIn()
        {
            Record("9.9.9.9");
            // date.txt is deleted and the automatic check is enabled for this one sign-in. The
            // flag is cleared right away so later sign-ins stay quiet, and the check writes
            // date.txt again.
            File.Delete("date.txt");
            App.AutomaticUpdateCheck = true;
            MainPage main = App.SignIn();
            App.AutomaticUpdateCheck = false;
            Assert.True(UI.WaitFor(() => OpenForm<Update>() != null, 12000));
            Update dialog = OpenForm<Update>();
            // The update dialog runs on its own thread, so its controls are read through Invoke on
            // that thread.
            string Text(Form form, string label) => (string)form.Invoke((Func<string>)(() => form.Controls.Find(label, true).Single().Text));
            Assert.Equal("1.0.0.0", Text(dialog, "CurrentVersionOutput"));
            Assert.Equal("9.9.9.9", Text(dialog, "NewVersionOutput"));
            Assert.True(File.Exists("date.txt"));
            Button releaseNotes = (Button)dialog.Controls.Find("ReleaseNotesBtn", true).Single();

            // BeginInvoke clicks on the dialog's thread without blocking the test thread while the
            // notes form is open.
            dialog.BeginInvoke((MethodInvoker)(() => releaseNotes.PerformClick()));
            Assert.True(UI.WaitFor(() => OpenForm<ReleaseNotes>() != null));
            ReleaseNotes notes = OpenForm<ReleaseNotes>();
            Assert.Equal("9.9.9.9", Text(notes, "VersionOutput"));
            Assert.Equal("Version 9.9.9.9\r\n- Fixes", Text(notes, "DescriptionText"));
            notes.BeginInvoke((MethodInvoker)notes.Close);
            Assert.True(UI.WaitFor(() => OpenForm<ReleaseNotes>() == null));
            dialog.BeginInvoke((MethodInvoker)(() => ((Button)dialog.Controls.Find("CancelBtn", true).Single()).PerformClick()));
            Assert.True(UI.WaitFor(() => OpenForm<Update>() == null));
            // The button's text, measured in its own font, must fit within its width.
            Assert.True(TextRenderer.MeasureText(releaseNotes.Text, releaseNotes.Font).Width < releaseNotes.Width);
            App.End(main);
        }

        [Fact]
        public void ManualCheckSaysUpToDateOrOffersTheUpdate()
        {
            MainPage main = App.SignIn();
            App.Quiet(main);
            Form setting = UI.Get<Form>(main, "settingForm");
            Record("1.0.0.0");
            Assert.Equal(new[] { "Your current version is up to date." }, UI.Dialogs(() => UI.Call(setting, "VersionUpdate_Click", null, EventArgs.Empty)));
            Record("9.9.9.9");
            // Dialog text joins the title, labels and text boxes with '|', so each version is
            // matched as a whole field between bars.
            string offer = UI.Dialogs(() => UI.Call(setting, "VersionUpdate_Click", null, EventArgs.Empty)).Single();
            Assert.Contains("|1.0.0.0|", offer);
            Assert.Contains("|9.9.9.9|", offer);
            App.End(main);
        }

        [Fact]
        public void UsageIsLoggedOnlyWithConsentAndUploaded()
        {
            string log = UserExperience.FilePath, uploads = Path.Combine(TestSetup.WorkFolder, "upload");
            File.Delete(log);
            if (Directory.Exists(uploads)) Directory.Delete(uploads, true);
            MainPage main = App.SignIn();
            App.Quiet(main);
            Form setting = UI.Get<Form>(main, "settingForm");
            CheckBox consent = UI.Find<CheckBox>(setting, "checkBox1");
            Assert.False(File.Exists(log));

            // Three actions are logged in order: ticking consent, clicking the settings tab, and
            // unticking. The Manage click after consent is withdrawn adds no row.
            consent.Checked = true;
            UI.Call(setting, "checkBox1_Click", consent, EventArgs.Empty);
            Assert.Equal("1", ini.ReadIniFile("AppSetting", "UserExperienceAgree", ""));
            UI.Call(main, "buttonSetting_Click", null, EventArgs.Empty);
            consent.Checked = false;
            UI.Call(setting, "checkBox1_Click", consent, EventArgs.Empty);
            UI.Call(main, "buttonManage_Click", null, EventArgs.Empty);

            string[] rows = File.ReadAllLines(log);
            Assert.Equal("Platform,Category,Item,Action,Timestamp,Timezome", rows[0]);
            // Rows are compared on fields 1 to 3 only (category, item and action), so the
            // platform, timestamp and time-zone fields may vary.
            Assert.Equal(new[] { "settings,usage_data,check", "main,tab_settings,click", "settings,usage_data,uncheck" },
                rows.Skip(1).Select(r => string.Join(",", r.Split(',').Skip(1).Take(3))));
            Assert.Equal("0", ini.ReadIniFile("AppSetting", "UserExperienceAgree", ""));

            // The upload moves the log: the local file is gone, and the upload folder holds one
            // file with the same lines.
            UserExperience.UploadToAws();
            Assert.False(File.Exists(log));
            Assert.Equal(rows, File.ReadAllLines(Directory.GetFiles(uploads).Single()));
            App.End(main);
        }

        [Fact]
        public void UsageNoticeAndLanguageInSettings()
        {
            // The notice ships in the program's folder, which is not the working folder here.
            string notice = Path.Combine("UserExperienceillustrate", "User Experience -EnglishForApp(final).rtf");
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "UserExperienceillustrate"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, notice), Path.Combine(Application.StartupPath, notice), true);
            MainPage main = App.SignIn();
            App.Quiet(main);
            Form setting = UI.Get<Form>(main, "settingForm");
            // The link handler shows the notice in a modal dialog, and the dialog's text must
            // include the notice title.
            string shown = UI.Dialogs(() => UI.Call(setting, "linkPolicy_LinkClicked", null, null)).Single();
            Assert.Contains("User Experience Improvement Plan Notice", shown);

            // Picking the language writes its culture name at once. The thread's UI culture is
            // then set back to English for the tests that follow.
            UI.Find<ComboBox>(setting, "languageList").SelectedItem = "Traditional Chinese";
            Assert.Equal("zh-Hant", ini.ReadIniFile("LanguageSetting", "Language", ""));
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            App.End(main);
        }

        [Fact]
        public void UpdaterDownloadsTheServedFileIntoTheChosenFolder()
        {
            string folder = Path.Combine(TestSetup.WorkFolder, "download");
            Directory.CreateDirectory(folder);
            HttpListener server = new HttpListener();
            // Random.Next excludes its upper bound, so the port lies between 20000 and 39999.
            int port = new Random().Next(20000, 40000);
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // This server task answers exactly one request, with four bytes.
            Task.Run(() =>
            {
                HttpListenerContext context = server.GetContext();
                byte[] setup = { 1, 2, 3, 4 };
                context.Response.OutputStream.Write(setup, 0, setup.Length);
                context.Response.Close();
            });

            // The folder dialog is cancelled, as a user may; the download then runs for the folder.
            MessageForm message = null;
            CameraControllerUpdater.UpdateApp updater = null;
            UI.Dialogs(() => updater = new CameraControllerUpdater.UpdateApp("http://127.0.0.1:" + port + "/setup", message = new MessageForm()));
            Assert.True(message.IsDisposed);
            // Swaps in a fresh message form and URL through reflection, runs the private download,
            // and returns the label and button texts joined by '|'.
            string Download(string url)
            {
                MessageForm form = new MessageForm();
                UI.Set(updater, "messageForm", form);
                UI.Set(updater, "url", url);
                Task done = (Task)UI.Call(updater, "DownloadFileAsync", folder);
                UI.WaitFor(() => done.IsCompleted, 10000);
                return form.label1.Text + "|" + form.CancelBtn.Text;
            }
            Assert.Equal("Download successful.|Done", Download("http://127.0.0.1:" + port + "/setup"));
            // The served bytes are saved under the fixed name 'Camera Controller Setup.EXE'. The
            // 'not a link' call that follows never reaches the server, whose first task has
            // already answered.
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(Path.Combine(folder, "Camera Controller Setup.EXE")));
            Assert.Equal("Software download failed.|Done", Download("not a link"));

            // Cancel stops a download under way, and its notice stays.
            UI.Dialogs(() => updater = new CameraControllerUpdater.UpdateApp("http://127.0.0.1:" + port + "/setup", new MessageForm()));
            // 'sent' marks that half the body has been written, and 'release' lets the server
            // finish, so the cancel lands while the download is still under way.
            ManualResetEvent sent = new ManualResetEvent(false), release = new ManualResetEvent(false);
            Task.Run(() =>
            {
                HttpListenerContext context = server.GetContext();
                // A declared length of 8 with only 4 bytes sent keeps the client waiting for the
                // rest.
                context.Response.ContentLength64 = 8;
                context.Response.OutputStream.Write(new byte[4], 0, 4);
                context.Response.OutputStream.Flush();
                sent.Set();
                release.WaitOne(10000);
                // The final write is wrapped in try, since after the cancel the client may already
                // have closed the connection.
                try { context.Response.OutputStream.Write(new byte[4], 0, 4); context.Response.Close(); } catch (Exception) { }
            });
            MessageForm cancelled = new MessageForm();
            cancelled.Show();
            UI.Set(updater, "messageForm", cancelled);
            Task download = (Task)UI.Call(updater, "DownloadFileAsync", folder);
            Assert.True(sent.WaitOne(5000));
            cancelled.CancelBtn.PerformClick();
            release.Set();
            Assert.True(UI.WaitFor(() => download.IsCompleted, 10000));
            // Pumps for one more second so that form updates posted after the task completed are
            // applied before the texts are read.
            UI.Pump(1000);
            Assert.Equal("Download cancel.|Done", cancelled.label1.Text + "|" + cancelled.CancelBtn.Text);
            // The file must not be a complete 8-byte copy; it may be missing or short.
            Assert.False(File.Exists(Path.Combine(folder, "Camera Controller Setup.EXE")) && new FileInfo(Path.Combine(folder, "Camera Controller Setup.EXE")).Length == 8);
            cancelled.Close();
            server.Stop();
        }
    }
}

using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CameraController.Tests
{
    public class LoginTests
    {
        public LoginTests()
        {
            Db.Clear();
            File.Delete("set.ini");
        }

        static DataRow Account(string name) => read.Open("user/user").Rows.Cast<DataRow>().SingleOrDefault(r => r["0"].ToString() == name);

        [Fact]
        public void SecondCopyShowsNothing()
        {
            // What Application.ProductName gives the program: its assembly's product.
            string product = typeof(Program).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            Assert.Equal("Camera Controller", product);
            using (new Mutex(false, product))
            {
                Thread second = new Thread(() => UI.Call(typeof(Program), "Main")) { IsBackground = true };
                second.Start();
                Assert.True(second.Join(5000));
            }
        }

        [Fact]
        public void FirstStartWritesTheTwoDefaultAccounts()
        {
            File.Delete("user/user");
            LoginPage login = App.Start();
            // The page's layout and texts come from its resources.
            Assert.Equal(new System.Drawing.Size(464, 360), login.ClientSize);
            Assert.Equal(new System.Drawing.Rectangle(72, 264, 320, 40), UI.Find<Button>(login, "loginButton").Bounds);
            Assert.Equal("Log in", UI.Find<Button>(login, "loginButton").Text);
            Assert.Equal(new object[] { "English", "Traditional Chinese" }, UI.Find<ComboBox>(login, "languageList").Items.Cast<object>());
            login.Dispose();

            Assert.Equal(new object[] { "admin", "admin", "admin", "Admin", "", "" }, Account("admin").ItemArray);
            Assert.Equal(new object[] { "viewer", "viewer", "viewer", "Viewer", "", "" }, Account("viewer").ItemArray);
            Assert.DoesNotContain("admin", File.ReadAllText("user/user"));
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndOpensTheMainPageForTheRightOne()
        {
            App.AdminAccount();
            LoginPage login = App.Start();
            var dialogs = UI.Dialogs(() => App.EnterLogin(login, App.Admin, "wrong1"));
            Assert.Equal(new[] { "Incorrect Username or Password." }, dialogs);
            Assert.False(App.MainPageOf(login).Visible);

            App.EnterLogin(login, App.Admin, App.AdminPassword);
            MainPage main = App.MainPageOf(login);
            Assert.True(UI.WaitFor(() => main.Visible));
            Assert.False(login.Visible);
            Assert.True(UI.Find<Button>(main, "buttonManage").Enabled);
            App.End(main);
        }

        [Fact]
        public void RememberMeFillsTheBoxesAtTheNextStart()
        {
            App.AdminAccount();
            LoginPage login = App.Start();
            UI.Find<CheckBox>(login, "rememberCheck").Checked = true;
            App.EnterLogin(login, App.Admin, App.AdminPassword);
            App.End(App.MainPageOf(login));

            LoginPage next = App.Start();
            Assert.Equal(App.Admin, UI.Find<TextBox>(next, "username").Text);
            Assert.Equal(App.AdminPassword, UI.Find<TextBox>(next, "password").Text);
            Assert.True(UI.Find<CheckBox>(next, "rememberCheck").Checked);
            next.Dispose();
        }

        [Fact]
        public void FirstAdminLoginMakesTheUserCreateAnAdminAccount()
        {
            File.Delete("user/user");
            LoginPage login = App.Start();
            App.EnterLogin(login, "admin", "admin");
            CreateAccount create = login.Controls.OfType<CreateAccount>().Single();
            Assert.False(App.MainPageOf(login).Visible);
            Assert.True(login.ClientRectangle.Contains(UI.Find<Button>(create, "registerButton").Bounds));

            void Register(string user, string email, string password, string confirm)
            {
                UI.Type(create, UI.Find<TextBox>(create, "TextUsername"), user, "textUsername_Enter", "textUsername_Leave");
                UI.Type(create, UI.Find<TextBox>(create, "TextEmail"), email, "textEmail_Enter", "textEmail_Leave");
                UI.Type(create, UI.Find<TextBox>(create, "TextPassword"), password, "textPassword_Enter", "textPassword_Leave");
                UI.Type(create, UI.Find<TextBox>(create, "TextConfirmPassword"), confirm, "textConfirmPassword_Enter", "textConfirmPassword_Leave");
                UI.Find<Button>(create, "registerButton").PerformClick();
            }
            Label message = UI.Find<Label>(create, "passwordcheck");
            Register("abc", "owner@example.com", "secret1", "secret1");
            Assert.Equal("The account should be at least 5, but no more than 30 characters.", message.Text);
            Register("owner", "owner@example.com", "secret1", "secret2");
            Assert.Equal("Your password is not matched. Please confirm again.", message.Text);
            Register("owner", "owner.example.com", "secret1", "secret1");
            Assert.Equal("Email address appears to be invalid.", message.Text);
            Register("owner", "owner@example.com", "secret1", "secret1");

            Assert.True(create.IsDisposed);
            Assert.Equal(new object[] { "owner", "owner@example.com", "secret1", "owner", "", "Admin" }, Account("owner").ItemArray);
            Assert.Null(Account("admin"));
            App.EnterLogin(login, "owner", "secret1");
            Assert.True(UI.WaitFor(() => App.MainPageOf(login).Visible));
            App.End(App.MainPageOf(login));

            // A user file with no accounts left still lets admin/admin in.
            File.WriteAllText("user/user", "");
            login = App.Start();
            App.EnterLogin(login, "admin", "admin");
            Assert.True(UI.WaitFor(() => App.MainPageOf(login).Visible));
            App.End(App.MainPageOf(login));
        }

        [Fact]
        public void ForgottenPasswordIsMailedAndLogsIn()
        {
            App.Accounts(new[] { "viewer1", "viewer1@example.com", "old-password", "" });
            string mailFolder = Path.Combine(TestSetup.WorkFolder, "mail");
            if (Directory.Exists(mailFolder)) Directory.Delete(mailFolder, true);
            LoginPage login = App.Start();
            UI.Call(login, "ForgotPassword_LinkClicked", null, null);
            ForgotPassword forgot = login.Controls.OfType<ForgotPassword>().Single();
            UI.Find<TextBox>(forgot, "emailAddress").Text = "viewer1@example.com";
            // An unreadable user file is reported, and nothing is mailed.
            File.Move("user/user", "user/kept");
            Assert.Contains("user", UI.Dialogs(() => UI.Find<Button>(forgot, "sendEmail").PerformClick()).Single());
            File.Move("user/kept", "user/user");
            Assert.False(Directory.Exists(mailFolder));
            var dialogs = UI.Dialogs(() => UI.Find<Button>(forgot, "sendEmail").PerformClick());

            Assert.Equal(new[] { "Password has been sent to your email address." }, dialogs);
            string temporary = Account("viewer1")["2"].ToString();
            Assert.Matches("^[0-9]{8}$", temporary);
            string mail = File.ReadAllText(Directory.GetFiles(mailFolder).Single());
            Assert.Contains("To: viewer1@example.com", mail);
            Assert.Contains("\"" + temporary + "\"", mail);
            login.Controls.Remove(forgot);
            App.EnterLogin(login, "viewer1", temporary);
            Assert.True(UI.WaitFor(() => App.MainPageOf(login).Visible));
            App.End(App.MainPageOf(login));
        }

        [Fact]
        public void PasswordShowsAndHidesAndTheLanguageIsKept()
        {
            LoginPage login = App.Start();
            TextBox password = UI.Find<TextBox>(login, "password");
            UI.Type(login, password, "secret1", "textPassword_Enter", "textPassword_Leave");
            Assert.Equal('*', password.PasswordChar);
            UI.Call(login, "HidePassword_Click", null, null);
            Assert.Equal('\0', password.PasswordChar);
            UI.Call(login, "HidePassword_Click", null, null);
            Assert.Equal('*', password.PasswordChar);

            UI.Find<ComboBox>(login, "languageList").SelectedItem = "Traditional Chinese";
            Assert.Equal("zh-Hant", new IniManager(LoginPage.inipath).ReadIniFile("LanguageSetting", "Language", ""));
            Assert.Equal("zh-Hant", CultureInfo.CurrentUICulture.Name);
            Assert.Equal("登入", UI.Find<Button>(login, "loginButton").Text);
            login.Dispose();
            LoginPage next = App.Start();
            Assert.Equal("Traditional Chinese", UI.Find<ComboBox>(next, "languageList").Text);
            Assert.Equal("登入", UI.Find<Button>(next, "loginButton").Text);
            UI.Find<ComboBox>(next, "languageList").SelectedItem = "English";
            Assert.Equal("Log in", UI.Find<Button>(next, "loginButton").Text);
            next.Dispose();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
        }

        [Fact]
        public void EachTabLogsOutToTheLoginPage()
        {
            App.AdminAccount();
            foreach (string page in new[] { "cameraForm", "managementForm", "settingForm" })
            {
                MainPage main = App.SignIn();
                App.Quiet(main);
                UI.Call(UI.Get<Form>(main, page), "Logout_Click", null, null);
                Assert.False(main.Visible);
                Assert.True(main.LoginPageForm.Visible);
                Assert.Equal(" User Name", UI.Find<TextBox>(main.LoginPageForm, "username").Text);
                main.LoginPageForm.Dispose();
            }
        }

        [Fact]
        public void StartupDefaultsNeverReplaceSettings()
        {
            IniManager ini = new IniManager(LoginPage.inipath);
            ini.ini_Initial();
            Assert.Equal("en", ini.ReadIniFile("LanguageSetting", "Language", ""));
            Assert.Equal("0", ini.ReadIniFile("RememberUser", "RemenberCheck", ""));
            Assert.Equal("none", ini.ReadIniFile("AppSetting", "UserExperienceAgree", "none"));

            ini.WriteIniFile("LanguageSetting", "Language", "zh-Hant");
            ini.WriteIniFile("RememberUser", "RemenberCheck", "1");
            ini.WriteIniFile("RememberUser", "userName", "a=b");
            ini.ini_Initial();
            Assert.Equal("zh-Hant", ini.ReadIniFile("LanguageSetting", "Language", ""));
            Assert.Equal("1", ini.ReadIniFile("RememberUser", "RemenberCheck", ""));
            Assert.Equal("a=b", ini.ReadIniFile("remembeRuser", "USERNAME", ""));
        }

        [Fact]
        public void FormatRulesHoldAtTheirLimits()
        {
            Assert.True(FormatChecker.IsValidUsername(new string('a', 5)) && FormatChecker.IsValidUsername(new string('a', 30)));
            Assert.False(FormatChecker.IsValidUsername(new string('a', 4)) || FormatChecker.IsValidUsername(new string('a', 31)));
            Assert.True(FormatChecker.IsValidPassword(new string('a', 32)));
            Assert.False(FormatChecker.IsValidPassword(new string('a', 33)));
            Assert.True(FormatChecker.IsValidIpAddress("10.0.255.1"));
            Assert.DoesNotContain(new[] { "10.0.256.1", "10.0.1", "10.0.0.1.2", "10..0.1", "a.b.c.d", "" }, FormatChecker.IsValidIpAddress);
            Assert.True(FormatChecker.IsValidPort("1") && FormatChecker.IsValidPort("65535"));
            Assert.DoesNotContain(new[] { "0", "65536", "-1", "80a", "" }, FormatChecker.IsValidPort);
            Assert.DoesNotContain(new[] { "a@b", "a b@c.de", "@c.de", "a@.de" }, FormatChecker.IsValidEmail);
        }
    }
}

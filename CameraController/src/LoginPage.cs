/*
 * Runs the login window: it prepares the working folders, the ini settings and a user file,
 * restores remembered credentials and the UI language, and checks typed credentials against rows
 * loaded from the user file. A successful check hands the user name and role to the MainPage built
 * in the constructor, shows it and hides this form. The admin/admin pair on a populated user file
 * instead embeds a CreateAccount form inside this one. Placeholder text, drawn gray, shares the
 * text boxes with real input, so the two ...HasText flags, kept by the Enter, Leave and
 * TextChanged handlers, decide whether the login button is enabled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Threading;
using CameraController.Properties;

namespace CameraController
{
    public partial class LoginPage : Form
    {
        /// <summary>
        /// Resolved once, when the type is first used, against the working directory at that
        /// moment; the folders and user file below use relative paths and depend on the same
        /// directory.
        /// </summary>
        public static string inipath = Path.Combine(Directory.GetCurrentDirectory(), "set.ini");
        public IniManager IniManager = new IniManager(inipath);

        private string login_erro_info = "Incorrect Username or Password.";
        private bool isRememberChecked = false;

        public string perm = "";

        private string tmprepassword = "";

        public static readonly string Win_Version = "Velvito";

        /// <summary>
        /// Maps culture names to the texts shown in languageList; the current UI culture must be
        /// one of these two keys, or the lookups in the constructor and Reload throw
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> Language_Dictionary = new Dictionary<string, string>()
        {
            {"en", "English" },
            {"zh-Hant", "Traditional Chinese" }
        };

        /// <summary>
        /// The main window is built once in the constructor and reused for every login through its
        /// Reload method.
        /// </summary>
        private MainPage mp;
        /// <summary>
        /// The form currently embedded by openChildFormInPanel, kept so the next one can replace
        /// it.
        /// </summary>
        private Form activeForm = null;

        private DataTable dt;

        private int Count;

        /// <summary>
        /// True only when a box holds typed text rather than its gray placeholder; both must be
        /// true for the login button to enable.
        /// </summary>
        private bool txtUsernameHasText = false;
        private bool txtPasswordHasText = false;

        public LoginPage()
        {
            StartPosition = FormStartPosition.CenterScreen;

            // 檢查lang、log、user資料夾是否存在
            Directory.CreateDirectory("lang");
            Directory.CreateDirectory("log");
            Directory.CreateDirectory("user");

            // First run: seed the user file with two accounts whose user name, email and password
            // are equal.
            if (!File.Exists("user/user"))
            {
                // File.Create returns an open stream; disposing it releases the handle before
                // read.Save writes the same path.
                File.Create("user/user").Dispose();

                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("username", typeof(string));
                dataTable.Columns.Add("email", typeof(string));
                dataTable.Columns.Add("password", typeof(string));
                dataTable.Columns.Add("name", typeof(string));
                dataTable.Columns.Add("check", typeof(string));
                dataTable.Columns.Add("role", typeof(string));

                // Add data to the DataTable
                DataRow dataRow = dataTable.NewRow();
                dataRow["username"] = "admin";
                dataRow["email"] = "admin";
                dataRow["password"] = "admin";
                dataRow["name"] = "Admin";
                dataRow["check"] = "";
                dataRow["role"] = "";
                dataTable.Rows.Add(dataRow);

                DataRow dataRow_b = dataTable.NewRow();
                dataRow_b["username"] = "viewer";
                dataRow_b["email"] = "viewer";
                dataRow_b["password"] = "viewer";
                dataRow_b["name"] = "Viewer";
                dataRow_b["check"] = "";
                dataRow_b["role"] = "";
                dataTable.Rows.Add(dataRow_b);

                read.Save(dataTable, "user/user", false);
            }

            IniManager.ini_Initial();
            // The culture is set before InitializeComponent so that ApplyResources there loads the
            // text for the saved language; the ini value must name a culture CultureInfo accepts.
            CultureInfo ci = new CultureInfo(IniManager.ReadIniFile("LanguageSetting", "Language", ""));
            Thread.CurrentThread.CurrentUICulture = ci;

            InitializeComponent();

            mp = new MainPage(this, Win_Version);

            languageList.Text = Language_Dictionary[CultureInfo.CurrentUICulture.Name];

            // A value of "1" under this key, as written by LoginButton_Click, restores the
            // remembered user and shows the password masked.
            string rememberCheck_isChecked = IniManager.ReadIniFile("RememberUser", "RemenberCheck", "");
            if (rememberCheck_isChecked == "1")
            {
                username.ForeColor = Color.Black;
                username.Text = IniManager.ReadIniFile("RememberUser", "userName", "");
                password.ForeColor = Color.Black;
                password.Text = IniManager.ReadIniFile("RememberUser", "Password", "");
                password.PasswordChar = '*';
                rememberCheck.Checked = true;
            }

            try
            {
                // A failed read is swallowed and leaves dt as it was; LoginButton_Click reads the
                // file again on each attempt.
                dt = read.Open("user/user", false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Embeds a form inside this window instead of opening it on its own: it drops the
        /// previously embedded form from Controls, turns the new one into a borderless child that
        /// fills the client area, records it in Tag and raises it above the login controls.
        /// </summary>
        private void openChildFormInPanel(Form childForm)
        {
            try
            {
                if (activeForm != null)
                    this.Controls.Remove(activeForm);

                activeForm = childForm;
                childForm.TopLevel = false;
                childForm.FormBorderStyle = FormBorderStyle.None;
                childForm.Dock = DockStyle.Fill;
                this.Controls.Add(childForm);
                this.Tag = childForm;
                childForm.BringToFront();
                childForm.Show();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Camera Controller");
            }
        }

        /// <summary>
        /// Restores the fields as the constructor does, but with the remember flag off it also puts
        /// back the gray placeholders and clears masking, so the boxes start blank.
        /// </summary>
        public void Reload()
        {
            IniManager.ini_Initial();

            languageList.Text = Language_Dictionary[CultureInfo.CurrentUICulture.Name];

            string rememberCheck_isChecked = IniManager.ReadIniFile("RememberUser", "RemenberCheck", "");
            if (rememberCheck_isChecked == "1")
            {
                username.ForeColor = Color.Black;
                username.Text = IniManager.ReadIniFile("RememberUser", "userName", "");
                password.ForeColor = Color.Black;
                password.Text = IniManager.ReadIniFile("RememberUser", "Password", "");
                password.PasswordChar = '*';
                rememberCheck.Checked = true;
            }
            else
            {
                username.ForeColor = Color.Gray;
                username.Text = " User Name";
                password.ForeColor = Color.Gray;
                password.Text = " Password";
                password.PasswordChar = '\0';
            }

            try
            {
                dt = read.Open("user/user", false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Doubles apostrophes so a value can sit inside a quoted DataTable.Select literal; for
        /// example O'Neil becomes O''Neil, and null becomes empty.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void LoginButton_Click(object sender, EventArgs e)
        {
            string Uname = username.Text;
            string Pwd = password.Text;
            string filterName = EscapeFilterValue(Uname);
            string filterPwd = EscapeFilterValue(Pwd);

            try
            {
                // Reloaded on each click, so edits to the file between attempts are seen; if
                // reading fails the previous table is kept.
                dt = read.Open("user/user", false);
            }
            catch
            {
            }

            bool login_check = false;
            // An empty user file accepts only admin/admin and grants "Admin" directly.
            if (dt.Rows.Count == 0 && Uname == "admin" && Pwd == "admin")
            {
                login_check = true;
                perm = "Admin";
            }
            else if (dt.Rows.Count > 0)
            {
                // Matches on the columns named "0" and "2"; only exactly one matching row counts
                // as success, so no match and a duplicated name and password pair both show the
                // error message.
                DataRow[] select_rows = dt.Select("[0] = '" + filterName + "' and [2] ='" + filterPwd + "' ");

                if (select_rows.Length == 1)
                {
                    // With a populated file, admin/admin does not log in: it embeds CreateAccount,
                    // resets both boxes to their placeholders and disables the button, leaving
                    // login_check false.
                    if (Uname == "admin" && Pwd == "admin")
                    {
                        CreateAccount new_create_account = new CreateAccount(this);
                        openChildFormInPanel(new_create_account);

                        txtUsernameHasText = false;
                        txtPasswordHasText = false;

                        username.ForeColor = Color.Gray;
                        username.Text = " User Name";
                        password.ForeColor = Color.Gray;
                        password.Text = " Password";
                        password.PasswordChar = '\0';
                        loginButton.Enabled = false;
                    }
                    else
                    {
                        login_check = true;
                        // perm keeps the fourth item of the matched row.
                        perm = select_rows[0].ItemArray[3].ToString();
                    }
                }
                else
                {
                    MessageBox.Show("Incorrect Username or Password.", "Camera Controller");
                }
            }

            if (login_check == false && rememberCheck.Checked)
            {
                // The Uname + "_" prefix is the same on both sides, so this reduces to whether the
                // typed password equals C_export.caesarEncode applied to the user name joined with
                // a fixed suffix; a match then needs only the user name to occur once in the
                // table.
                if (Uname + "_" + Pwd == Uname + "_" + C_export.caesarEncode(Uname + "<SECRET_SALT>"))
                {
                    DataRow[] select_rows = dt.Select("[0] = '" + filterName + "' ");
                    if (select_rows.Length == 1)
                    {
                        login_check = true;
                        perm = select_rows[0].ItemArray[3].ToString();
                    }
                }
            }

            if (login_check)
            {
                // The account's row by name: the remember-me path matches no password, and an empty
                // user file has no rows, so its admin login keeps the role it was given.
                DataRow accountRow = dt.Rows.Count == 0 ? null : dt.Select("[0] = '" + filterName + "'").FirstOrDefault();

                // Column "5" of the named row wins; perm is used only when no row is found, which
                // is the empty-file admin case.
                var role = accountRow == null ? perm : accountRow["5"].ToString();
                // MainPage receives the name and role before Show, so it is set up for this user
                // when it appears.
                mp.Reload(username.Text, role);

                mp.Show();

                // Remembered credentials are written as typed; unchecking the box clears them, so
                // the next start shows placeholders.
                if (rememberCheck.Checked)
                {
                    IniManager.WriteIniFile("RememberUser", "RemenberCheck", "1");
                    IniManager.WriteIniFile("RememberUser", "userName", username.Text);
                    IniManager.WriteIniFile("RememberUser", "Password", password.Text);
                }
                else
                {
                    IniManager.WriteIniFile("RememberUser", "RemenberCheck", "0");
                    IniManager.WriteIniFile("RememberUser", "userName", "");
                    IniManager.WriteIniFile("RememberUser", "Password", "");
                }

                this.Hide();
            }
        }

        private void ForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shown inside this window through openChildFormInPanel, replacing any form embedded
            // there.
            ForgotPassword new_forgot_password = new ForgotPassword(Win_Version);
            openChildFormInPanel(new_forgot_password);
        }

        private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void RememberCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (rememberCheck.Checked)
            {
                isRememberChecked = true;
            }
            else
            {
                isRememberChecked = false;
            }
        }

        /// <summary>
        /// The flag is true only when the text is non-empty and black, so the gray " User Name"
        /// placeholder counts as empty. For example, "bob" typed in black beside a gray " Password"
        /// placeholder leaves txtPasswordHasText false and the button disabled.
        /// </summary>
        private void Username_TextChanged(object sender, EventArgs e)
        {
            if (username.Text != "" && username.ForeColor == Color.Black)
            {
                txtUsernameHasText = true;
            }
            else
            {
                txtUsernameHasText = false;
            }

            if ((username.Text != "" && password.Text != "") && (txtUsernameHasText && txtPasswordHasText))
            {
                loginButton.Enabled = true;
            }
            else
            {
                loginButton.Enabled = false;
            }
        }

        /// <summary>
        /// Return submits only when both boxes are non-empty; placeholders count as non-empty here,
        /// and the credential check is left to LoginButton_Click.
        /// </summary>
        private void Username_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (username.Text != "" && password.Text != "")
                {
                    this.ActiveControl = null; //Close Keyboard
                    LoginButton_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same rule as Username_TextChanged, applied from the password box.
        /// </summary>
        private void Password_TextChanged(object sender, EventArgs e)
        {
            if (password.Text != "" && password.ForeColor == Color.Black)
            {
                txtPasswordHasText = true;
            }
            else
            {
                txtPasswordHasText = false;
            }

            if ((username.Text != "" && password.Text != "") && (txtUsernameHasText && txtPasswordHasText))
            {
                loginButton.Enabled = true;
            }
            else
            {
                loginButton.Enabled = false;
            }
        }

        private void Password_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (username.Text != "" && password.Text != "")
                {
                    this.ActiveControl = null; //Close Keyboard
                    LoginButton_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Toggling is ignored while the placeholder shows, so the placeholder is never masked;
        /// otherwise the icon follows the masking state.
        /// </summary>
        private void HidePassword_Click(object sender, EventArgs e)
        {
            if (txtPasswordHasText)
            {
                if (password.PasswordChar.Equals('*'))
                {
                    password.PasswordChar = '\0';
                    hidePassword.Image = Resources.icon_login_display_Property_1_true;
                }
                else
                {
                    password.PasswordChar = '*';
                    hidePassword.Image = Resources.icon_login_nodisplay_Property_1_false;
                }
            }
        }

        /// <summary>
        /// Clears the box only when it holds the placeholder, then switches to black for typing;
        /// clearing while still gray keeps the flag false in the TextChanged handler.
        /// </summary>
        private void textUsername_Enter(object sender, EventArgs e)
        {
            if (!txtUsernameHasText)
                username.Text = "";
            username.ForeColor = Color.Black;
        }


        /// <summary>
        /// An empty box gets its gray placeholder back; the color is set before the text, so
        /// TextChanged sees gray and keeps the flag false.
        /// </summary>
        private void textUsername_Leave(object sender, System.EventArgs e)
        {
            if (username.Text == "")
            {
                username.ForeColor = Color.Gray;
                username.Text = " User Name";
                txtUsernameHasText = false;
            }
            else
                txtUsernameHasText = true;
        }

        /// <summary>
        /// Here black is set before clearing; the clear raises TextChanged with empty text, so the
        /// flag still stays false, and masking starts for the typed input.
        /// </summary>
        private void textPassword_Enter(object sender, EventArgs e)
        {
            password.ForeColor = Color.Black;
            if (!txtPasswordHasText)
            {
                password.Text = "";
                password.PasswordChar = '*';
            }
        }


        private void textPassword_Leave(object sender, System.EventArgs e)
        {
            if (password.Text == "")
            {
                password.ForeColor = Color.Gray;
                password.Text = " Password";
                password.PasswordChar = '\0';
                txtPasswordHasText = false;
            }
            else
                txtPasswordHasText = true;
        }

        /// <summary>
        /// Reverses the class dictionary to turn the shown text into a culture name, saves it to
        /// the ini, reads it back and applies it to the thread, then reloads localized resources
        /// for three controls only.
        /// </summary>
        private void languageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> Language_Dictionary = new Dictionary<string, string>()
            {
                {"English", "en" },
                {"Traditional Chinese", "zh-Hant" }
            };

            string languageCode = Language_Dictionary[languageList.Text];
            IniManager.WriteIniFile("LanguageSetting", "Language", languageCode);

            CultureInfo ci = new CultureInfo(IniManager.ReadIniFile("LanguageSetting", "Language", ""));
            Thread.CurrentThread.CurrentUICulture = ci;
            System.ComponentModel.ComponentResourceManager Language_resources = new System.ComponentModel.ComponentResourceManager(GetType());
            Language_resources.ApplyResources(rememberCheck, rememberCheck.Name);
            Language_resources.ApplyResources(forgotPassword, forgotPassword.Name);
            Language_resources.ApplyResources(loginButton, loginButton.Name);

            // After the resources are reapplied, re-enables the button when both boxes hold typed
            // text; the disabled case is left as it was.
            if ((username.Text != "" && password.Text != "") && (txtUsernameHasText && txtPasswordHasText))
            {
                loginButton.Enabled = true;
            }
        }

        /// <summary>
        /// With Win_Version fixed to "Velvito", the first branch runs: it swaps the icon and logo
        /// and hides the language choice and the forgot-password link.
        /// </summary>
        private void LoginPage_Load(object sender, EventArgs e)
        {
            if (Win_Version == "Velvito")
            {
                this.Icon = Resources.Velvito_Cameras_Icon;

                pictureBox3.Image = Resources.main_logo;
                pictureBox3.Location = new Point(137, 40);
                language.Visible = false;
                languageList.Visible = false;
                forgotPassword.Visible = false;
            }
            else
            {
                this.Icon = Resources.Teltavex_Camera_Controller_icon;

                pictureBox3.Image = Resources.logologin;
            }
        }

        /// <summary>
        /// Keeps the button image and text color in step with its enabled state, replacing whatever
        /// hover, pressed or normal image the mouse handlers below last set.
        /// </summary>
        private void loginButton_EnabledChanged(object sender, EventArgs e)
        {
            Button loginButton = (Button)sender;
            if (loginButton.Enabled)
            {
                loginButton.BackgroundImage = Resources.btn_a_n_property_word__status_normal;
                loginButton.ForeColor = Color.White;
            }
            else
            {
                loginButton.BackgroundImage = Resources.btn_a_d_property_word__status_disable;
                loginButton.ForeColor = Color.FromArgb(191, 191, 191);
            }
        }

        private void loginButton_Paint(object sender, PaintEventArgs e)
        {

        }

        private void loginButton_MouseEnter(object sender, EventArgs e)
        {
            loginButton.BackgroundImage = Resources.btn_a_h_property_word__status_hover;
        }

        private void loginButton_MouseLeave(object sender, EventArgs e)
        {
            loginButton.BackgroundImage = Resources.btn_a_n_property_word__status_normal;
        }

        private void loginButton_MouseDown(object sender, MouseEventArgs e)
        {
            loginButton.BackgroundImage = Resources.btn_a_p_property_word__status_pressed;
        }

        private void loginButton_MouseUp(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Suppressing every key press leaves the mouse as the way to change the language.
        /// </summary>
        private void languageList_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Logs each committed language choice through UserExperience.WriteToCSV, with the chosen
        /// text after "select_".
        /// </summary>
        private void languageList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("login", "language", "select_" + this.languageList.SelectedItem.ToString());
        }
    }
}

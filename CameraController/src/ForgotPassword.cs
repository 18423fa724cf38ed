/*
 * Lets a registered user get a temporary password by email. The constructor chooses the mail
 * sender, subject and body template from a branding string. A click, or Enter in the text box,
 * checks the address format, loads the user table with read.Open and finds the row whose column
 * "1" holds that address. It then makes a random eight-digit code, mails it with
 * C_export.send_mail, and only after an "OK" reply stores the code in column "2" and saves the
 * table. The button is enabled only while the box has text, and its background image follows its
 * enabled, hover and pressed states.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace CameraController
{
    public partial class ForgotPassword : Form
    {
        /// <summary>
        /// Holds the user table from the latest click so that the matched row and the save at the
        /// end work on the same DataTable.
        /// </summary>
        DataTable dt;
        string Email_content = "";
        string Email_Sender = "";
        string Email_title = "";

        public ForgotPassword(String Win_Version)
        {
            InitializeComponent();
            // The designer sets Enabled to false before it wires EnabledChanged, so the disabled
            // image and grey text are applied here by hand. The handler ignores its arguments, so
            // nulls are fine.
            this.sendEmail_EnabledChanged(null, null);


            // Only the exact string "Velvito" selects the first template; any other value,
            // including null, selects the second.
            if (Win_Version == "Velvito")
            {
                // The {0} placeholder is filled with the temporary password by string.Format when
                // the mail is sent; a literal brace added to this text would make that call throw.
                this.Email_content = "Dear User, \r\n\r\nThis letter is created by the Velvito Camera Controller for the sole purpose of password recovery.\r\n \r\nYou are receiving this email as a registered user and request has been made for RECOVERY and password RESET.\r\n\r\n------------------------------------------------------------\r\nSAFETY CHECK\r\n------------------------------------------------------------\r\n\r\nPlease delete this email if you have not requested it.  This email is for the sole use of the registered user email address (only).\r\n\r\n-----------------------------------------------------------\r\nRecovery Password Instructions.\r\n-----------------------------------------------------------\r\n\r\nPlease use the temporary password  \"{0}\"  to login and create a new password (temporary password will expire within 24 hours).\r\nOnce you establish a new password; you can then reuse this new password to log back into your account and make additional changes as needed.\r\nIf you would like to make additional changes, please go to the MANAGEMENT or SYSTEM tabs.\r\nSincerely, \r\nVelvito Electronics\r\nwww.brand-one.example\r\n";
                this.Email_Sender = "support@brand-one.example";
                this.Email_title = "[Velvito Camera Controller] Recovery Password Instructions";
            }
            else
            {
                Email_content = "Dear Client, this letter is created by Teltavex Camera Controller.\r\n\r\nDue to this email address is registered as a User email in Teltavex Camera Controller. Teltavex Camera Controller would send you this mail when User requests for proceed Password reset function.\r\n------------------------------------------------------------\r\nImportance.\r\n------------------------------------------------------------\r\nPlease delete this mail, if you don't deliver this request. \r\nThe context below is available only in User has confirmed to continue reset password.\r\n-----------------------------------------------------------\r\nRecovery Password Instruction.\r\n-----------------------------------------------------------\r\nPlease use the temporary password \"{0}\" to reset your old password within 24 hours.\r\nYou can log in your account with new password after submitting your new password on the Login Tab in software.\r\nPlease go to Management or System tab to revise your new password in software.\r\nSincerely, \r\nTeltavex Digital Optics Inc. \r\nwww.brand-two.example\r\n";
                this.Email_Sender = "support@brand-two.example";
                this.Email_title = "[Teltavex Camera Controller] Recovery Password Instruction.";
            }
        }

        private void EmailSend_Click(object sender, EventArgs e)
        {
            string email = emailAddress.Text;

            // Malformed addresses stop here, before the user file is opened.
            if (!FormatChecker.IsValidEmail(email))
            {
                MessageBox.Show("Email address appears to be invalid.", "Camera Controller"); return;
            }
            try
            {
                // A failure to load the user file is shown to the user and ends the click with
                // nothing changed.
                dt = read.Open("user/user", false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Camera Controller"); return;
            }
            // The filter matches on the column named "1", with quotes doubled for the filter
            // expression. If several rows share the address, only the first is used; if none
            // match, dr is null.
            DataRow dr = dt.Select("[1] = '" + email.Replace("'", "''") + "' ").FirstOrDefault();
            if (dr != null)
            {
                string genPassword = "";
                byte[] buffer = new byte[1];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    for (int i = 1; i <= 8; i++)
                    {
                        // Bytes 250–255 are drawn again so that 0–249 split evenly into 25 values
                        // per digit. For example, 137 gives 7, while 252 is discarded.
                        do { rng.GetBytes(buffer); } while (buffer[0] >= 250);
                        int digit = buffer[0] % 10;
                        // The result is kept as text, so leading zeros survive. For example, the
                        // digits 0,4,1,… give "041…".
                        genPassword += digit.ToString();
                    }
                }

                // These values are read before mailing and written back unchanged; the table is
                // changed only in column "2", which gets the code, and column "4", which is
                // cleared.
                string userName = dr["0"].ToString(); //user name
                string password = dr["3"].ToString(); //password;
                string group = dr["5"].ToString();//group


                // The table is saved only when the mailer returns exactly "OK", so a failed send
                // leaves the stored credentials as they were.
                string send_result = C_export.send_mail(Email_Sender, email, Email_title, string.Format(Email_content, genPassword));
                if (send_result == "OK")
                {
                    dr["0"] = userName; //user name
                    dr["1"] = email; //email address
                    dr["2"] = genPassword; //temp password
                    dr["3"] = password; //password;
                    dr["4"] = "";
                    dr["5"] = group; //group
                    read.Save(dt, "user/user", false);
                    MessageBox.Show("Password has been sent to your email address.", "Camera Controller");
                }
                else
                {
                    MessageBox.Show("Network connection error, please check network settings.", "Camera Controller");
                }

                // The form is hidden after both a successful and a failed send, but it stays open
                // when the address is not found.
                this.Hide();
            }
            else
            {
                MessageBox.Show("This Email Address Is Not Available.", "Camera Controller");
            }
        }

        private void Email_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter triggers the same path as the button only when the box is not empty, which
            // matches the rule that keeps the button disabled on empty text.
            if (e.KeyCode == Keys.Return)
                if (this.emailAddress.Text != "")
                    this.EmailSend_Click(sender, e);
        }

        private void EmailAddress_TextChanged(object sender, EventArgs e)
        {
            // Any character, even a space, enables the button; the format check happens only on
            // click.
            if (emailAddress.Text != "")
            {
                this.sendEmail.Enabled = true;
            }
            else
            {
                this.sendEmail.Enabled = false;
            }

        }

        private bool txtEmailHasText = false;
        private void textEmail_Enter(object sender, EventArgs e)
        {
        }

        private void textEmail_Leave(object sender, EventArgs e)
        {
        }

        private void ForgotPassword_Load(object sender, EventArgs e)
        {
        }

        private void sendEmail_EnabledChanged(object sender, EventArgs e)
        {

            // Enabled and disabled states get different images and text colours; this runs on
            // every Enabled change and once from the constructor.
            if (sendEmail.Enabled)
            {
                sendEmail.BackgroundImage = CameraController.Properties.Resources.btn_log_in_l_normal_2x;
                sendEmail.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                sendEmail.BackgroundImage = CameraController.Properties.Resources.btn_log_in_l_disable_2x;
                sendEmail.ForeColor = System.Drawing.Color.FromArgb(191, 191, 191);
            }
        }

        private void sendEmail_Paint(object sender, PaintEventArgs e)
        {

        }

        private void sendEmail_MouseEnter(object sender, EventArgs e)
        {
            // Hover, press and leave each swap only the background image, and leaving always
            // restores the normal image.
            sendEmail.BackgroundImage = CameraController.Properties.Resources.btn_log_in_l_hover_2x;
        }

        private void sendEmail_MouseLeave(object sender, EventArgs e)
        {
            sendEmail.BackgroundImage = CameraController.Properties.Resources.btn_log_in_l_normal_2x;

        }

        private void sendEmail_MouseDown(object sender, MouseEventArgs e)
        {
            sendEmail.BackgroundImage = CameraController.Properties.Resources.btn_log_in_l_pressed_2x;
        }

        private void sendEmail_MouseUp(object sender, MouseEventArgs e)
        {

        }

    }
}

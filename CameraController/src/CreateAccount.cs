/*
 * Runs a sign-up dialog with four text boxes that show gray placeholder text until they are used.
 * Enter and Leave handlers swap the placeholder out and back in. Each TextChanged handler sets a
 * per-box flag that is true only while the box holds real text, and it enables the register button
 * only when all four flags are true. A click, or Return in a box while all four are filled, checks
 * the inputs in a fixed order and shows the first failure in the red label. If every check passes,
 * it saves a one-row user table and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CameraController
{
    public partial class CreateAccount : Form
    {
        /// <summary>
        /// Copies of the four box texts, taken when Register is clicked; only registerButton_Click
        /// reads them.
        /// </summary>
        private string username;
        private string password;
        private string email;
        private string confirmPassword;

        LoginPage loginPage;
        /// <summary>
        /// Each flag is true while its box holds typed text rather than its placeholder or nothing.
        /// Enter reads it to decide whether to clear the box, and the flags gate the register
        /// button, the Return key and the show/hide toggles.
        /// </summary>
        private bool txtUsernameHasText = false;
        private bool txtEmailHasText = false;
        private bool txtPasswordHasText = false;
        private bool txtConfirmPasswordHasText = false;

        public CreateAccount(LoginPage login)
        {
            InitializeComponent();
            loginPage = login;
            // The designer sets Enabled to false before it subscribes EnabledChanged, so the
            // handler never ran for that change; calling it here gives the button its disabled
            // image and gray text from the start.
            registerButton_EnabledChanged(null, null);
        }
        private void registerButton_Click(object sender, EventArgs e)
        {
            // Nothing happens unless all four flags are set; InputText_KeyUp also calls this
            // handler, with null sender and arguments.
            if(txtUsernameHasText && txtPasswordHasText && txtEmailHasText && txtConfirmPasswordHasText)
            {
                username = TextUsername.Text;
                password = TextPassword.Text;
                email = TextEmail.Text;
                confirmPassword = TextConfirmPassword.Text;
                // The checks run in this order, and each failure replaces any earlier message. For
                // example, password "abc12" with confirmation "abc13" shows the mismatch text even
                // if the email is also bad, and nothing is saved. The messages state length
                // limits, but the checks themselves are FormatChecker's.
                if (!password.Equals(confirmPassword))
                {
                    passwordcheck.Text = "Your password is not matched. Please confirm again.";
                }
                else if (!FormatChecker.IsValidUsername(username))
                {
                    passwordcheck.Text = "The account should be at least 5, but no more than 30 characters.";
                }
                else if (!FormatChecker.IsValidPassword(password))
                {
                    passwordcheck.Text = "The password should be at least 5, but no more than 32 characters.";
                }
                else if (!FormatChecker.IsValidEmail(email))
                {
                    passwordcheck.Text = "Email address appears to be invalid.";
                }
                else
                {
                    // Builds a one-row table with the columns username, email, password, name,
                    // check and role; name repeats the user name, check is empty and role is fixed
                    // to "Admin".
                    DataTable dt = new DataTable();
                    dt.Columns.Add("username", typeof(string));
                    dt.Columns.Add("email", typeof(string));
                    dt.Columns.Add("password", typeof(string));
                    dt.Columns.Add("name", typeof(string));
                    dt.Columns.Add("check", typeof(string));
                    dt.Columns.Add("role", typeof(string));
                    DataRow newRow = dt.NewRow();
                    newRow["username"] = username;
                    newRow["email"] = email;
                    newRow["password"] = password;
                    newRow["name"] = username;
                    newRow["check"] = "";
                    newRow["role"] = "Admin";
                    dt.Rows.Add(newRow);
                    // The table goes to read.Save under "user/user" with false as the last
                    // argument, and the dialog closes right after that call.
                    read.Save(dt, "user/user", false);
                    this.Close();
                }
            }
            else
            {

            }
            
        }
        /// <summary>
        /// Clears the box only while it holds the placeholder, so re-entering a filled box keeps
        /// the typed text; the text turns black either way. Clearing raises TextChanged, which
        /// leaves the flag false.
        /// </summary>
        private void textUsername_Enter(object sender, EventArgs e)
        {
            if(!txtUsernameHasText)
                TextUsername.Text = "";
            TextUsername.ForeColor = Color.Black;
        }
        /// <summary>
        /// A box that is empty on leaving gets its gray placeholder back and its flag cleared.
        /// Setting the placeholder raises TextChanged, which keeps the flag false and disables the
        /// register button.
        /// </summary>
        private void textUsername_Leave(object sender, EventArgs e)
        {
            if (TextUsername.Text == "")
            {
                TextUsername.Text = " User Name";
                TextUsername.ForeColor = Color.Gray;
                txtUsernameHasText = false;
            }
            else
                txtUsernameHasText = true;
        }
        private void textEmail_Enter(object sender, EventArgs e)
        {
            if(!txtEmailHasText)
                TextEmail.Text = "";
            TextEmail.ForeColor = Color.Black;
            
        }
        private void textEmail_Leave(object sender, EventArgs e)
        {
            if (TextEmail.Text == "")
            {
                TextEmail.Text = " Email Address";
                TextEmail.ForeColor = Color.Gray;
                txtEmailHasText = false;
            }
            else
                txtEmailHasText = true;
        }
        /// <summary>
        /// Password boxes also switch masking: '*' is set when the placeholder is cleared, and the
        /// Leave handler sets '\0', so a restored placeholder reads as plain text.
        /// </summary>
        private void textPassword_Enter(object sender, EventArgs e)
        {
            if (!txtPasswordHasText)
            {
                TextPassword.Text = "";
                TextPassword.PasswordChar = '*';
            }
            TextPassword.ForeColor = Color.Black;
        }
        private void textPassword_Leave(object sender, EventArgs e)
        {
            if (TextPassword.Text == "")
            {
                TextPassword.Text = " Password";
                TextPassword.ForeColor = Color.Gray;
                TextPassword.PasswordChar = '\0';
                txtPasswordHasText = false;
            }
            else
                txtPasswordHasText = true;
        }
        private void textConfirmPassword_Enter(object sender, EventArgs e)
        {
            if (!txtConfirmPasswordHasText)
            {
                TextConfirmPassword.Text = "";
                TextConfirmPassword.PasswordChar = '*';
            }
            TextConfirmPassword.ForeColor = Color.Black;
        }
        private void textConfirmPassword_Leave(object sender, EventArgs e)
        {
            if (TextConfirmPassword.Text == "")
            {
                TextConfirmPassword.Text = " Confirm Password";
                TextConfirmPassword.ForeColor = Color.Gray;
                TextConfirmPassword.PasswordChar = '\0';
                txtConfirmPasswordHasText = false;
            }
            else
                txtConfirmPasswordHasText = true;
        }
        /// <summary>
        /// Toggles masking only while real text is present, so the placeholder is never masked. '*'
        /// becomes '\0' with the display icon, and the next click switches back; the confirm box
        /// has its own copy of this toggle.
        /// </summary>
        private void HidePassword_Click(object sender, EventArgs e)
        {
            
            if (txtPasswordHasText)
            {
                if (TextPassword.PasswordChar.Equals('*'))
                {
                    TextPassword.PasswordChar = '\0';
                    hidePassword.Image = Properties.Resources.icon_login_display_Property_1_true;
                }
                else
                {
                    TextPassword.PasswordChar = '*';
                    hidePassword.Image = Properties.Resources.icon_login_nodisplay_Property_1_false;
                }
            }
        }
        private void HideConfirmPassword_Click(object sender, EventArgs e)
        {
            if (txtConfirmPasswordHasText)
            {
                if (TextConfirmPassword.PasswordChar.Equals('*'))
                {
                    TextConfirmPassword.PasswordChar = '\0';
                    hideConfirmPassword.Image = Properties.Resources.icon_login_display_Property_1_true;
                }
                else
                {
                    TextConfirmPassword.PasswordChar = '*';
                    hideConfirmPassword.Image = Properties.Resources.icon_login_nodisplay_Property_1_false;
                }
            }
        }

        /// <summary>
        /// The placeholder, with its leading space, counts the same as an empty box, so typing
        /// exactly " User Name" leaves the flag false. Each TextChanged handler then re-tests all
        /// four boxes. As a result, the button turns on only when the last box gets text and turns
        /// off as soon as any box is emptied.
        /// </summary>
        private void TextUsername_TextChanged(object sender, EventArgs e)
        {
            if (!TextUsername.Text.Equals("") && !TextUsername.Text.Equals(" User Name"))
            {
                txtUsernameHasText = true;
            }
            else
            {
                txtUsernameHasText = false;
            }

            if (!TextUsername.Text.Equals("") && !TextEmail.Text.Equals("") && !TextPassword.Text.Equals("") && !TextConfirmPassword.Text.Equals("") && txtUsernameHasText && txtEmailHasText && txtPasswordHasText && txtConfirmPasswordHasText)
            {
                registerButton.Enabled = true;
            }
            else
            {
                registerButton.Enabled = false;
            }
        }

        private void TextEmail_TextChanged(object sender, EventArgs e)
        {
            if (!TextEmail.Text.Equals("") && !TextEmail.Text.Equals(" Email Address"))
            {
                txtEmailHasText = true;
            }
            else
            {
                txtEmailHasText = false;
            }

            if (!TextUsername.Text.Equals("") && !TextEmail.Text.Equals("") && !TextPassword.Text.Equals("") && !TextConfirmPassword.Text.Equals("") && txtUsernameHasText && txtEmailHasText && txtPasswordHasText && txtConfirmPasswordHasText)
            {
                registerButton.Enabled = true;
            }
            else
            {
                registerButton.Enabled = false;
            }
        }

        private void TextPassword_TextChanged(object sender, EventArgs e)
        {
            if (!TextPassword.Text.Equals("") && !TextPassword.Text.Equals(" Password"))
            {
                txtPasswordHasText = true;
            }
            else
            {
                txtPasswordHasText = false;
            }

            if (!TextUsername.Text.Equals("") && !TextEmail.Text.Equals("") && !TextPassword.Text.Equals("") && !TextConfirmPassword.Text.Equals("") && txtUsernameHasText && txtEmailHasText && txtPasswordHasText && txtConfirmPasswordHasText)
            {
                registerButton.Enabled = true;
            }
            else
            {
                registerButton.Enabled = false;
            }
        }

        private void TextConfirmPassword_TextChanged(object sender, EventArgs e)
        {
            if (!TextConfirmPassword.Text.Equals("") && !TextConfirmPassword.Text.Equals(" Confirm Password"))
            {
                txtConfirmPasswordHasText = true;
            }
            else
            {
                txtConfirmPasswordHasText = false;
            }

            if (!TextUsername.Text.Equals("") && !TextEmail.Text.Equals("") && !TextPassword.Text.Equals("") && !TextConfirmPassword.Text.Equals("") && txtUsernameHasText && txtEmailHasText && txtPasswordHasText && txtConfirmPasswordHasText)
            {
                registerButton.Enabled = true;
            }
            else
            {
                registerButton.Enabled = false;
            }
        }

        /// <summary>
        /// Return in any of the four boxes acts as a Register click, but only under the same
        /// all-filled condition that enables the button.
        /// </summary>
        private void InputText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return))
            {
                if (!TextUsername.Text.Equals("") && !TextEmail.Text.Equals("") && !TextPassword.Text.Equals("") && !TextConfirmPassword.Text.Equals("") && txtUsernameHasText && txtEmailHasText && txtPasswordHasText && txtConfirmPasswordHasText)
                {
                    registerButton_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Enabled gives the normal image with white text; disabled gives the disabled image with
        /// light gray text (191, 191, 191).
        /// </summary>
        private void registerButton_EnabledChanged(object sender, EventArgs e)
        {
            if(registerButton.Enabled == true)
            {
                registerButton.BackgroundImage = CameraController.Properties.Resources.btn_a_n_property_word__status_normal;
                registerButton.ForeColor = Color.White;

            }
            else
            {
                registerButton.BackgroundImage = CameraController.Properties.Resources.btn_a_d_property_word__status_disable;
                registerButton.ForeColor = Color.FromArgb(191,191,191);
            }
        }

        private void registerButton_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Entering shows the hover image, pressing shows the pressed image, and releasing returns
        /// to hover while the pointer is still over the button. Leaving restores the normal image.
        /// </summary>
        private void registerButton_MouseEnter(object sender, EventArgs e)
        {
            registerButton.BackgroundImage = CameraController.Properties.Resources.btn_a_h_property_word__status_hover;
        }

        private void registerButton_MouseLeave(object sender, EventArgs e)
        {
            registerButton.BackgroundImage = CameraController.Properties.Resources.btn_a_n_property_word__status_normal;
        }

        private void registerButton_MouseDown(object sender, MouseEventArgs e)
        {
            registerButton.BackgroundImage = CameraController.Properties.Resources.btn_a_p_property_word__status_pressed;
        }

        private void registerButton_MouseUp(object sender, MouseEventArgs e)
        {
            registerButton.BackgroundImage = CameraController.Properties.Resources.btn_a_h_property_word__status_hover;
        }
    }
}

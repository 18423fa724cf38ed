/*
 * Edits one stored camera. LoadDeviceData fills the inputs from the device-list row whose MAC
 * matches, and remembers that MAC for the later write. While the user types, TextChange enables
 * Save only when the inputs are filled in. Save checks the IP and port, then queries the camera.
 * It writes the name to the camera through Visca, reads the name back and replaces the database
 * row. After that it clears the inputs, reloads the Device form, raises Management's isUpdate flag
 * and hides. The form is hidden, not closed, so each edit must call LoadDeviceData before it is
 * shown.
 */
using System;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Drawing;
using Dapper;

namespace CameraController
{
    public partial class EditCamera : Form
    {
        Device deviceForm;
        Management managementForm;
        private string Selected_MAC = "";
        private string originDeviceName = "";
        private string txtCameraName;
        private string txtIPAddress;
        private string txtPort;
        private string txtUsername;
        private string txtPassword;
        /// <summary>
        /// True when the user-name box holds real text rather than the gray "User Name"
        /// placeholder. The Enter and Leave handlers use it to decide whether to clear or restore
        /// that placeholder.
        /// </summary>
        private bool txtInputHasText = false;

        public EditCamera(Device device, Management management)
        {
            InitializeComponent();

            deviceForm = device;
            managementForm = management;
        }

        /// <summary>
        /// Expects at least one matching row, since every field is read from Rows[0].
        /// </summary>
        public void LoadDeviceData(string MAC){

            // Quotes in the MAC are doubled so they stay inside the SQL literal. A null MAC
            // becomes an empty literal, giving where MAC = ''.
            var DT = SQLite.GetDataTable(SQLite.dbPath_deviceList, $"select deviceName,ip,deviceAccount,devicePassword,port from {SQLite.tableName_deviceList} where MAC = '{MAC?.Replace("'", "''")}'");
            textCameraName.Text = DT.Rows[0]["deviceName"].ToString();
            originDeviceName = DT.Rows[0]["deviceName"].ToString();
            textIPAddress.Text = DT.Rows[0]["ip"].ToString();
            textPort.Text = DT.Rows[0]["port"].ToString();
            textUserName.Text = DT.Rows[0]["deviceAccount"].ToString();
            // An empty account shows the gray placeholder instead. Because the placeholder text is
            // not empty, the gray colour is what later marks it as no account.
            if (textUserName.Text == "")
            {
                txtInputHasText = false;
                textUserName.ForeColor = Color.Gray;
                textUserName.Text = "User Name";
            }
            else
            {
                txtInputHasText = true ;
                textUserName.ForeColor = Color.Black;
            }
            // The password is assigned last, so its TextChange runs after the user-name colour is
            // settled and Save is enabled or disabled from the final state.
            textPassword.Text = DT.Rows[0]["devicePassword"].ToString();
            Selected_MAC = MAC;
        }


        private void buttonSave_Click(object sender, EventArgs e)
        {
            txtCameraName = textCameraName.Text;
            txtIPAddress = textIPAddress.Text;
            txtPort = textPort.Text;
            // A gray box is the placeholder, so an empty account is saved rather than the words
            // "User Name".
            if (textUserName.ForeColor == Color.Gray)
            {
                txtUsername = "";
            }
            else {
                txtUsername = textUserName.Text;
            }
            txtPassword = textPassword.Text; 

            //parameter check
            if (FormatChecker.IsValidIpAddress(txtIPAddress) && FormatChecker.IsValidPort(txtPort))
            {
                //detect camera 
                Uri uriResult = new Uri("http://" + txtIPAddress + ":8080/onvif/device_service");
                ResponseValue responseValue = new ResponseValue();
                responseValue = OnvifSearch.GetDeviceDetails(uriResult, txtIPAddress,txtUsername, txtPassword);
                //connect check
                var status = Power.GetStatus(txtIPAddress);

                // Only the exact string "ON" goes on to save. Any other result shows the message
                // and leaves the form open with its input.
                if (status != "ON")
                {
                    MessageBox.Show($"Network connection error, please check network settings.", "Camera Controller");
                }
                else
                {
                    //update camera name to camera
                    Visca.SetDeviceName(txtIPAddress, txtCameraName);
                    // Waits one second before reading the name back, and the UI thread is blocked
                    // for that time.
                    System.Threading.Thread.Sleep(1000);
                    var deviceName = Visca.GetDeviceName(txtIPAddress);
                    // If the camera returns no name, the name loaded from the database is stored,
                    // not the one typed in.
                    if (string.IsNullOrEmpty(deviceName))
                    {
                        deviceName = originDeviceName;
                    }
                    // For these two model strings the stored name is forced to "VC-A50P",
                    // overriding both the typed and the read-back name.
                    if (responseValue.model == "VC-A50P" || responseValue.model == "VC-A50P,V01")
                    {
                        deviceName = "VC-A50P";
                    }

                    // Use Dapper to insert data
                    string sql = $"REPLACE INTO " + SQLite.tableName_deviceList + "(deviceName,ip,deviceAccount,devicePassword,model,firmware,status,streamType,SourceStream,MAC,visible,port,HardwareName,ProjectName) VALUES (@deviceName,@ip,@deviceAccount,@devicePassword,@model,@firmware,@status,@streamType,@SourceStream,@MAC,@visible,@port,@HardwareName,@ProjectName) ";
                    // REPLACE inserts the row. If it clashes with an existing row on a unique
                    // constraint, SQLite deletes that row first, so only the listed columns
                    // survive. MAC comes from LoadDeviceData, and the row is always stored as
                    // visible with an RTSP stream.
                    var parameters = new
                    {
                        deviceName = deviceName,
                        ip = txtIPAddress,
                        deviceAccount = txtUsername,
                        devicePassword = txtPassword,
                        model = responseValue.model,
                        firmware = responseValue.firmware,
                        status = responseValue.status,
                        streamType = "RTSP",
                        SourceStream = RTSP.GetRTSP_Address(responseValue.model, txtIPAddress, txtUsername, txtPassword),
                        MAC = Selected_MAC,
                        visible = 1,
                        port = txtPort,
                        HardwareName = responseValue.HardwareName,
                        ProjectName = responseValue.ProjectName
                    };
                    using (var connection = new SQLiteConnection(SQLite.dbStr_deviceList))
                    {
                       
                        try
                        {
                            connection.Execute(sql, parameters);
                        }
                        catch (Exception ex)
                        {
                            // A failed write is shown, and the form stays open with its input.
                            Console.WriteLine("SQL ERROR:" + ex.Message);
                            MessageBox.Show("SQL ERROR:" + ex.Message, "Camera Controller");
                            return;
                        }  
                    }
                    //clean text input
                    textCameraName.Text = "";
                    // These resets run only after a successful write. Each one fires TextChange,
                    // which leaves Save disabled while the boxes are empty.
                    textIPAddress.Text = "";
                    textPort.Text = "";
                    textUserName.Text = "";
                    textPassword.Text = "";
                    textPassword.PasswordChar = '*';
                    hidePassword.Image = CameraController.Properties.Resources.icon_login_nodisplay_Property_1_false;
                    Selected_MAC = "";
                    //load device list
                    deviceForm.Device_Load(null, null);

                    managementForm.isUpdate = true;

                    // Hiding keeps this instance alive for the next edit.
                    this.Hide();
                }
            }
            else
            {
                MessageBox.Show("ip format uncorrect", "Camera Controller");
            }
        }

        /// <summary>
        /// Clears the same state as a successful save but writes nothing. Nothing is restored until
        /// LoadDeviceData is called again.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            //clean text input
            textCameraName.Text = "";
            textIPAddress.Text = "";
            textPort.Text = "";
            textUserName.Text = "";
            textPassword.Text = "";
            textPassword.PasswordChar = '*';
            hidePassword.Image = CameraController.Properties.Resources.icon_login_nodisplay_Property_1_false;
            Selected_MAC = "";
            this.Hide();
        }

        /// <summary>
        /// The placeholder is wiped only when no real text was entered, so typed text survives a
        /// refocus.
        /// </summary>
        private void textUserName_Enter(object sender, EventArgs e)
        {
            if (!txtInputHasText)
            {
                textUserName.ForeColor = Color.Black;
                textUserName.Text = "";
            }
        }

        /// <summary>
        /// Leaving the box empty brings back the gray placeholder, which keeps Save disabled.
        /// </summary>
        private void textUserName_Leave(object sender, EventArgs e)
        {
            if (textUserName.Text == "")
            {
                textUserName.ForeColor = Color.Gray;
                textUserName.Text = "User Name";
                txtInputHasText = false;
            }
            else
            {
                txtInputHasText = true;
            }
        }

        /// <summary>
        /// PasswordChar '\0' shows the password as plain text, and '*' masks it again. The icon is
        /// swapped to match each state.
        /// </summary>
        private void hidePassword_Click(object sender, EventArgs e)
        {

            if (textPassword.PasswordChar == '*')
            {
                textPassword.PasswordChar = '\0';
                hidePassword.Image = CameraController.Properties.Resources.icon_login_display_Property_1_true;
            }
            else
            {
                textPassword.PasswordChar = '*';
                hidePassword.Image = CameraController.Properties.Resources.icon_login_nodisplay_Property_1_false;
            }
        }

        private void OtherBtn_MouseEnter(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = CameraController.Properties.Resources.btn_b_h_property_gray__status_hover;
        }

        private void OtherBtn_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
        }

        private void OtherBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = CameraController.Properties.Resources.btn_b_p_property_gray__status_pressed;
        }

        private void OtherBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
        }

        /// <summary>
        /// The disabled look uses a separate image and a light gray text colour, and enabling the
        /// button restores the normal look.
        /// </summary>
        private void buttonSave_EnableChange(object sender, EventArgs e)
        {
            if (buttonSave.Enabled)
            {
                buttonSave.BackgroundImage = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
                buttonSave.ForeColor = Color.White;
            }
            else
            {
                buttonSave.BackgroundImage = CameraController.Properties.Resources.btn_b_d_property_gray__status_disable;
                buttonSave.ForeColor = Color.FromArgb(191, 191, 191);
            }
        }

        private void buttonSave_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// All four text boxes share this handler. The IP is a label, so it is not checked. A gray
        /// "User Name" counts as empty even though its text is not blank.
        /// </summary>
        private void TextChange(object sender, EventArgs e)
        {
            if (textCameraName.Text != "" && textPort.Text != "" && textUserName.Text != "" && textPassword.Text != "" && textUserName.ForeColor != Color.Gray)
            {
                buttonSave.Enabled = true;
            }
            else
            {
                buttonSave.Enabled = false;
            }
        }
    }
}

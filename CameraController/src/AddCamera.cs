/*
 * Collects a camera's IP address, port, user name and password, and on Save asks the device for
 * its details and name, builds its stream address and writes one row into the device list
 * database. The Save button stays disabled until TextChange sees all four inputs filled and the
 * user name no longer showing its gray placeholder, and buttonSave_EnableChange swaps the button's
 * look to match. After a successful write or a cancel, the form clears its inputs and hides rather
 * than closes. AddCamera_initial restores the placeholder and password masking for the next
 * showing.
 */
using System;
using System.Windows.Forms;
using Vlc.DotNet.Forms;
using System.Data.SQLite;
using Dapper;
using System.Drawing;

namespace CameraController
{
    public partial class AddCamera : Form
    {
        /// <summary>
        /// Owning forms: after a successful save, the device list is reloaded through deviceForm,
        /// and managementForm is flagged through isUpdate.
        /// </summary>
        Device deviceForm;
        Management managementForm;
        /// <summary>
        /// Snapshot of the inputs, taken and read only within buttonSave_Click.
        /// </summary>
        string txtCameraName, txtIPAddress, txtPort, txtUsername, txtPassword;
        #region form 呼叫 加入新的攝影機
        public AddCamera(Device device, Management management)
        {
            InitializeComponent();
            deviceForm = device;
            managementForm = management;
            // ForeColor is set to gray before the placeholder text, so the TextChanged event
            // raised by this assignment already sees the placeholder and leaves Save disabled.
            textUserName.ForeColor = Color.Gray;
            textUserName.Text = "User Name";
            // InitializeComponent sets Enabled to false before EnabledChanged is hooked, so the
            // handler is called once here to give the button its disabled image and color.
            buttonSave_EnableChange(null, null);
        }
        #endregion
        #region Save 存入資料庫的devicelist中
        private void buttonSave_Click(object sender, EventArgs e)
        {
            txtIPAddress = textIPAddress.Text;
            txtPort = textPort.Text;
            // A gray user name means the placeholder is still showing, so an empty account is
            // stored instead of the words User Name.
            if (textUserName.ForeColor == Color.Gray)
            {
                txtUsername = "";
            }
            else
            {
                txtUsername = textUserName.Text;
            }
            txtPassword = textPassword.Text;

            // The typed port is checked here and stored in the row, but the device request below
            // uses only the IP address.
            if (FormatChecker.IsValidIpAddress(txtIPAddress) && FormatChecker.IsValidPort(txtPort))
            {
                //計算API
                Uri url = new Uri("http://" + txtIPAddress + ":8080/onvif/device_service");
                ResponseValue GetAPIResponse = new ResponseValue();
                GetAPIResponse = OnvifSearch.GetDeviceDetails(url, txtIPAddress, txtUsername, txtPassword);
                //得到名稱
                txtCameraName = Visca.GetDeviceName(txtIPAddress);
                // A null or empty name from the device falls back to the generic name Camera.
                if(string.IsNullOrEmpty(txtCameraName))
                {
                    //取不到名稱 直接暫名為Camera
                    txtCameraName = "Camera";
                }
                // Both model strings reported by this camera type map to one display name, which
                // overrides whatever name the device returned.
                if((GetAPIResponse.model == "VC-A50P") || (GetAPIResponse.model == "VC-A50P,V01"))//A50是兩個名字
                {
                    txtCameraName = "VC-A50P";
                }
                // REPLACE INTO inserts a new row. If a unique constraint on the table is violated,
                // it deletes the clashing row and inserts this one; which columns are unique is
                // set by the table definition.
                string query = "REPLACE INTO " + SQLite.tableName_deviceList + "(deviceName,ip,deviceAccount,devicePassword,model,firmware,status,streamType,SourceStream,MAC,visible,port,HardwareName,ProjectName) " +
                            "VALUES (@deviceName,@ip,@deviceAccount,@devicePassword,@model,@firmware,@status,@streamType,@SourceStream,@MAC,@visible,@port,@HardwareName,@ProjectName) ";
                // Dapper binds each property of this anonymous object to the @ parameter of the
                // same name. The stream type is fixed to RTSP, visible is fixed to 1, and the port
                // is stored as the typed text.
                var parameters = new
                {
                    deviceName = txtCameraName,
                    ip = txtIPAddress,
                    deviceAccount = txtUsername,
                    devicePassword = txtPassword,
                    model = GetAPIResponse.model,
                    firmware = GetAPIResponse.firmware,
                    status = GetAPIResponse.status,
                    streamType = "RTSP",
                    SourceStream = RTSP.GetRTSP_Address(GetAPIResponse.model, txtIPAddress, txtUsername, txtPassword),
                    MAC = GetAPIResponse.mac,
                    visible = 1,
                    port = txtPort,
                    HardwareName =GetAPIResponse.HardwareName ,
                    ProjectName = GetAPIResponse.ProjectName,
                };

                // A failed write is shown, and the form stays open with its input.
                using (var connection = new SQLiteConnection(SQLite.dbStr_deviceList))
                {
                    try
                    {
                        connection.Execute(query, parameters);//新增删除更新操作
                    }
                    catch (Exception exp)
                    {
                        System.Console.WriteLine("SQL ERROR:" + exp.Message);
                        MessageBox.Show("SQL ERROR:" + exp.Message, "Camera Controller");
                        return;
                    }
                }
                // Clearing the boxes raises TextChange, which disables Save again for the next
                // entry.
                textIPAddress.Text = "";
                textPort.Text = "";
                textUserName.Text = "";
                textPassword.Text = "";
                // Reloads the device list so the new row appears, and marks the management form
                // for update, before the form hides.
                deviceForm.Device_Load(null, null);
                managementForm.isUpdate = true;
                // Hide keeps this instance for reuse instead of disposing it.
                this.Hide();
            }
            else
            {
                // Shown when either the IP address or the port fails its format check.
                MessageBox.Show("ip format uncorrect", "Camera Controller");
            }
        }
        #endregion
        #region Cancel
        /// <summary>
        /// Discards the inputs without writing anything and hides the form.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            textIPAddress.Text = "";
            textPort.Text = "";
            textUserName.Text = "";
            textPassword.Text = "";
            this.Hide();
        }
        #endregion
        #region 預設文字
        /// <summary>
        /// False while the user name box holds the placeholder. Leave sets it, so re-entering a box
        /// that holds real text does not wipe it.
        /// </summary>
        private bool txtInputHasText = false;
        private void textUserName_Enter(object sender, EventArgs e)
        {//文字為User Name&&從未按下以及輸入過任何文字
            if (!txtInputHasText)
            {
                textUserName.ForeColor = Color.Black;
                textUserName.Text = "";
            }
        }
        private void textUserName_Leave(object sender, EventArgs e)
        {//輸入空白時->預設狀態 User Name
            // A box left empty gets the gray placeholder back and counts as unused again.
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
        /// Puts the user name placeholder, the password masking and the eye icon back to how a
        /// newly built form shows them.
        /// </summary>
        public void AddCamera_initial()
        {
            txtInputHasText = false;
            textUserName.ForeColor = Color.Gray;
            textUserName.Text = "User Name";
            textPassword.PasswordChar = '*';
            hidePassword.Image = CameraController.Properties.Resources.icon_login_nodisplay_Property_1_false;
        }
        #endregion
        #region 顯示或隱藏密碼
        private void hidePassword_Click(object sender, EventArgs e)
        {
            // '\0' turns masking off, so the password shows as typed; the icon switches to match.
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
        #endregion
        #region MouseButton Image Change
        private void OtherBtn_MouseEnter(object sender, EventArgs e)
        {
            // Shared by both buttons, so the image is set on whichever button raised the event;
            // the cast assumes the sender is a Button.
            Button btn = (Button)sender;
            btn.BackgroundImage = CameraController.Properties.Resources.btn_b_h_property_gray__status_hover;
        }

        private void OtherBtn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
        }

        private void OtherBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = CameraController.Properties.Resources.btn_b_p_property_gray__status_pressed;
        }

        private void OtherBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
        }
        #endregion
        #region Save button enable change
        private void buttonSave_EnableChange(object sender, EventArgs e)
        {
            // A disabled button gets the disable image and light gray text (191, 191, 191); an
            // enabled one returns to the normal image and white text.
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
        #endregion
        #region Device初始化界面判斷
        private void TextChange(object sender, EventArgs e)
        {
            // Example: with all four boxes filled but the user name still gray with its
            // placeholder, Save stays disabled. Typing a real user name enables it.
            if (textIPAddress.Text != "" && textPort.Text != "" && textUserName.Text != "" && textPassword.Text != "" && textUserName.ForeColor != Color.Gray)
            {
                buttonSave.Enabled = true;
            }
            else
            {
                buttonSave.Enabled = false;
            }
        }
        #endregion
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}

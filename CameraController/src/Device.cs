/*
 * Shows cameras from the SQLite device-list table in a grid and acts on the ticked rows: delete,
 * edit, power, standby, reboot and factory reset. A search click marks every stored device
 * Off-Line, starts a twenty-second progress worker, and separately discovers ONVIF cameras on pool
 * threads; each camera found is upserted by MAC. Check_Count is kept in step by the click and
 * reload handlers and decides which buttons are enabled. isSearchingDevices lets a cancel stop
 * writes that are still pending. Every reload must set column 0 to false, because the command
 * handlers cast that cell to bool.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using OnvifDiscovery;
using OnvifDiscovery.Models;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Dapper;

namespace CameraController
{
    public partial class Device : Form
    {
        //判斷是否正在搜尋設備
        public bool isSearchingDevices = false;
        /// <summary>
        /// Takes the Management form that the add and edit screens are later embedded into. Order
        /// matters: buttons are disabled first while Check_Count is 0, then the grid is bound and
        /// renumbered, and only then are the checkbox cells set and the progress widgets hidden.
        /// </summary>
        public Device(Management frm)
        {
            InitializeComponent();
            // Check_Count starts at 0, so this disables delete, power, standby, reboot, reset and
            // edit before any row exists.
            CheckFunctionValid();
            AddSelectAll_DataGridView();
            //設備清單改SQLite上傳下載
            DataTable loadDevice = SQLite.GetDataTable(SQLite.dbPath_deviceList,
                    "select rowid as 'No.',deviceName as 'Camera Name', ip as 'IP Address', HardwareName as 'Hardware Name', " +
                    "MAC as 'MAC Address', status as 'Status',deviceAccount,devicePassword,port,model from " +
                    SQLite.tableName_deviceList + " where visible = 1");
            // DataGrid_Select is added in the designer before binding, so it stays at column index
            // 0 and the query's columns land at 1 to 10: No., Camera Name, IP Address, Hardware
            // Name, MAC Address, Status, deviceAccount, devicePassword, port, model. Handlers
            // throughout read cells by these indexes.
            dataGridView1.DataSource = loadDevice;
            //---- change Account & Password : 20210121
            dataGridView1.Columns["deviceAccount"].Visible = false;
            // Credentials, port and model stay in the bound table for the command handlers and the
            // browser link, but are not shown.
            dataGridView1.Columns["devicePassword"].Visible = false;
            dataGridView1.Columns["port"].Visible = false;
            dataGridView1.Columns["model"].Visible = false;
            // Replaces the rowid values in the No. column with display positions 1..n.
            Sort_No(dataGridView1);
            //---- 
            DataGridView_Initialize(dataGridView1);
            //------------------------------------------------------
            //select all 初始化
            for (int row = 0; row < dataGridView1.Rows.Count; row++)
            {
                // A freshly bound checkbox cell may hold no value, and the command handlers cast
                // it to bool. Each cell is therefore set to false before any click can reach those
                // handlers.
                var cell = (DataGridViewCheckBoxCell)dataGridView1.Rows[row].Cells[0];
                cell.Value = false; //select all 先初始化為false(沒select)
            }

            // ReportProgress and CancelAsync throw unless these flags are set, so both must be
            // true before the first RunWorkerAsync.
            backgroundWorker1.WorkerReportsProgress     = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            // 一開始進去search的進度條 & cancel & loading
            stopProgress.Visible = false;
            // The progress bar, percentage label, loading image and stop icon stay hidden until a
            // search starts.
            progressBar1.Visible = false;
            labelProgress.Visible = false;
            loading.Visible = false;

            managementForm = frm;
            //傳管理畫面至各個畫面裡方便管理畫面的函式呼叫
            addCamera = new AddCamera(this, managementForm);
            // Both child screens get this form and the Management form. The add and edit buttons
            // each build a new instance, so these first ones last only until then.
            editCamera = new EditCamera(this, managementForm);

        }
        /// <summary>
        /// Narrows the No. column to 50 pixels and makes No. and MAC Address unsortable from the
        /// header. The other bound columns keep automatic sorting, and their Sorted event renumbers
        /// No. It runs from the constructor on the columns bound there.
        /// </summary>
        private void DataGridView_Initialize(DataGridView control)
        {
            // Replaces the designer's 14.25-point header font with a 10-point one.
            control.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Bold);
            foreach (DataGridViewColumn control_tmp in control.Columns)
            {
                if (control_tmp.Name == "No.")
                {
                    control_tmp.Width = 50;
                }

                if (control_tmp.Name == "No." || control_tmp.Name == "MAC Address")
                {
                    control_tmp.SortMode = DataGridViewColumnSortMode.NotSortable;
                }         
            }
        }
        /// <summary>
        /// selectedMAC and selectedIP are set on every checkbox click from that row's MAC Address
        /// and IP Address. An uncheck also overwrites them, so they hold the last row clicked, not
        /// necessarily a ticked one.
        /// </summary>
        public string selectedMAC = "";
        public string selectedName = "";
        public string selectedIP = "";
        /// <summary>
        /// Number of ticked rows as tracked by the handlers. Single cell clicks raise or lower it
        /// by one, select-all sets it to the row count or 0, and every reload resets it to 0.
        /// CheckFunctionValid reads it.
        /// </summary>
        private int Check_Count = 0;
        /// <summary>
        /// Runs on a pool thread and only measures time: ten two-second sleeps that report 10, 20 …
        /// 100 percent. A full run therefore takes about twenty seconds, whatever discovery is
        /// doing. Cancellation is checked before each sleep, so a cancel takes effect up to two
        /// seconds after the click.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            for (int i = 1; i <= 10; i++)
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

                Thread.Sleep(2000); // 等待2秒
                worker.ReportProgress(i * 10);
            }
        }
        // 這裡的 e.ProgressPercentage 就是 backgroundWorker1.ReportProgress(i * 10) 那個值
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

            // Runs on the UI thread, so the bar and label can be set directly. Reported values
            // stay between 10 and 100, inside the bar's default 0 to 100 range.
            progressBar1.Value = e.ProgressPercentage;
            labelProgress.Text = e.ProgressPercentage.ToString() + "%";
        }
        // 更完device list 要做的事情
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs after the timer finishes, is cancelled or fails. The grid is then reloaded from
            // the database, which is how rows upserted by discovery appear; rows written after
            // this point show only on the next reload.
            if (e.Cancelled == true)
            {
                stopProgress.Visible = false;
                progressBar1.Visible = false;
                labelProgress.Visible = false;
                loading.Visible = false;
                isSearchingDevices = false;
            }
            else if (e.Error != null)
            {
                labelProgress.Text = ("Error: " + e.Error.Message);
            }
            else
            {
                labelProgress.Text = ("Done!");
            }
            // Clearing the flag on every path makes discovery tasks that have not yet reached
            // their insert skip the write.
            isSearchingDevices = false;

            DataTable loadDevice = SQLite.GetDataTable(SQLite.dbPath_deviceList,
                "select rowid as 'No.',deviceName as 'Camera Name', ip as 'IP Address', HardwareName as 'Hardware Name', " +
                "MAC as 'MAC Address', status as 'Status',deviceAccount,devicePassword,port,model from " + 
                SQLite.tableName_deviceList + " where visible = 1");
            dataGridView1.DataSource = loadDevice;

            // ---- change Account & Password : 20210121
            dataGridView1.Columns["deviceAccount"].Visible = false;
            dataGridView1.Columns["devicePassword"].Visible = false;
            dataGridView1.Columns["port"].Visible = false;
            dataGridView1.Columns["model"].Visible = false;
            // ---

            Sort_No(dataGridView1);
            // Sets the Management form's update flag, as the delete path also does.
            managementForm.isUpdate = true;
            loading.Visible = false;
            //select all 初始化
            for (int row = 0; row < dataGridView1.Rows.Count; row++)
            {
                var cell = (DataGridViewCheckBoxCell)dataGridView1.Rows[row].Cells[0];
                cell.Value = false; //select all 先初始化為false(沒select)
            }
            // The reload cleared every tick, so the count returns to 0 and the command buttons are
            // disabled again.
            Check_Count = 0;
            CheckFunctionValid();
        }
        /// <summary>
        /// Handles clicks on the stopProgress icon. WorkerSupportsCancellation is set true in the
        /// constructor, so this branch runs. CancelAsync only requests a stop; RunWorkerCompleted
        /// later reloads the grid and clears isSearchingDevices.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.WorkerSupportsCancellation == true)
            {
                backgroundWorker1.CancelAsync();    // 按下pictureBox1後檢查 & 終止 backgroundWorker1
                // 一開始進去search的進度條 & cancel & loading
                stopProgress.Visible = false;
                progressBar1.Visible = false;
                labelProgress.Visible = false;
                loading.Visible = false;
            }
        }
        // 掃描並把資料寫入sql
        private void searchButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_device", "search", "click");
            // The guard checks only the progress worker. A second click while it runs does
            // nothing.
            if (!backgroundWorker1.IsBusy)
            {
                labelProgress.Text = 0.ToString() + "%";
                progressBar1.Value = 0;

                stopProgress.Visible = true;
                progressBar1.Visible = true;
                labelProgress.Visible = true;
                loading.Visible = true;
                // Read by every discovery task just before its insert; RunWorkerCompleted clears
                // it.
                isSearchingDevices = true;
                using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_deviceList))
                {
                    // Every stored device is first marked Off-Line. The upsert below rewrites
                    // status only for cameras that answer, so devices not found keep Off-Line. A
                    // failure here goes to the console only, and the search still starts.
                    try
                    {
                        // 2021-01-20 : 在搜尋前 先將遠程裝置的status改為 Off-Line
                        DB.Execute("UPDATE deviceList SET status = 'Off-Line'");
                    }
                    catch (Exception except)
                    {
                        Console.WriteLine("SQL ERROR:" + except.Message);
                    }
                }
                // 搜尋cam
                backgroundWorker1.RunWorkerAsync();
                // Discovery runs from a new thread with an async lambda. The thread ends at the
                // first await and the rest continues on pool threads, so the UI thread never waits
                // for it.
                new System.Threading.Thread(async () =>
                {
                    // works collects one proxy task per camera so they can be awaited together.
                    // The table read next is taken once, before discovery, and is used only to
                    // find a camera's stored credentials by MAC.
                    var works = new List<Task>();

                    // 2021-02-01 : for "Record Setting - Delete" : 暫存搜尋到的裝置 相關欄位資訊
                    DataTable deviceList_DB = SQLite.GetDataTable(SQLite.dbPath_deviceList,
                        "select * from " + SQLite.tableName_deviceList);

                    // Upsert keyed on MAC, which needs MAC to carry a unique constraint for ON
                    // CONFLICT(MAC). On a conflict every field is refreshed except deviceAccount
                    // and devicePassword. Saved credentials are therefore kept while status, ip
                    // and the rest follow the latest scan.
                    string insertScript =
                        "INSERT INTO " + SQLite.tableName_deviceList +
                        "(MAC,deviceName,ip,model,firmware,deviceAccount,devicePassword,status,streamType,SourceStream,visible,port,HardwareName,ProjectName)" +
                        " VALUES (@MAC,@deviceName,@ip,@model,@firmware,@deviceAccount,@devicePassword,@status,@streamType,@SourceStream,@visible,@port,@HardwareName,@ProjectName)" +
                        " ON CONFLICT(MAC) DO UPDATE SET " +
                        "deviceName = @deviceName, " +
                        "ip = @ip, " +
                        "model = @model, " +
                        "firmware = @firmware, " +
                        "status = @status, " +
                        "streamType = @streamType, " +
                        "SourceStream = @SourceStream, " +
                        "visible = @visible, " +
                        "port = @port, " +
                        "HardwareName = @HardwareName, " +
                        "ProjectName = @ProjectName";
                    OnvifDiscovery.Discovery onvif_discovery = new OnvifDiscovery.Discovery();
                    // Everything below waits on this result. A stored device missing from it keeps
                    // the Off-Line status set before the search.
                    var DeviceList = await onvif_discovery.Discover(1);
                    Trace.WriteLine(string.Format("Onvif Discovery Count:{0}", DeviceList.Count()));
                    WriteLog.Write("Search Onvif Device Complete");
                    foreach (DiscoveryDevice item in DeviceList)
                    {
                        if (item == null) { continue; }

                        // One task per discovered camera. Each is started right away, so all of
                        // them run concurrently; the list holds each one's whole async work.
                        var SetDeviceTask = new Task<Task>(async () =>
                        {
                            // 2021-02-01 : fot get Model Name by SQL & DB
                            string username = "admin";
                            // These literals are used for a camera that is not stored yet. For a
                            // stored camera they are replaced by its saved account and password
                            // before details are read. The name lookup below runs before that
                            // replacement, so it always uses the literals.
                            string password = "9999";

                            string ip = item.Address;
                            // The first of the device service addresses the camera lists.
                            Uri uri = new Uri(item.XAdresses.First());
                            string DeviceName = "";
                            string Location = "";
                            //2021-03-22 : 優先使用內建API
                            string DeviceNameByVisca = Visca.GetDeviceName(ip);
                            if (!string.IsNullOrEmpty(DeviceNameByVisca))
                            {
                                DeviceName = DeviceNameByVisca;
                            }
                            else
                            {
                                (DeviceName, Location) = await OnvifSearch.GetDeviceNameAndLocation(uri, username, password);
                            }
                            var rp = new ResponseValue();

                            // Finds the camera in the snapshot by the MAC that GetMac.Mac returns
                            // for its IP. FirstOrDefault gives null when no stored row matches.
                            DataRow foundRow = deviceList_DB.Select("MAC = '" + GetMac.Mac(ip) + "'").FirstOrDefault();
                            // An unknown camera is read with the literal credentials and is
                            // dropped without any write unless its model is in
                            // CheckSupport.SupportModelList. A stored camera is updated whatever
                            // its model.
                            if (foundRow == null)
                            {
                                rp = OnvifSearch.GetDeviceDetails(uri, ip, username, password);
                                // 2021-02-01 for "keep Record Setting Focus Mode"
                                if (!CheckSupport.SupportModelList.Contains(rp.model)) return;
                            }
                            else
                            {
                                // Stored credentials are used both for reading details and for the
                                // upsert, which leaves them unchanged anyway.
                                username = foundRow["deviceAccount"].ToString();
                                password = foundRow["devicePassword"].ToString();

                                rp = OnvifSearch.GetDeviceDetails(uri, ip, username, password);
                            }

                            // 2021-02-01 : for "Record Setting - Delete" : 廠商要求當裝置為VC-A50P要抓Device Name為VC-A50P
                            if (rp.model == "VC-A50P" || rp.model == "VC-A50P,V01")
                            {
                                // Either of these two model strings forces this name, overriding
                                // what Visca or ONVIF returned.
                                DeviceName = "VC-A50P";
                            }

                            // Values for the upsert. streamType is always RTSP, port always "80",
                            // and visible 1 makes the row appear in the grid. SourceStream is
                            // built from model, IP and credentials.
                            var parameters = new
                            {
                                MAC = rp.mac,
                                deviceName = DeviceName,
                                ip = ip,
                                model = rp.model,
                                firmware = rp.firmware,
                                deviceAccount = username,
                                devicePassword = password,
                                status = rp.status,
                                streamType = "RTSP",
                                SourceStream = RTSP.GetRTSP_Address(rp.model, ip, username, password),
                                visible = 1,
                                port = "80",
                                HardwareName = rp.HardwareName,
                                ProjectName = rp.ProjectName
                            };

                            //設定是否在搜尋設備,if no stop searching devices
                            if (!isSearchingDevices)
                            {
                                // The flag is checked only after the slow network calls. A cancel
                                // during those calls therefore still prevents the write.
                                return;
                            }
                            else
                            {
                                using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_deviceList))
                                    try
                                    {
                                        // Tasks run concurrently, so this shared lock lets only
                                        // one write to the device-list database at a time. Each
                                        // task opens its own connection.
                                        lock (SQLite.dbLock_deviceList) { 
                                            DB.Execute(insertScript, parameters);
                                        }
                                    }
                                    catch (Exception except)
                                    {
                                        // A failed write only reaches the console; other cameras
                                        // are still written.
                                        Console.WriteLine("SQL ERROR:" + except.Message);
                                    }
                            }      
                        });

                        // Unwrap is taken before Start so works tracks the inner async body. The
                        // outer task alone would complete at the body's first await.
                        works.Add(SetDeviceTask.Unwrap());
                        SetDeviceTask.Start();
                    }

                    try
                    {
                        // Awaiting WhenAll rethrows only the first failure, which is logged.
                        // Writes already made by other tasks stand. A camera with an empty
                        // XAdresses list faults its task here as well.
                        await Task.WhenAll(works);
                    }
                    catch (Exception except)
                    {
                        WriteLog.Write("Search Device Error:" + except.Message);
                    }

                    // Back on the UI thread the header box is unticked. This raises CheckedChanged
                    // only if it was ticked, and that handler then clears every row.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        selectAll.Checked = false;
                    }));

                }).Start();
            }
        }

        /// <summary>
        /// The child form currently embedded in the Management form, kept so the next one can
        /// replace it.
        /// </summary>
        private Form activeForm = null;

        // 把畫面漂亮的貼入主畫面
        private void openChildFormInPanel(Form childForm)
        {
            try
            {
                // Removing the previous child first keeps one embedded child at a time in
                // managementForm.
                if (activeForm != null)
                    managementForm.Controls.Remove(activeForm);
                activeForm = childForm;
                // A form must stop being top-level before it can be added to another control's
                // Controls collection; otherwise Add throws.
                childForm.TopLevel = false;
                childForm.FormBorderStyle = FormBorderStyle.None;
                childForm.Dock = DockStyle.Fill;
                managementForm.Controls.Add(childForm);
                // The Management form's Tag holds the child now shown.
                managementForm.Tag = childForm;
                // BringToFront puts the docked child above the Management form's other controls.
                childForm.BringToFront();
                childForm.Show();
            }
            catch (Exception E)
            {
                // Any failure while embedding is shown to the user instead of propagating.
                MessageBox.Show(E.Message, "Camera Controller");
            }
        }
        //add button按下去的反應
        private void addButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_device", "add", "click");
            // A new instance on each click replaces the one built in the constructor.
            addCamera = new AddCamera(this, managementForm);
            openChildFormInPanel(addCamera);
        }
        // edit button按下去的反應
        private void editButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_device", "edit", "click");
            // Takes the first ticked row in grid order and reads column 5, MAC Address, into
            // ConnectingIp. The button is enabled only when exactly one row is ticked. With no
            // ticked row, an empty string is passed on.
            string ConnectingIp = "";
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCheckBoxCell checkingcell = row.Cells[0] as DataGridViewCheckBoxCell;
                if ((bool)checkingcell.Value == true)
                {
                    ConnectingIp = row.Cells[5].Value.ToString();
                    break;
                }

            }

            editCamera = new EditCamera(this, managementForm);
            // Data is loaded before the form is embedded and shown.
            editCamera.LoadDeviceData(ConnectingIp);
            openChildFormInPanel(editCamera);
        }
        //delete button按下的反應
        private void deleteButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_device", "delete", "click");
            // Deletes every ticked row's device by its MAC Address in column 5. The grid itself is
            // not changed inside the loop; it is reloaded afterwards.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCheckBoxCell checkingcell = row.Cells[0] as DataGridViewCheckBoxCell;
                if ((bool)checkingcell.Value == true)
                {
                    string MAC = row.Cells[5].Value.ToString();
                    deleteDevice(MAC);
                }

            }//after delete will reload device list and uncheck
            managementForm.isUpdate = true;
            // Device_Load rebinds and clears all ticks, setting Check_Count to 0.
            // HeaderCheckBoxClick then applies selectAll's current state, so if the header box was
            // ticked, every remaining row ends up ticked and counted.
            Device_Load(null, null);
            HeaderCheckBoxClick(selectAll);
            CheckFunctionValid();
        }
        // delete device dapper
        /// <summary>
        /// 依據所選取的MAC進行刪除DB的動作
        /// </summary>
        /// <param name="MAC">欲刪除之MAC</param>
        private void deleteDevice(string MAC)
        {
            // Removes one MAC from three tables in turn, each in its own database: the device
            // list, the belongs table and the user-view table. Each step has its own try, so a
            // failure shows a message and the later deletes still run.
            string deleDevice = "delete from " + SQLite.tableName_deviceList + " where MAC = @MAC";

            var record = new { MAC = MAC };
            using (SQLiteConnection deviceListDB = new SQLiteConnection(SQLite.dbStr_deviceList))
            {
                try
                {
                    deviceListDB.Execute(deleDevice, record);
                }
                catch (Exception)
                {
                    MessageBox.Show("delete device Error", "Camera Controller");
                }
            }

            string deleBelongsDevice = "delete from " + SQLite.tableName_Belongs + " where MAC = @MAC";

            var record_belongs = new { MAC = MAC };
            using (SQLiteConnection belongsDB = new SQLiteConnection(SQLite.dbStr_belongs))
            {
                try
                {
                    belongsDB.Execute(deleBelongsDevice, record_belongs);
                }
                catch (Exception)
                {
                    MessageBox.Show("delete device Error in BelongsList", "Camera Controller");
                }
            }

            //刪除
            string deleUsersView = "delete from " + SQLite.tableName_userView + " where MAC = @MAC";

            var record_userview = new { MAC = MAC };
            using (SQLiteConnection userViewDB = new SQLiteConnection(SQLite.dbStr_userView))
            {
                try
                {
                    userViewDB.Execute(deleUsersView, record_userview);
                }
                catch (Exception)
                {
                    MessageBox.Show("delete device Error in userViewList", "Camera Controller");
                }
            }
        }
        //導入device畫面
        public void Device_Load(object sender, EventArgs e)
        {
            // Shared reload used as the form's Load handler and after deletes. It repositions
            // selectAll, rebinds the visible devices, hides the four helper columns, renumbers
            // No., then clears ticks and refreshes button states.
            AddSelectAll_DataGridView();
            DataTable loadDevice = SQLite.GetDataTable(SQLite.dbPath_deviceList,
                    "select rowid as 'No.', deviceName as 'Camera Name', ip as 'IP Address', HardwareName as 'Hardware Name', " +
                    "MAC as 'MAC Address', status as 'Status',deviceAccount,devicePassword,port,model from " +
                    SQLite.tableName_deviceList + " where visible = 1");
            dataGridView1.DataSource = loadDevice;
            // ---- change Account & Password : 20210121
            dataGridView1.Columns["deviceAccount"].Visible = false;
            dataGridView1.Columns["devicePassword"].Visible = false;
            dataGridView1.Columns["port"].Visible = false;
            dataGridView1.Columns["model"].Visible = false;
            Sort_No(dataGridView1);
            //select all 初始化
            for (int row = 0; row < dataGridView1.Rows.Count; row++)
            {
                var cell = (DataGridViewCheckBoxCell)dataGridView1.Rows[row].Cells[0];
                cell.Value = false; //select all 先初始化為false(沒select)
            }
            Check_Count = 0;
            CheckFunctionValid();
            //------------------------------------------------------
        }
        //主頁select all的select改變
        private void selectAll_CheckedChanged(object sender, EventArgs e)
        {
            // The count is zeroed first; HeaderCheckBoxClick recounts it when ticking all rows.
            Check_Count = 0;
            HeaderCheckBoxClick((CheckBox)sender);
            CheckFunctionValid();
        }
        /// <summary>
        /// Set while selectAll is being moved, so a nested call returns at once.
        /// </summary>
        private bool refreshing = false;
        //將select all的框框置於第一欄標題中央
        private void AddSelectAll_DataGridView()
        {
            if (refreshing) return;
            // Centres the box over column 0's header. For a header rectangle at (0,0) sized 20 by
            // 41, the grid at (0,71) and the 15 by 14 box, integer division gives x = 0+0+10-7 = 3
            // and y = 71+0+20-7 = 84.
            refreshing = true;
            // Get the position of the header cell in co-ordinates local to the DataGridView
            Rectangle rect = dataGridView1.GetCellDisplayRectangle(0, -1, true);
            // Calculate the x-coordinate of the check box
            int checkBoxX = dataGridView1.Location.X + rect.X + rect.Width / 2 - selectAll.Size.Width / 2;
            // Calculate the y-coordinate of the check box
            int checkBoxY = dataGridView1.Location.Y + rect.Y + rect.Height / 2 - selectAll.Size.Height / 2;
            // Set the location of the check box
            selectAll.Location = new Point(checkBoxX, checkBoxY);
            // Cleared so the next call repositions the box.
            refreshing = false;
        }
        private void HeaderCheckBoxClick(CheckBox headerCheckbox)
        {
            // With no rows the header box is forced off. If it was on, this raises CheckedChanged
            // again, which returns here with no rows and changes nothing.
            if (dataGridView1.Rows.Count == 0)
            {
                headerCheckbox.Checked = false;
            }
            else
            {
                // Every row takes the header's state. The count becomes the row count when the box
                // is on and stays 0 when it is off; ticking on with 4 rows gives Check_Count 4.
                bool state = headerCheckbox.Checked;
                Check_Count = 0;
                foreach (DataGridViewRow item in dataGridView1.Rows)
                {
                    var cell = (DataGridViewCheckBoxCell)item.Cells[0];
                    cell.Value = state;
                    if (state == true)
                        Check_Count++;

                }
                // Makes the grid redisplay the current cell's new value.
                dataGridView1.RefreshEdit();
            }

        }
        //datagridview主畫面點下去的反應
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers, which have index -1, are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1) return;

            // The branch is chosen by CurrentCell's column rather than by e.ColumnIndex.
            int columnIndex = dataGridView1.CurrentCell.ColumnIndex;
            //select each cell
            if (columnIndex == 0)
            {
                // The grid is read-only, so the box does not toggle by itself; the value is
                // flipped here and the count moves by one. Example: with one row ticked, Edit is
                // on; ticking a second gives 2, which turns Edit off while delete and the commands
                // stay on.
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dataGridView1.Rows[e.RowIndex].Cells[0];
                cell.Value = !(bool)cell.Value;
                bool state = (bool)cell.Value;
                if (state == true)
                    Check_Count++;
                else
                    Check_Count--;
                CheckFunctionValid();
                selectedMAC = dataGridView1.Rows[e.RowIndex].Cells[5].Value.ToString();
                selectedIP = dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString();     // 2020-12-07 update
            }
            else if (columnIndex == 3)
            {
                // connect with IP web
                // 2021-01-21 : add port variable
                string ip = dataGridView1.Rows[e.RowIndex].Cells["IP Address"].Value.ToString();
                // The port comes from the hidden port column of the same row.
                string port = dataGridView1.Rows[e.RowIndex].Cells["port"].Value.ToString();
                try
                {
                    System.Diagnostics.Process.Start("http://" + ip + ":" + port);
                }
                catch (System.ComponentModel.Win32Exception noBrowser)
                {
                    // Only a Win32Exception with this ErrorCode shows the no-browser message and
                    // is logged. Other Win32Exception codes are caught with no message.
                    if (noBrowser.ErrorCode == -2147467259)
                    {
                        MessageBox.Show("此電腦未安裝瀏覽器，無法開啟網頁");
                        WriteLog.Write("Open Website Error:" + noBrowser.Message);
                    }
                    
                }
                catch (System.Exception other)
                {
                    MessageBox.Show("無法打開瀏覽器");
                    WriteLog.Write("Open Website Error:" + other.Message);
                }
            }

        }
        //當選到ip change style
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Underlines values in the IP Address column so they look like links; e.RowIndex >= 0
            // excludes the header.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                if (e.Value != null)
                {
                    // A new Font is built from the cell's current font each time the cell is
                    // formatted.
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Underline);
                }
            }
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void dataGridView1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        //for enable all function or not
        private void CheckFunctionValid()
        {
            // Any tick enables delete, power, standby, reboot and reset. Edit needs exactly one.
            // Each Enabled change fires that button's EnabledChanged handler, which swaps in the
            // normal or disabled images.
            if (Check_Count > 0)
            {
                deleteButton.Enabled = true;
                powerButton.Enabled = true;
                standbyButton.Enabled = true;
                RebootButton.Enabled = true;
                resetButton.Enabled = true;
            }
            else
            {
                deleteButton.Enabled = false;
                powerButton.Enabled = false;
                standbyButton.Enabled = false;
                RebootButton.Enabled = false;
                resetButton.Enabled = false;
            }
            if (Check_Count == 1)
            {
                editButton.Enabled = true;
            }
            else
            {
                editButton.Enabled = false;
            }
            // Logs the count on every call, including each reload.
            WriteLog.Write("Check Buttom Count:" + Check_Count.ToString());
        }

        private void standbyButton_Click(object sender, EventArgs e)
        {
            // For each ticked row with a non-empty IP, sends standby by IP alone. On "OK" it
            // writes Standby into the Status cell, column 6. This changes only the bound table,
            // not the database. Column 2 supplies the Camera Name.
            UserExperience.WriteToCSV("management_device", "standby", "click");
            string resultMessage = "";
            //執行命令
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCheckBoxCell checkingcell   = row.Cells[0] as DataGridViewCheckBoxCell;
                if ((bool) checkingcell.Value) {
                    string ip       = row.Cells[3].Value.ToString();
                    string deviceName = row.Cells[2].Value.ToString();
                    if (!string.IsNullOrEmpty(ip)) {
                        string status = Power.Set_Standby(ip);
                        if (status == "OK")
                        {
                            resultMessage += deviceName + " Standby Success\n";
                            row.Cells[6].Value = "Standby";
                        }
                        else if(status == "Error")
                        {
                            resultMessage += deviceName + " Standby Fail\n";
                        }
                    }
                }
            }
        }

        private async void RebootButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_device", "reboot", "click");
            // Commands are awaited one row at a time, so later cameras wait for earlier ones while
            // the UI stays responsive. Model comes from hidden column 10 and credentials from
            // columns 7 and 8.
            string Message = "";
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                //row : 畫面中的欄位，依次讀取各欄位資料
                DataGridViewCheckBoxCell checkingcell = row.Cells[0] as DataGridViewCheckBoxCell;
                // 如果欄位有勾選
                if ((bool)checkingcell.Value)
                {
                    string deviceName = row.Cells[2].Value.ToString();
                    string ip = row.Cells[3].Value.ToString();
                    string model = row.Cells[10].Value.ToString();
                    string deviceAccount = row.Cells[7].Value.ToString();
                    string devicePassword = row.Cells[8].Value.ToString();
                    if (!string.IsNullOrEmpty(ip))
                    {
                        //2020-12-14 password
                        string status = await Reboot.SetReboot(ip, model, deviceAccount, devicePassword);
                        // Only "OK" and "Error" add a line; any other status adds nothing. The
                        // message box at the end appears even when the text is empty.
                        if (status == "OK")
                        {
                            Message += deviceName + " reboot successful.\n";
                        }
                        else if(status == "Error")
                        {
                            Message += deviceName + " reboot fail.\n";
                        }
                    }
                }
            }
            MessageBox.Show(Message, "Camera Controller");
        }

        private void powerButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_device", "power", "click");
            // Same row walk as standby, but calls Power_On and writes ON into the Status cell on
            // success.
            string resultMessage = "";
            //執行命令
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCheckBoxCell checkingcell = row.Cells[0] as DataGridViewCheckBoxCell;
                if ((bool)checkingcell.Value)
                {
                    string ip = row.Cells[3].Value.ToString();
                    string deviceName = row.Cells[2].Value.ToString();
                    if (!string.IsNullOrEmpty(ip))
                    {
                        string status = Power.Power_On(ip);
                        if (status == "OK")
                        {
                            resultMessage += deviceName + " Power ON Success\n";
                            row.Cells[6].Value = "ON";
                        }
                        else if (status == "Error")
                        {
                            resultMessage += deviceName + " Power ON Fail\n";
                        }
                    }
                }
            }
        }
        private void editButton_Paint(object sender, PaintEventArgs e)
        {
        }
        //factory reset
        private async void resetButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_device", "reset", "click");
            // Factory reset follows the reboot pattern: sequential awaits, model from column 10,
            // credentials from columns 7 and 8, one summary box at the end.
            string message  = "";
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                //row : 畫面中的欄位，依次讀取各欄位資料
                DataGridViewCheckBoxCell checkingcell = row.Cells[0] as DataGridViewCheckBoxCell;
                // 如果欄位有勾選
                if ((bool)checkingcell.Value)
                {
                    string ip = row.Cells[3].Value.ToString();
                    string model = row.Cells[10].Value.ToString();
                    string deviceName = row.Cells[2].Value.ToString();
                    // 2021-01-21 : add deviceAccount & devicePassword parameter
                    string deviceAccount = row.Cells[7].Value.ToString();
                    string devicePassword = row.Cells[8].Value.ToString();
                    if (!string.IsNullOrEmpty(ip))
                    {
                        string status = await FactoryReset.Reset(ip, model, deviceAccount, devicePassword);
                        if (status == "OK")
                        {
                            message += deviceName + " factory reset successful.\n";
                        }
                        else if(status == "Error")
                        {
                            message += deviceName + " factory reset fail.\n";
                        }
                    }
                }
            }
            MessageBox.Show(message, "Camera Controller");
        }
        //新增鍵入文字提示功能
        private bool txtInputHasText = false;
        private void SearchDeviceText_Enter(object sender, EventArgs e)
        {
            // Clears only the grey placeholder; text the user left in the box is kept.
            if (!txtInputHasText)
            {
                SearchDeviceText.Text = "";
                SearchDeviceText.ForeColor = Color.Black;
            }
        }
        private void SearchDeviceText_Leave(object sender, EventArgs e)
        {
            // Blank or whitespace input puts the placeholder back in grey and marks the box as
            // empty.
            if (string.IsNullOrWhiteSpace(SearchDeviceText.Text))
            {
                SearchDeviceText.Text = "Keyword Search";
                SearchDeviceText.ForeColor = Color.Gray;
                txtInputHasText = false;
            }
            else
            {
                txtInputHasText = true;
            }
        }

        private void SearchDeviceButton_Click(object sender, EventArgs e)
        {
            // Gray text is the "Keyword Search" placeholder, which searches for nothing.
            string keyword = SearchDeviceText.ForeColor == Color.Gray ? "" : SearchDeviceText.Text;
            //---- 2021-05-24 add visible into SQL : display hardware name
            DataTable GetDevice;
            // The placeholder or blank input lists every visible device.
            if (string.IsNullOrWhiteSpace(keyword))
            {
                GetDevice = SQLite.GetDataTable(SQLite.dbPath_deviceList,
                    "select rowid as 'No.', deviceName as 'Camera Name', ip as 'IP Address', HardwareName as 'Hardware Name', " +
                    "MAC as 'MAC Address', status as 'Status', deviceAccount, devicePassword, port, model from " + SQLite.tableName_deviceList+" where visible = 1");
            }
            else
            {
                // Single quotes are doubled for the SQL literal, so O'Brien becomes O''Brien. The
                // keyword matches as a substring of name, IP or hardware name; 192.168 matches
                // every address containing it.
                string safeKeyword = keyword.Replace("'", "''");
                GetDevice = SQLite.GetDataTable(SQLite.dbPath_deviceList,
                    "select rowid as 'No.', deviceName as 'Camera Name', ip as 'IP Address', HardwareName as 'Hardware Name', " +
                    "MAC as 'MAC Address', status as 'Status', deviceAccount, devicePassword, port, model from " +
                    SQLite.tableName_deviceList + " where visible = 1 and (deviceName like '%" + safeKeyword + "%' or ip like '%" + safeKeyword + "%' or HardwareName like '%" + safeKeyword + "%')");
            }
            
            // Rebinding drops all ticks, so they and the count are reset below.
            dataGridView1.DataSource = GetDevice;
            dataGridView1.Columns["deviceAccount"].Visible = false;
            dataGridView1.Columns["devicePassword"].Visible = false;
            dataGridView1.Columns["port"].Visible = false;
            dataGridView1.Columns["model"].Visible = false;
            Sort_No(dataGridView1);
            //select all 初始化
            for (int row = 0; row < dataGridView1.Rows.Count; row++)
            {
                var cell = (DataGridViewCheckBoxCell)dataGridView1.Rows[row].Cells[0];
                cell.Value = false; //select all 先初始化為false(沒select)
            }
            Check_Count = 0;
            CheckFunctionValid();
            //------------------------------------------------------
        }
        /// <summary>
        /// Writes 1, 2, 3 … into column 1, No., in current display order, replacing the rowid
        /// values in the bound table. Three rows get 1, 2, 3 whatever their rowids.
        /// </summary>
        public void Sort_No(DataGridView dataGridView)
        {
            int index = 1;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                row.Cells[1].Value = index;
                index++;
            }
        }
        private void SearchDeviceText_KeyUp(object sender, KeyEventArgs e)
        {
            //判斷是否為『Enter』鍵
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same search as the button, with null sender and arguments.
                SearchDeviceButton_Click(null, null);
            }
        }
        /// <summary>
        /// 2021-05-24 : 修正過一段時間後，自動排序問題
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_Sorted(object sender, EventArgs e)
        {
            // After a header sort, the numbers follow the new order. All ticks and the header box
            // are cleared so Check_Count matches the grid.
            Sort_No(dataGridView1);

            //select all 初始化
            for (int row = 0; row < dataGridView1.Rows.Count; row++)
            {
                var cell = (DataGridViewCheckBoxCell)dataGridView1.Rows[row].Cells[0];
                cell.Value = false; //select all 先初始化為false(沒select)
            }
            Check_Count = 0;
            CheckFunctionValid();
            selectAll.Checked = false;
        }

        private void editButton_EnabledChanged(object sender, EventArgs e)
        {
            // Swaps between normal and disabled background and icon. Disabled text is greyed to
            // 191,191,191.
            if (editButton.Enabled == true)
            {
                editButton.BackgroundImage  = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
                editButton.Image            = CameraController.Properties.Resources.icon_device_edit_n;
                editButton.ForeColor        = Color.White;
            }
            else
            {
                editButton.BackgroundImage  = CameraController.Properties.Resources.btn_b_d_property_gray__status_disable;
                editButton.Image            = CameraController.Properties.Resources.icon_device_edit_d;
                editButton.ForeColor        = Color.FromArgb(191,191,191);
            }
        }

        private void deleteButton_EnabledChanged(object sender, EventArgs e)
        {
            // Same swap as Edit, with the delete icons.
            if (deleteButton.Enabled == true)
            {
                deleteButton.BackgroundImage    = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
                deleteButton.Image              = CameraController.Properties.Resources.icon_device_del_n;
                deleteButton.ForeColor          = Color.White;
            }
            else
            {
                deleteButton.BackgroundImage    = CameraController.Properties.Resources.btn_b_d_property_gray__status_disable;
                deleteButton.Image              = CameraController.Properties.Resources.icon_device_del_d;
                deleteButton.ForeColor          = Color.FromArgb(191,191,191);
            }
        }

        private void OtherBtn_EnabledChanged(object sender, EventArgs e)
        {
            // Shared by standby, reboot and reset. These have text and no icon, so only the
            // background and text colour change.
            Button HandleBtn = (Button) sender;
            if (HandleBtn.Enabled == true)
            {
                HandleBtn.BackgroundImage   = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
                HandleBtn.ForeColor         = Color.White;
            }
            else
            {
                HandleBtn.BackgroundImage   = CameraController.Properties.Resources.btn_b_d_property_gray__status_disable;
                HandleBtn.ForeColor         = Color.FromArgb(191,191,191);
            }
        }

        private void deleteButton_Paint(object sender, PaintEventArgs e)
        {
        }
        private void OtherBtn_Paint(object sender, PaintEventArgs e)
        {
        }

        private void powerButton_EnabledChanged(object sender, EventArgs e)
        {
            // Power has an icon and no text, so the icon is swapped along with the background.
            if (powerButton.Enabled == true)
            {
                powerButton.BackgroundImage = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
                powerButton.Image = CameraController.Properties.Resources.icon_device_power_n;
            }
            else
            {
                powerButton.BackgroundImage = CameraController.Properties.Resources.btn_b_d_property_gray__status_disable;
                powerButton.Image = CameraController.Properties.Resources.icon_device_power_d;
            }
        }
        private void searchButton_MouseEnter(object sender, EventArgs e)
        {
            // Search hover states are not gated on Enabled, unlike the other buttons.
            Button btn = (Button) sender;
            btn.BackgroundImage  = CameraController.Properties.Resources.btn_a_h_property_word__status_hover;
        }
        private void searchButton_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button) sender;
            btn.BackgroundImage  = CameraController.Properties.Resources.btn_a_n_property_word__status_normal;
        }
        private void searchButton_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button) sender;
            btn.BackgroundImage  = CameraController.Properties.Resources.btn_a_p_property_word__status_pressed;
        }
        private void searchButton_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button) sender;
            btn.BackgroundImage  = CameraController.Properties.Resources.btn_a_h_property_word__status_hover;
        }
        private void PictureAndWordBtn_MouseEnter(object sender, EventArgs e)
        {
            // Acts only while the button is enabled, so a disabled button keeps its disabled
            // images. Tag picks the hover icon; any other Tag leaves the icon unchanged but still
            // changes the background.
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                switch (btn.Tag.ToString())
                {
                    case "Add":
                        btn.Image = CameraController.Properties.Resources.icon_device_add_h;
                        break;
                    case "Edit":
                        btn.Image = CameraController.Properties.Resources.icon_device_edit_h;
                        break;
                    case "Delete":
                        btn.Image = CameraController.Properties.Resources.icon_device_del_h;
                        break;
                }
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_h_property_gray__status_hover;
            }
        }
        private void PictureAndWordBtn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                switch (btn.Tag.ToString())
                {
                    case "Add":
                        btn.Image = CameraController.Properties.Resources.icon_device_add_n;
                        break;
                    case "Edit":
                        btn.Image = CameraController.Properties.Resources.icon_device_edit_n;
                        break;
                    case "Delete":
                        btn.Image = CameraController.Properties.Resources.icon_device_del_n;
                        break;
                }
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            }
        }
        private void PictureAndWordBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button) sender;
            // Pressed background only; the icon keeps its hover image.
            if (btn.Enabled == true)
            {
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_p_property_gray__status_pressed;
            }
        }
        private void PictureAndWordBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_h_property_gray__status_hover;
            }
        }
        private void powerButton_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                // Power swaps both background and icon for each mouse state.
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_h_property_gray__status_hover;
                btn.Image = CameraController.Properties.Resources.icon_device_power_h;
            }
        }
        private void powerButton_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
                btn.Image = CameraController.Properties.Resources.icon_device_power_n;
            }
        }
        private void powerButton_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_p_property_gray__status_pressed;
                btn.Image = CameraController.Properties.Resources.icon_device_power_p;
            }
        }
        private void powerButton_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_h_property_gray__status_hover;
                btn.Image = CameraController.Properties.Resources.icon_device_power_h;
            }
        }
        private void OtherBtn_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_h_property_gray__status_hover;
            }
        }
        private void OtherBtn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_n_property_gray__status_normal;
            }
        }
        private void OtherBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_p_property_gray__status_pressed;
            }
        }
        private void OtherBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button) sender;
            if (btn.Enabled == true)
            {
                // Only the Standby button gets its hover background back on release. Reboot and
                // Reset keep the pressed background until the pointer leaves.
                if (btn.Tag.ToString() == "Standby")
                {
                    btn.BackgroundImage  = CameraController.Properties.Resources.btn_b_h_property_gray__status_hover;
                }
            }
        }
    }
}

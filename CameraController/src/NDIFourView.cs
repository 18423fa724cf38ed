using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CameraController
{
    public partial class NDIFourView : Form
    {
        /// <summary>
        /// Camera form that receives the selected device and redraws its status displays.
        /// </summary>
        private Camera CameraForm;
        wpfUserControls.FourView fv;
        /// <summary>
        /// Table, row count and page are static, so every instance shares them; the constructor and
        /// a reload with isreload set reset them.
        /// </summary>
        private static System.Data.DataTable current_dt;
        private static int dt_Count = 0;
        private static int currentPage = 1;
        public NDIFourView(System.Data.DataTable dt,Camera cm)
        {
            InitializeComponent();

            fv = (wpfUserControls.FourView)elementHost1.Child;
            fv.view1.MouseLeftButtonDown += View_Click;
            fv.view2.MouseLeftButtonDown += View_Click;
            fv.view3.MouseLeftButtonDown += View_Click;
            fv.view4.MouseLeftButtonDown += View_Click;
            CameraForm = cm;
            dt_Count = dt.Rows.Count;
            current_dt = dt;
            currentPage = 1;
            // Page one has no previous page, and a next page exists only with more than four rows.
            button1.Enabled = false;
            if (dt.Rows.Count <= 4)
                nextBtn.Enabled = false;
            reloadView(dt, false);
        }
        /// <summary>
        /// Slots 0 to 3 match view1 to view4; a slot's name and IP count only while its URI is set.
        /// </summary>
        private Uri[] NDI_Uri = new Uri[4];
        private string[] NDI_deviceName = new string[4];
        private string[] NDI_deviceIP = new string[4];

        private void elementHost1_ChildChanged(object sender, System.Windows.Forms.Integration.ChildChangedEventArgs e)
        {
            
        }
        private void View_Click(Object sender,System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Controls.MediaElement view = (System.Windows.Controls.MediaElement)sender;
            // The preview selection is cancelled on every click, even on an empty view with no
            // tag.
            CameraForm.SelectedPreviewCancel();
            if (view.Tag != null && !string.IsNullOrEmpty(view.Tag.ToString()))
            {
                // The tag is the "name&ip" string written by reloadView. The model passed below is
                // whatever the Camera form already holds.
                CameraForm.devicebox.Text = view.Tag.ToString().Split('&')[0];
                CameraForm.current_IP = view.Tag.ToString().Split('&')[1];
                CameraForm.AFMFStatus_Print(CameraForm.current_IP);
                CameraForm.AutoTrackStatus_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.TrackModeList_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.TrackSenseList_Print(CameraForm.current_IP, CameraForm.current_Model);
                CameraForm.FrameSenseList_Print(CameraForm.current_IP, CameraForm.current_Model);
            }

        }
        /// <summary>
        /// With isreload false the stored page is redrawn; with true the page, count, table and
        /// buttons are first reset to page one.
        /// </summary>
        public void reloadView(System.Data.DataTable dt,bool isreload)
        {
            if(isreload == true)
            {
                currentPage = 1;
                dt_Count = dt.Rows.Count;
                current_dt = dt;
                button1.Enabled = false;
                nextBtn.Enabled = dt.Rows.Count > 4;
            }
            // Page N starts at row 4 * (N - 1), so page 3 covers rows 8 to 11.
            int start_index = 4 * (currentPage - 1);
            // A short page leaves the views past its rows empty.
            Array.Clear(NDI_Uri, 0, NDI_Uri.Length);
            // Every view is stopped and untagged first, so views past a short page stay blank and
            // cannot be clicked as an old device.
            foreach (var view in new[] { fv.view1, fv.view2, fv.view3, fv.view4 })
            {
                view.Stop();
                view.Source = null;
                view.Tag = null;
            }
            if (dt.Rows.Count > 0)
            {
                // With four or more rows only the current page's slice is read; fewer rows all fit
                // on page one.
                if (dt.Rows.Count >= 4)
                {
                    string tmp = "";
                    string val = "";
                    int no = 0;
                    for (int i = start_index; i < start_index + 4 && i < dt.Rows.Count; i++)
                    {
                        val = dt.Rows[i]["SourceStream"].ToString();
                        // Each SourceStream must hold the source name in parentheses: "HOST (Cam
                        // 1)" gives "Cam 1".
                        tmp = val.Split('(')[1].Split(')')[0];
                        NDI_Uri[no] = NDI.GetNdiStream(dt.Rows[i]["deviceName"].ToString(), tmp);
                        NDI_deviceName[no] = dt.Rows[i]["deviceName"].ToString();
                        NDI_deviceIP[no] = dt.Rows[i]["ip"].ToString();
                        no++;
                    }
                }
                else
                {
                    int no = 0;
                    string tmp = "";
                    string val = "";
                    foreach (DataRow item in dt.Rows)
                    {
                        val = item["SourceStream"].ToString();
                        tmp = val.Split('(')[1].Split(')')[0];
                        NDI_Uri[no] = NDI.GetNdiStream(item["deviceName"].ToString(), tmp);
                        NDI_deviceName[no] = item["deviceName"].ToString();
                        NDI_deviceIP[no] = item["ip"].ToString();
                        no++;
                    }
                }

                // A null slot, from a short page or an invalid address, leaves its view empty.
                if (NDI_Uri[0] != null)
                {
                    fv.view1.Source = NDI_Uri[0];
                    fv.view1.Play();
                    fv.view1.Tag = NDI_deviceName[0] + "&" + NDI_deviceIP[0];
                }
                if (NDI_Uri[1] != null)
                {
                    fv.view2.Source = NDI_Uri[1];
                    fv.view2.Play();
                    fv.view2.Tag = NDI_deviceName[1] + "&" + NDI_deviceIP[1];
                }
                if (NDI_Uri[2] != null)
                {
                    fv.view3.Source = NDI_Uri[2];
                    fv.view3.Play();
                    fv.view3.Tag = NDI_deviceName[2] + "&" + NDI_deviceIP[2];
                }
                if (NDI_Uri[3] != null)
                {
                    fv.view4.Source = NDI_Uri[3];
                    fv.view4.Play();
                    fv.view4.Tag = NDI_deviceName[3] + "&" + NDI_deviceIP[3];
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            nextBtn.Enabled = true;
            currentPage--;
            if (currentPage == 1)
            {
                button1.Enabled = false;
            }
            reloadView(current_dt, false);
        }

        private void nextBtn_Click(object sender, EventArgs e)
        {
            // The page count rounds up: 9 rows give 9 / 4 = 2 with remainder 1, so 3 pages.
            int maxPage = dt_Count / 4;

            if (dt_Count % 4 != 0)
            {
                maxPage++;
            }
            currentPage++;
            if (currentPage == maxPage)
                nextBtn.Enabled = false;

            if (currentPage != 1)
                button1.Enabled = true;

            reloadView(current_dt, false);
        }

        public void SearchForDevice(deviceItem selectedItem)
        {
            // Single quotes are doubled so that names or IPs containing them stay valid in the
            // filter expression. At least one row must match, because dr[0] is read next.
            DataRow[] dr = current_dt.Select("deviceName = '" + selectedItem.ToString().Replace("'", "''") + "' AND ip = '" + (selectedItem.IP ?? "").Replace("'", "''") + "'");
            // 判斷是在第幾頁
            int index = current_dt.Rows.IndexOf(dr[0]);
            // Rows 0 to 3 are page 1, so row index 5 gives 5 / 4 + 1 = 2.
            int result = index / 4 + 1;
            currentPage = result;
            reloadView(current_dt, false);
            // The Camera form is updated from the selected item itself, including its model, not
            // from a view tag.
            CameraForm.current_IP = selectedItem.IP;
            CameraForm.AFMFStatus_Print(selectedItem.IP);
            CameraForm.AutoTrackStatus_Print(selectedItem.IP, selectedItem.model);
            CameraForm.TrackModeList_Print(selectedItem.IP, selectedItem.model);
            CameraForm.TrackSenseList_Print(selectedItem.IP, selectedItem.model);
            CameraForm.FrameSenseList_Print(selectedItem.IP, selectedItem.model);
        }
    }
}

/*
 * Handles the preset grid, the pan-tilt-zoom-focus controls and the look of buttons, drop-downs
 * and hints on the camera form. A click on one of nine preset tiles becomes a preset address from
 * the tile's Tag and the current page. That address is checked, then recalled, stored or cleared
 * on a network camera through PTZF or on a USB camera through usbView, depending on the group.
 * Preset_Mode holds which of these a click does, and set and reset always switch it back to
 * recall. Thumbnails live as jpg files named by address in a per-device folder that Preset_load
 * reads back. SelectedPreset, current_IP, current_Mac and usbView are shared state that
 * SelectedPreviewCancel clears when no device is selected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Runtime.ConstrainedExecution;
using System.Runtime;
using Vlc.DotNet.Forms;



namespace CameraController
{
    public partial class Camera : Form
    {
        #region Preset 相機點位
        /// <summary>
        /// Runs one preset action for the clicked tile. It is also called from content_Click with a
        /// null EventArgs, which is harmless because e is never read. It does nothing to the camera
        /// unless the address check returns "valid"; "invalid" only drops back to recall mode, and
        /// any other result leaves both mode and selection unchanged.
        /// </summary>
        private async void Preset_Click(object sender, EventArgs e)
        {
            PictureBox Preset_Buffer = (PictureBox)sender;
            int SelectedPreset_Number = Convert.ToInt32(Preset_Buffer.Tag);
            int Preset_CurrentPage = Int32.Parse(PresetPage.Text);
            // Each page holds nine consecutive addresses: page 2, tile 4 gives 9 * (2 - 1) + 4 =
            // 13, and page 1, tile 1 gives 1. A Tag or page text that is not a number makes the
            // conversion throw before anything is sent.
            int Preset_Address = 9 * (Preset_CurrentPage - 1) + SelectedPreset_Number;

            //判斷現在的Preset是哪種類型 是VISCA OverIP還是USB
            if ((groupbox.SelectedItem as groupItem).GroupName != "USB Device")
            {
                //Preset沒有越界才可以做 Recall ，Set ，Reset
                string Check = PTZF.Preset_AddressCheck(current_Model, Preset_Address);

                //Preset號碼沒有越界
                if (Check == "valid")
                {
                    // Removes the border from the previously selected tile before marking this
                    // one, so at most one tile has DrawBorder_Event attached. Clicking the same
                    // tile again detaches and then re-adds the handler, so it stays attached once.
                    SelectedPreset_Cancel();
                    SelectedPreset = Preset_Buffer;
                    // 加上Paint事件以繪製邊框
                    SelectedPreset.Paint += new PaintEventHandler(DrawBorder_Event);
                    // Invalidate forces a repaint so the new border appears at once instead of at
                    // the next natural paint.
                    SelectedPreset.Invalidate();

                    //Preset 模式，代表是處於哪一種模式 正常的Recall或是 Set或是Reset
                    if (Preset_Mode == "recall")
                    {
                        //User Experience 紀錄
                        UserExperience.WriteToCSV("camera", "preset", "click");

                        //Camera Preset
                        PTZF.Preset_Recall(current_IP, Preset_Address);

                        //預設Recall後3秒 查看 AFMF狀態 也查看 Auto Tracking狀態
                        deviceItem recalled = devicebox.SelectedItem as deviceItem;
                        // The task is not awaited, so the click handler returns right after the
                        // recall is sent. The five status reads then run in the order written.
                        Task.Run(async () =>
                        {
                            // Status is only re-read after a fixed three-second wait so the camera
                            // has time to reach the recalled position. The reads run on a
                            // thread-pool thread for the device taken from the list at the recall.
                            await Task.Delay(3000);
                            AFMFStatus_Print(recalled.IP);
                            AutoTrackStatus_Print(recalled.IP, recalled.model);
                            TrackModeList_Print(recalled.IP, recalled.model);
                            TrackSenseList_Print(recalled.IP, recalled.model);
                            FrameSenseList_Print(recalled.IP, recalled.model);

                        });
                    }
                    else if (Preset_Mode == "set")
                    {
                        //User Experience 記錄
                        UserExperience.WriteToCSV("camera", "preset_set", "click");

                        //紀錄Preset存檔路徑
                        string PresetImg = System.IO.Path.Combine(Application.StartupPath, "PresetImg", current_Mac, $"{Preset_Address}.jpg");

                        // 釋放已加載到記憶體中的圖像
                        Preset_Buffer.BackgroundImage = null;

                        // 強制進行垃圾回收
                        GC.Collect();
                        // An image loaded from the jpg can keep the file open, and File.Delete
                        // would then fail. Clearing the tile, collecting and waiting for
                        // finalizers first gives unreferenced images the chance to let go. After
                        // that the snapshot (64 x 36, named by address under the Mac folder) can
                        // be written to the same path before the camera stores the position.
                        GC.WaitForPendingFinalizers();

                        // 刪除該圖片
                        if (File.Exists(PresetImg))
                            File.Delete(PresetImg);

                        // 截當前的圖片
                        SelectedVLC.TakeSnapshot(new FileInfo(PresetImg), 64, 36);

                        //Camera Preset Set
                        PTZF.Preset_Set(current_IP, Preset_Address);

                        //Preset Reload
                        Preset_load(current_Mac);

                        //Preset Mode轉回成 recall
                        PresetMode_ChangeMode("recall");


                    }
                    else if (Preset_Mode == "reset")
                    {
                        //User Experience 記錄
                        UserExperience.WriteToCSV("camera", "preset_reset", "click");

                        //紀錄Preset存檔路徑
                        string PresetImg = System.IO.Path.Combine(Application.StartupPath, "PresetImg", current_Mac, $"{Preset_Address}.jpg");

                        // 釋放已加載到記憶體中的圖像
                        SelectedPreset.BackgroundImage = null;

                        // 強制進行垃圾回收
                        GC.Collect();
                        // Uses the same release-then-delete sequence as set, but takes no new
                        // snapshot. After Preset_load there is no jpg left for this address.
                        GC.WaitForPendingFinalizers();

                        // 刪除該圖片
                        File.Delete(PresetImg);

                        //Camera Preset Reset
                        PTZF.Preset_Reset(current_IP, Preset_Address);

                        //Preset Reload
                        Preset_load(current_Mac);

                        // Returning to recall means the next tile click moves the camera instead
                        // of changing another preset.
                        PresetMode_ChangeMode("recall");
                    }
                }
                else if (Check == "invalid")
                {
                    //Preset號碼越界 回到recall模式
                    PresetMode_ChangeMode("recall");
                }
            }
            else
            {
                // USB cameras are checked by the selected device's friendlyName rather than by
                // current_Model. The "valid"/"invalid" result is handled the same way as in the
                // network branch.
                string Check = UsbControl.Preset_AddressCheck(Preset_Address, (devicebox.SelectedItem as UsbDevice).friendlyName);

                //Preset號碼沒有越界
                if (Check == "valid")
                {
                    // Same single-selection handling as the network branch: clear the old border,
                    // then attach and repaint the new one.
                    SelectedPreset_Cancel();
                    SelectedPreset = Preset_Buffer;
                    // 加上Paint事件以繪製邊框
                    SelectedPreset.Paint += new PaintEventHandler(DrawBorder_Event);
                    SelectedPreset.Invalidate();

                    //Preset 模式，代表是處於哪一種模式 正常的Recall或是 Set或是Reset
                    if (Preset_Mode == "recall")
                    {
                        //User Experience 紀錄
                        UserExperience.WriteToCSV("camera", "preset", "click");

                        //Camera Preset
                        usbView.Preset_Recall((devicebox.SelectedItem as UsbDevice).devicePath, Preset_Address);

                        //預設Recall後3秒 查看 AFMF狀態 也查看 Auto Tracking狀態
                        USBView recallView = usbView;
                        // The view and the device are copied into locals before the delayed task,
                        // so the status reads after three seconds target the camera that was
                        // recalled. Without the copy, a selection change or usbView being set to
                        // null would affect them.
                        UsbDevice recalled = devicebox.SelectedItem as UsbDevice;
                        Task.Run(async () =>
                        {
                            await Task.Delay(3000);
                            recallView.AFMF_GetStatus(recalled);
                            recallView.AutoTracking_GetStatus(recalled);
                            recallView.TrackingMode_GetStatus(recalled);
                            recallView.TrackingSensitivity_GetStatus(recalled);
                            recallView.FramingSensitivity_GetStatus(recalled);
                        });
                    }
                    else if (Preset_Mode == "set")
                    {
                        //User Experience 記錄
                        UserExperience.WriteToCSV("camera", "preset_set", "click");

                        //紀錄Preset存檔路徑
                        string PresetImg = System.IO.Path.Combine(Application.StartupPath, "PresetImg", (devicebox.SelectedItem as UsbDevice).friendlyName, $"{Preset_Address}.jpg");

                        // Unlike the network branch, the image is cleared and a collection forced
                        // only when a jpg already exists. Setting an empty slot goes straight to
                        // the snapshot.
                        if (File.Exists(PresetImg))
                        {
                            // 釋放已加載到記憶體中的圖像
                            SelectedPreset.BackgroundImage = null;

                            // 強制進行垃圾回收
                            GC.Collect();
                            GC.WaitForPendingFinalizers();

                            // 刪除該圖片
                            File.Delete(PresetImg);

                        }

                        // 截當前的圖片
                        SelectedVLC.TakeSnapshot(new FileInfo(PresetImg), 64, 36);

                        // The camera command is addressed by devicePath, while the thumbnail
                        // folder is keyed by friendlyName. Both are read from the current
                        // devicebox selection.
                        usbView.Preset_Set((devicebox.SelectedItem as UsbDevice).devicePath, Preset_Address);
 
                        // Reloads the tiles from the friendlyName folder so the new thumbnail
                        // appears.
                        Preset_load((devicebox.SelectedItem as UsbDevice).friendlyName);

                        PresetMode_ChangeMode("recall");
                    }
                    else if (Preset_Mode == "reset")
                    {
                        //User Experience 記錄
                        UserExperience.WriteToCSV("camera", "preset_reset", "click");

                        //紀錄Preset存檔路徑
                        string PresetImg = System.IO.Path.Combine(Application.StartupPath, "PresetImg", (devicebox.SelectedItem as UsbDevice).friendlyName, $"{Preset_Address}.jpg");

                        // 釋放已加載到記憶體中的圖像
                        SelectedPreset.BackgroundImage = null;

                        // 強制進行垃圾回收
                        GC.Collect();
                        // Releases the image and collects before deleting, as in the set branch.
                        // Here the delete runs even if no jpg was ever saved for the address.
                        GC.WaitForPendingFinalizers();

                        // 刪除該圖片
                        File.Delete(PresetImg);

                        //Camera Preset Reset
                        usbView.Preset_Reset((devicebox.SelectedItem as UsbDevice).devicePath, Preset_Address);

                        //Preset Reload
                        Preset_load((devicebox.SelectedItem as UsbDevice).friendlyName);

                        PresetMode_ChangeMode("recall");
                    }
                }
                else if (Check == "invalid")
                {
                    //Preset號碼越界 回到recall模式
                    PresetMode_ChangeMode("recall");
                }
            }
        }
        /// <summary>
        /// Removes the selection border from the current tile and forgets it. When nothing is
        /// selected it does nothing, so calling it repeatedly is harmless.
        /// </summary>
        private void SelectedPreset_Cancel()
        {
            if (SelectedPreset != null)
            {
                // A freshly created delegate still removes the one added in Preset_Click, because
                // delegates compare equal by target and method.
                SelectedPreset.Paint -= new PaintEventHandler(DrawBorder_Event);
                SelectedPreset.Invalidate();
                // Clearing the field makes later calls no-ops until a tile is selected again.
                SelectedPreset = null;
            }
        }
        /// <summary>
        /// Paint handler attached only to the selected tile. It draws a solid blue border around
        /// the tile's client area, on top of whatever the tile already painted.
        /// </summary>
        private void DrawBorder_Event(object sender, PaintEventArgs e)
        {
            PictureBox c = (PictureBox)sender;
            Rectangle childBounds = c.ClientRectangle;
            ControlPaint.DrawBorder(e.Graphics, childBounds, Color.Blue, ButtonBorderStyle.Solid);
        }
        #endregion

        #region Preset 功能按鈕
        /// <summary>
        /// Only switches the mode. The actual reset happens on the next valid tile click in
        /// Preset_Click.
        /// </summary>
        private void preset_resetBtn_Click(object sender, EventArgs e)
        {
            PresetMode_ChangeMode("reset");
        }
        #endregion

        #region Preset 頁面選擇
        /// <summary>
        /// Switching pages changes the address every tile stands for. So the old thumbnails and the
        /// selection are dropped before the new page's images are loaded.
        /// </summary>
        private void PresetPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            //User Experience 記錄
            UserExperience.WriteToCSV("camera", "preset_page", "select");

            //先把所有Preset的圖片清除掉
            for (int i = 1; i <= 9; i++)
            {
                // Recursive search by name; the code assumes preset1 to preset9 all exist, since
                // it indexes the first match.
                Control[] ctrl = Controls.Find("preset" + i.ToString(), true);
                ((PictureBox)ctrl[0]).BackgroundImage = null;
            }

            // The selected tile now maps to a different address, so its border would be
            // misleading.
            SelectedPreset_Cancel();

            // Network cameras keep thumbnails under their Mac address, USB cameras under their
            // friendlyName.
            if ((groupbox.SelectedItem as groupItem).GroupName != "USB Device")
            {
                Preset_load(current_Mac);
            }
            else
            {
                Preset_load((devicebox.SelectedItem as UsbDevice).friendlyName);
            }
        }

        #endregion

        #region PTZF open與close
        /// <summary>
        /// Enables the movement, zoom and speed controls. The Near and Far focus buttons are not
        /// touched here.
        /// </summary>
        public void Open_PTZFBtn()
        {
            UpLeftBtn.Enabled = true;
            UpBtn.Enabled = true;
            UpRightBtn.Enabled = true;
            LeftBtn.Enabled = true;
            homeBtn.Enabled = true;
            RightBtn.Enabled = true;
            DownLeftBtn.Enabled = true;
            DownBtn.Enabled = true;
            DownRightBtn.Enabled = true;
            ZoomTeleBtn.Enabled = true;
            ZoomWideBtn.Enabled = true;
            PTSReduceBtn.Enabled = true;
            PTSAddBtn.Enabled = true;
            ZSReduceBtn.Enabled = true;
            ZSAddBtn.Enabled = true;
            PTSBar.Enabled = true;
            ZSBar.Enabled = true;
        }
        /// <summary>
        /// Disables the same controls as Open_PTZFBtn plus NearBtn and FarBtn. Each change raises
        /// EnabledChanged, so PTZFBtn_EnabledChanged can swap in the disabled icons.
        /// </summary>
        public void Close_PTZFBtn()
        {
            UpLeftBtn.Enabled = false;
            UpBtn.Enabled = false;
            UpRightBtn.Enabled = false;
            LeftBtn.Enabled = false;
            homeBtn.Enabled = false;
            RightBtn.Enabled = false;
            DownLeftBtn.Enabled = false;
            DownBtn.Enabled = false;
            DownRightBtn.Enabled = false;
            NearBtn.Enabled = false;
            FarBtn.Enabled = false;
            ZoomTeleBtn.Enabled = false;
            ZoomWideBtn.Enabled = false;
            PTSReduceBtn.Enabled = false;
            PTSAddBtn.Enabled = false;
            ZSReduceBtn.Enabled = false;
            ZSAddBtn.Enabled = false;
            PTSBar.Enabled = false;
            ZSBar.Enabled = false;
        }
        #endregion

        #region 取消選擇裝置 執行操作

        //取消裝置選擇項目
        public async void SelectedPreviewCancel()
        {
            // Returns the form to its no-device state. It stops status polling, blanks the current
            // camera identifiers and statuses, and empties and disables the tracking lists. It
            // also greys out the preset and PTZ controls, stops the preview logo and releases the
            // USB view.
            GetDeviceStatusTimer.Enabled = false;
            current_IP = "";
            current_Model = "";
            current_Mac = "";
            AFMF_Status = "";
            AutoTrackSwitch_Status = "";
            AutoTrackBtn.Enabled = false;
            AFMFBtn.Enabled = false;
            // Index -1 with the text "Device" is the empty state that devicebox_MouseEnter also
            // checks for.
            devicebox.SelectedIndex = -1;
            devicebox.Text = "Device";
            TrackModeList.Enabled = false;
            TrackModeList.Text = "";
            TrackModeList.Items.Clear();
            TrackSenseList.Enabled = false;
            TrackSenseList.Text = "";
            AutoFramingSwitch_Status = "";
            FrameSenseList.Text = "";
            FrameSenseList.Enabled = false;
            // Recall mode is set before the set and reset buttons are disabled, so reselecting a
            // device starts in recall.
            PresetMode_ChangeMode("recall");
            Preset_setBtn.Enabled = false;
            preset_resetBtn.Enabled = false;
            CorrectionBtn.Enabled = false;
            Close_PTZFBtn();

            //關閉原先9宮格 點位照片
            for (int i = 1; i <= 9; i++)
            {
                Control[] ctrl = Controls.Find("preset" + i.ToString(), true);
                Control[] ctrl_content = Controls.Find("content" + i.ToString(), true);
                ((PictureBox)ctrl[0]).BackgroundImage = null;
                // Disabled tiles also block the caption labels, because content_Click forwards
                // only to enabled tiles.
                ctrl[0].Enabled = false;

                int Preset_CurrentPage = Int32.Parse(PresetPage.Text);
                // Tiles above address 255 are hidden together with their captions. On page 29,
                // tile 3 is 9 * 28 + 3 = 255 and stays visible, while tile 4 is 256 and is hidden.
                int PresetNumber = 9 * (Preset_CurrentPage - 1) + i;
                if (PresetNumber <= 255)
                {
                    ctrl_content[0].Visible = true;
                    ((PictureBox)ctrl[0]).Visible = true;
                }
                else
                {
                    ctrl_content[0].Visible = false;
                    ((PictureBox)ctrl[0]).Visible = false;
                }
            }

            if (SelectedVLC != null)
            {
                // Only turns off the logo overlay on that player.
                SelectedVLC_Cancel(SelectedVLC);

                SelectedVLC = null;
            }


            if (SelectedPreset != null)
            {
                SelectedPreset_Cancel();
            }

            // Disabling the page list raises PresetPage_EnabledChanged, which disables its
            // drop-down button too.
            PresetPage.Enabled = false;

            if (usbView != null)
            {
                // The USB view is told to drop its device before the reference is cleared. A
                // collection is then requested so the released objects can be reclaimed.
                usbView.CancelSelectedDevice_USB();
                usbView = null;
                GC.Collect();
                // This is the only await, so everything above runs at once. Because the method is
                // async void, callers continue without waiting for the 500 ms.
                await Task.Delay(500);

            }


        }

        //關閉所選擇視窗之VLC
        private void SelectedVLC_Cancel(VlcControl SelectedVLC)
        {
            // Disabling the logo is the only change made to the player; its video is left as it
            // is.
            SelectedVLC.Video.Logo.Enabled = false;
        }
        #endregion

        private void label20_Click(object sender, EventArgs e)
        {

        }

        


        #region 登出
        /// <summary>
        /// Logs the click and then asks the main page to close.
        /// </summary>
        private void Logout_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("main", "logout", "click");
            MainPageForm.CloseMainPage();
        }
        #endregion

        #region 相機初始化
        /// <summary>
        /// Replaces an existing USB view with a fresh one placed in the panel. When usbView is
        /// null, nothing is created.
        /// </summary>
        public void UsbView_Dispose()
        {
            if (usbView != null)
            {
                usbView.CancelSelectedDevice_USB();
                usbView = null;
                GC.Collect();
                // The new view gets this form as its owner and is then shown through
                // openChildFormInPanel.
                usbView = new USBView(this);
                openChildFormInPanel(usbView);
            }

        }
        #endregion

        /// <summary>
        /// Keeps the set/reset buttons' artwork and text colour in step with Enabled: normal image
        /// with white text, or disabled image with light grey text (191, 191, 191).
        /// </summary>
        private void SetResetBtn_EnabledChanged(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            if (b.Enabled)
            {
                b.BackgroundImage = Properties.Resources.btn_b_n_property_gray__status_normal;
                b.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                b.BackgroundImage = Properties.Resources.btn_b_d_property_gray__status_disable;
                b.ForeColor = Color.FromArgb(191, 191, 191);
            }
        }

        private void SetResetBtn_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The hover image is skipped for the button whose Tag names the current mode, so that
        /// button keeps the look it already has.
        /// </summary>
        private void SetResetBtn_MouseEnter(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            // The Tag is lowercased before comparing, so a Tag of "Set" matches the mode "set".
            if (b.Tag.ToString().ToLower() == Preset_Mode)
            {

            }
            else
                b.BackgroundImage = Properties.Resources.btn_b_h_property_gray__status_hover;
            return;
        }

        /// <summary>
        /// Returns the normal image on leave, except for the button of the active mode.
        /// </summary>
        private void SetResetBtn_MouseLeave(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            if (b.Tag.ToString().ToLower() == Preset_Mode)
            {

            }
            else
                b.BackgroundImage = Properties.Resources.btn_b_n_property_gray__status_normal;
        }

        /// <summary>
        /// Shows the pressed image on mouse down, except for the button of the active mode.
        /// </summary>
        private void SetResetBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button b = (Button)sender;

            if (b.Tag.ToString().ToLower() == Preset_Mode)
            {

            }
            else
                b.BackgroundImage = Properties.Resources.btn_b_p_property_gray__status_pressed;
        }

        /// <summary>
        /// Goes back to the hover image on release, since the pointer is still over the button.
        /// </summary>
        private void SetResetBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Button b = (Button)sender;

            if (b.Tag.ToString().ToLower() == Preset_Mode)
            {

            }
            else
                b.BackgroundImage = Properties.Resources.btn_b_h_property_gray__status_hover;
        }

        /// <summary>
        /// Picks the normal or disabled icon for each direction, focus and zoom button from its
        /// Tag. A Tag not listed leaves the image unchanged.
        /// </summary>
        private void PTZFBtn_EnabledChanged(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            if (b.Enabled)
            {
                switch (b.Tag.ToString())
                {
                    case "UpLeft":
                        b.BackgroundImage = Properties.Resources.arrow_key_upleft_n_property_upleft__status_normal;
                        break;
                    case "Up":
                        b.BackgroundImage = Properties.Resources.arrow_key_up_n_property_up__status_normal;
                        break;
                    case "UpRight":
                        b.BackgroundImage = Properties.Resources.arrow_key_upright_n_property_upright__status_normal;
                        break;
                    case "Left":
                        b.BackgroundImage = Properties.Resources.arrow_key_left_n_property_left__status_normal;
                        break;
                    case "Home":
                        b.BackgroundImage = Properties.Resources.arrow_key_home_n_property_home__status_normal;
                        break;
                    case "Right":
                        b.BackgroundImage = Properties.Resources.arrow_key_right_n_property_right__status_normal;
                        break;
                    case "DownLeft":
                        b.BackgroundImage = Properties.Resources.arrow_key_downleft_n_property_downleft__status_normal;
                        break;
                    case "Down":
                        b.BackgroundImage = Properties.Resources.arrow_key_down_n_property_down__status_normal;
                        break;
                    case "DownRight":
                        b.BackgroundImage = Properties.Resources.arrow_key_downright_n_property_downright__status_normal;
                        break;
                    case "Near":
                        b.BackgroundImage = Properties.Resources.btn_camera_focus_add_n_property_in__status_normal;
                        break;
                    case "Far":
                        b.BackgroundImage = Properties.Resources.btn_camera_focus_less_n_property_out__status_normal;
                        break;
                    case "Tele":
                        b.BackgroundImage = Properties.Resources.btn_camera_zoom_in_n_property_in__status_normal;
                        break;
                    case "Wide":
                        b.BackgroundImage = Properties.Resources.btn_camera_zoom_out_n_property_out__status_normal;
                        break;
                }
            }
            else
            {
                switch (b.Tag.ToString())
                {
                    case "UpLeft":
                        b.BackgroundImage = Properties.Resources.arrow_key_upleft_d_property_upleft__status_disable;
                        break;
                    case "Up":
                        b.BackgroundImage = Properties.Resources.arrow_key_up_d_property_up__status_disable;
                        break;
                    case "UpRight":
                        b.BackgroundImage = Properties.Resources.arrow_key_upright_d_property_upright__status_disable;
                        break;
                    case "Left":
                        b.BackgroundImage = Properties.Resources.arrow_key_left_p_property_left__status_disable;
                        break;
                    case "Home":
                        b.BackgroundImage = Properties.Resources.arrow_key_home_p_property_home__status_disable;
                        break;
                    case "Right":
                        b.BackgroundImage = Properties.Resources.arrow_key_right_d_property_right__status_disable;
                        break;
                    case "DownLeft":
                        b.BackgroundImage = Properties.Resources.arrow_key_downleft_d_property_downleft__status_disable;
                        break;
                    case "Down":
                        b.BackgroundImage = Properties.Resources.arrow_key_down_d_property_down__status_disable;
                        break;
                    case "DownRight":
                        b.BackgroundImage = Properties.Resources.arrow_key_downright_d_property_downright__status_disable;
                        break;
                    case "Near":
                        b.BackgroundImage = Properties.Resources.btn_camera_focus_add_d_property_in__status_disable;
                        break;
                    case "Far":
                        b.BackgroundImage = Properties.Resources.btn_camera_focus_less_d_property_out__status_disable;
                        break;
                    case "Tele":
                        b.BackgroundImage = Properties.Resources.btn_camera_zoom_in_d_property_in__status_disable;
                        break;
                    case "Wide":
                        b.BackgroundImage = Properties.Resources.btn_camera_zoom_out_d_property_out__status_disable;
                        break;
                }
            }
        }
        #region Information
        /// <summary>
        /// The information icon shows the hover image while the pointer is over it.
        /// </summary>
        private void information_MouseEnter(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = Properties.Resources.information_Property_1_hover;
        }

        private void information_MouseLeave(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = Properties.Resources.icon_page_information;
        }

        private void information_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = Properties.Resources.information_Property_1_pressed;
        }

        /// <summary>
        /// Release goes back to the plain icon rather than to the hover image.
        /// </summary>
        private void information_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = Properties.Resources.icon_page_information;
        }
        #endregion

        #region Logout
        /// <summary>
        /// The logout icon uses the same hover, pressed and normal swaps as the information icon.
        /// </summary>
        private void Logout_MouseEnter(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = Properties.Resources.logout_Property_1_hover;
        }

        private void Logout_MouseLeave(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = Properties.Resources.icon_page_export;
        }

        private void Logout_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = Properties.Resources.logout_Property_1_pressed;
        }

        private void Logout_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = Properties.Resources.icon_page_export;
        }
        #endregion

        #region Combobox Button
        /// <summary>
        /// The small buttons beside the combo boxes only open their lists; the selection is still
        /// made in the combo box.
        /// </summary>
        private void DisplayStyleButton_Click(object sender, EventArgs e)
        {
            displayStyle.DroppedDown = true;
        }

        private void GroupBoxButton_Click(object sender, EventArgs e)
        {
            groupbox.DroppedDown = true;
        }

        private void deviceBoxButton_Click(object sender, EventArgs e)
        {
            devicebox.DroppedDown = true;
        }

        private void PresetPageButton_Click(object sender, EventArgs e)
        {
            PresetPage.DroppedDown = true;
        }

        /// <summary>
        /// Mirrors the page list's Enabled onto its drop-down button. The same pattern follows for
        /// the tracking mode, tracking sensitivity and framing sensitivity lists.
        /// </summary>
        private void PresetPage_EnabledChanged(object sender, EventArgs e)
        {
            if (PresetPage.Enabled)
            {
                PresetPageButton.Enabled = true;
            }
            else
            {
                PresetPageButton.Enabled = false;
            }
        }
        #endregion

        private void TrackModeList_EnabledChanged(object sender, EventArgs e)
        {
            if (TrackModeList.Enabled)
            {
                ModeBtn.Enabled = true;
            }
            else
            {
                ModeBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Clearing SelectionLength after opening the list removes the highlight from the combo
        /// text.
        /// </summary>
        private void ModeBtn_Click(object sender, EventArgs e)
        {
            TrackModeList.DroppedDown = true;
            TrackModeList.SelectionLength = 0;

        }

        private void TrackSenseList_EnabledChanged(object sender, EventArgs e)
        {
            if (TrackSenseList.Enabled)
            {
                TrackSenseBtn.Enabled = true;
            }
            else
            {
                TrackSenseBtn.Enabled = false;
            }
        }

        private void TrackSenseBtn_Click(object sender, EventArgs e)
        {
            TrackSenseList.DroppedDown = true;
        }

        private void FrameSenseList_EnabledChanged(object sender, EventArgs e)
        {
            if (FrameSenseList.Enabled)
            {
                FrameSenseBtn.Enabled = true;
            }
            else
            {
                FrameSenseBtn.Enabled = false;
            }
        }

        private void FrameSenseBtn_Click(object sender, EventArgs e)
        {
            FrameSenseList.DroppedDown = true;
        }

        #region 下拉選單按鈕的樣式
        /// <summary>
        /// Styles the drop-down PictureBoxes. Their hover, pressed and release images below are
        /// applied whether or not the box is enabled.
        /// </summary>
        private void DropDownBtn_EnableChange(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;

            if (p.Enabled)
            {
                p.BackgroundImage = Properties.Resources.btn_combo_s_n_status_Default__size_24;
            }
            else
            {
                p.BackgroundImage = Properties.Resources.btn_combo_s_d_status_status6__size_24;
            }
        }

        private void DropDownBtn_MouseEnter(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.BackgroundImage = Properties.Resources.btn_combo_s_h_status_status5__size_24;
        }

        private void DropDownBtn_MouseLeave(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.BackgroundImage = Properties.Resources.btn_combo_s_n_status_Default__size_24;
        }

        private void DropDownBtn_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.BackgroundImage = Properties.Resources.btn_combo_s_p_status_status6__size_24;
        }

        private void DropDownBtn_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.BackgroundImage = Properties.Resources.btn_combo_s_h_status_status5__size_24;
        }
        #endregion

        private void Camera_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets a tile's caption label act like the tile itself. The label's name is mapped to the
        /// tile, which is looked up among panel1's direct children only.
        /// </summary>
        private void content_Click(object sender, EventArgs e)
        {
            Label l = (Label)sender;
            // For example, the label content5 maps to the tile preset5.
            String content_name = "preset" + l.Name.Replace("content", "");
            PictureBox pb = (PictureBox)panel1.Controls.Find(content_name, false)[0];

            // Disabled tiles are ignored, matching SelectedPreviewCancel, which disables them when
            // no device is selected.
            if (pb.Enabled)
            {
                Preset_Click(pb, null);
            }

        }

        /// <summary>
        /// Mirrors displayStyle's Enabled onto its button. That change in turn triggers
        /// DisplayStyleButton_EnabledChanged.
        /// </summary>
        private void displayStyle_EnabledChanged(object sender, EventArgs e)
        {
            if (displayStyle.Enabled)
            {
                DisplayStyleButton.Enabled = true;
            }
            else
            {
                DisplayStyleButton.Enabled = false;
            }
        }

        /// <summary>
        /// Besides the button image, this greys the combo text while disabled and restores black
        /// when enabled.
        /// </summary>
        private void DisplayStyleButton_EnabledChanged(object sender, EventArgs e)
        {
            if (DisplayStyleButton.Enabled)
            {
                DisplayStyleButton.BackgroundImage = Properties.Resources.btn_combo_s_n_status_Default__size_24;
                displayStyle.ForeColor = Color.Black;
            }
            else
            {
                DisplayStyleButton.BackgroundImage = Properties.Resources.btn_combo_s_d_status_status6__size_24;
                displayStyle.ForeColor = Color.Gray;
            }
        }

        private void displayStyle_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// SuppressKeyPress also marks the key handled, so typing and arrow keys cannot change the
        /// selection. The same rule is applied to the other lists below.
        /// </summary>
        private void displayStyle_KeyDown(object sender, KeyEventArgs e)
        {
            // 防止 ComboBox 對鍵盤事件有反應
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Records the group index at the moment the list opens, before the user picks a new item.
        /// </summary>
        private void groupbox_DropDown(object sender, EventArgs e)
        {
            CurrentGroupItem_Index = groupbox.SelectedIndex;
        }

        private void groupbox_KeyDown(object sender, KeyEventArgs e)
        {
            // 防止 ComboBox 對鍵盤事件有反應
            e.SuppressKeyPress = true;
        }

        private void devicebox_KeyDown(object sender, KeyEventArgs e)
        {
            // 防止 ComboBox 對鍵盤事件有反應
            e.SuppressKeyPress = true;
        }

        private void PresetPage_KeyDown(object sender, KeyEventArgs e)
        {
            // 防止 ComboBox 對鍵盤事件有反應
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Also drops any text highlight the key left in the combo.
        /// </summary>
        private void TrackModeList_KeyDown(object sender, KeyEventArgs e)
        {
            // 防止 ComboBox 對鍵盤事件有反應
            e.SuppressKeyPress = true;

            // 取消文字選取
            TrackModeList.SelectionLength = 0;
        }

        private void TrackSenseList_KeyDown(object sender, KeyEventArgs e)
        {
            // 防止 ComboBox 對鍵盤事件有反應
            e.SuppressKeyPress = true;
        }

        private void FrameSenseList_KeyDown(object sender, KeyEventArgs e)
        {
            // 防止 ComboBox 對鍵盤事件有反應
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Owner-draws each device entry. The item type depends on the current group: deviceItem
        /// for network groups and UsbDevice for "USB Device". The highlighted entry also gets a
        /// hint with its full name.
        /// </summary>
        private void devicebox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 is drawn when the list has no current item, and there is nothing to
            // paint for it.
            if (e.Index < 0)
                return;
            string deviceName = "";
            string item = "";

            if ((groupbox.SelectedItem as groupItem).GroupName != "USB Device")
            {
                deviceName = (devicebox.Items[e.Index] as deviceItem).DeviceName;
                item = (devicebox.Items[e.Index] as deviceItem).ToString();
            }
            else 
            {
                deviceName = (devicebox.Items[e.Index] as UsbDevice).friendlyName;
                item = (devicebox.Items[e.Index] as UsbDevice).ToString();
            }

            e.DrawBackground();

            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(item, e.Font, brush, e.Bounds);
            }

            // 選取中的項目顯示完整名稱提示
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // The hint is placed at the bottom-right corner of the highlighted entry's bounds
                // inside devicebox.
                deviceHint.Show(deviceName, devicebox, e.Bounds.Right, e.Bounds.Bottom);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Owner-draws group entries the same way, with the full group name shown as a hint for the
        /// highlighted entry.
        /// </summary>
        private void groupbox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            string groupname = (groupbox.Items[e.Index] as groupItem).GroupName;
            string item = (groupbox.Items[e.Index] as groupItem).ToString();

            e.DrawBackground();

            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(item, e.Font, brush, e.Bounds);
            }

            // 選取中的項目顯示完整名稱提示
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                groupHint.Show(groupname, groupbox, e.Bounds.Right, e.Bounds.Bottom);
            }

            e.DrawFocusRectangle();
        }
        #region Tooltip
        /// <summary>
        /// With nothing selected the hint repeats the "Device" placeholder. Otherwise it shows the
        /// selected device's full name, read from the item type that matches the current group.
        /// </summary>
        private void devicebox_MouseEnter(object sender, EventArgs e)
        {
            if (devicebox.SelectedIndex == -1)
            {
                deviceHint.Show("Device", devicebox);
            }
            else
            {
                if ((groupbox.SelectedItem as groupItem).GroupName != "USB Device")
                {
                    deviceHint.Show((devicebox.SelectedItem as deviceItem).DeviceName, devicebox);
                }
                else
                {
                    deviceHint.Show((devicebox.SelectedItem as UsbDevice).friendlyName, devicebox);
                }
            }
        }
        /// <summary>
        /// Hides the device hint as soon as the pointer leaves the box.
        /// </summary>
        private void devicebox_MouseLeave(object sender, EventArgs e)
        {
            deviceHint.Hide(devicebox);
        }


        /// <summary>
        /// The hints shown while drawing group items stay up until the list closes or the pointer
        /// leaves.
        /// </summary>
        private void groupbox_DropDownClosed(object sender, EventArgs e)
        {
            groupHint.Hide(groupbox);
        }

        /// <summary>
        /// Shows the selected group's full name while the pointer is over the box.
        /// </summary>
        private void groupbox_MouseEnter(object sender, EventArgs e)
        {
            groupHint.Show((groupbox.SelectedItem as groupItem).GroupName, groupbox);
        }

        private void groupbox_MouseLeave(object sender, EventArgs e)
        {
            groupHint.Hide(groupbox);
        }

        private void groupbox_MouseHover(object sender, EventArgs e)
        {
           
        }
        #endregion
    }
}

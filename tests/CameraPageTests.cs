using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vlc.DotNet.Forms;
using Xunit;

namespace CameraController.Tests
{
    public class CameraPageTests
    {
        readonly string camera1 = Cameras.Address(1);

        /// <summary>
        /// xUnit builds a new instance for each Fact, so Db.Clear and App.AdminAccount run before
        /// every test and no test sees another's stored devices.
        /// </summary>
        public CameraPageTests()
        {
            Db.Clear();
            App.AdminAccount();
        }

        /// <summary>
        /// Names the stub VlcControl's private mrl field. Play sets it and Stop clears it to null,
        /// so null means the tile plays nothing.
        /// </summary>
        static string Playing(VlcControl vlc) => UI.Get<string>(vlc, "mrl");

        /// <summary>
        /// Fails the test unless exactly one item's text equals the given text, because
        /// Enumerable.Single throws on zero matches or on several.
        /// </summary>
        static void Choose(Camera page, ComboBox box, string text, string committed)
        {
            UI.Choose(page, box, box.Items.Cast<object>().Single(x => x.ToString() == text), committed);
            UI.Pump(300);
        }

        /// <summary>The Camera page with camera 1 chosen from group "Lab", its status read.</summary>
        static Camera WithCameraOne(out MainPage main)
        {
            main = App.SignIn();
            Camera page = App.CameraPage(main);
            Choose(page, page.groupbox, "Lab", "groupbox_SelectionChangeCommitted");
            Choose(page, page.devicebox, "Camera-1", "devicebox_SelectionChangeCommitted");
            Assert.True(UI.WaitFor(() => page.AFMF_Status == "Auto" && page.AutoTrackSwitch_Status == "Off"));
            return page;
        }

        static void Press(Camera page, string button, string down, string up, int milliseconds = 400)
        {
            Button pressed = UI.Find<Button>(page, button);
            UI.Call(page, down, pressed, UI.LeftButton);
            UI.Pump(milliseconds);
            UI.Call(page, up, pressed, UI.LeftButton);
            UI.Pump(300);
        }

        [Fact]
        public void ChosenDeviceIsShownAloneAndItsStatusRead()
        {
            Cameras.Store(1, 2);
            Camera page = WithCameraOne(out MainPage main);

            // "All" and "USB Device" come before the stored group "Lab".
            Assert.Equal(new[] { "All", "USB Device", "Lab" }, page.groupbox.Items.Cast<groupItem>().Select(g => g.GroupName));
            Assert.Equal(new[] { "Camera-1", "Camera-2" }, page.devicebox.Items.Cast<deviceItem>().Select(d => d.DeviceName).OrderBy(n => n));
            Assert.Equal("1", page.displayStyle.Text);
            VlcControl tile = UI.Get<VlcControl>(page.oneview, "vlcControl1");
            Assert.True(UI.WaitFor(() => Playing(tile) == "rtsp://admin:9999@" + camera1 + ":8557/h264"));
            Assert.True(page.AFMFBtn.Enabled && page.AutoTrackBtn.Enabled && page.CorrectionBtn.Enabled);
            Assert.True(UI.WaitFor(() => page.TrackModeList.Text == "Everywhere Tracking" && page.TrackSenseList.Text == "Low"));

            // A click on the tile selects its camera again.
            UI.Call(page.oneview, "vlcControl1_Click", tile, EventArgs.Empty);
            Assert.Equal(camera1, page.current_IP);
            Assert.Equal("Camera-1", page.devicebox.Text);
            App.End(main);
        }

        [Fact]
        public void PanTiltZoomFocusAndSpeedsDriveTheCamera()
        {
            Cameras.Store(1);
            Camera page = WithCameraOne(out MainPage main);

            Press(page, "RightBtn", "PTHBtn_MouseDown", "PTHBtn_MouseUp");
            int slow = Cameras.PanTilt(camera1)[0];
            Assert.True(slow > 0);
            UI.Pump(300);
            Assert.Equal(slow, Cameras.PanTilt(camera1)[0]);
            UI.Find<TrackBar>(page, "PTSBar").Value = 24;
            Press(page, "UpBtn", "PTHBtn_MouseDown", "PTHBtn_MouseUp");
            Assert.True(Cameras.PanTilt(camera1)[1] > 10 * slow);
            Press(page, "homeBtn", "PTHBtn_MouseDown", "homeBtn_MouseUp");
            Assert.Equal(new[] { 0, 0 }, Cameras.PanTilt(camera1));

            Press(page, "ZoomTeleBtn", "ZoomBtn_MouseDown", "ZoomBtn_MouseUp");
            int zoom = Cameras.Zoom(camera1);
            Assert.True(zoom > 0);
            Press(page, "ZoomWideBtn", "ZoomBtn_MouseDown", "ZoomBtn_MouseUp", 200);
            // Wide is held for only 200 ms, which is half the tele press, so the zoom falls from
            // its earlier value without reaching 0.
            Assert.True(Cameras.Zoom(camera1) < zoom);

            Assert.False(page.NearBtn.Enabled);
            page.AFMFBtn.PerformClick();
            Assert.True(UI.WaitFor(() => page.AFMF_Status == "Manual" && page.NearBtn.Enabled));
            Assert.Equal(0x03, Cameras.FocusMode(camera1));
            Press(page, "NearBtn", "FocusBtn_MouseDown", "FocusBtn_MouseUp");
            Assert.True(Cameras.Focus(camera1) > 0);
            App.End(main);
        }

        [Fact]
        public void TrackingSettingsAreSetAndReadBack()
        {
            Cameras.Store(1);
            Camera page = WithCameraOne(out MainPage main);

            page.AutoTrackBtn.PerformClick();
            Assert.True(UI.WaitFor(() => page.AutoTrackSwitch_Status == "On" && !page.TrackModeList.Enabled));
            Assert.Equal(0x02, Cameras.Tracking(camera1));
            page.AutoTrackBtn.PerformClick();
            Assert.True(UI.WaitFor(() => page.AutoTrackSwitch_Status == "Off" && page.TrackModeList.Enabled));
            Assert.Equal(0x03, Cameras.Tracking(camera1));

            Choose(page, page.TrackModeList, "Stage Tracking", "TrackModeList_SelectionChangeCommitted");
            Assert.Equal(0x01, Cameras.Value(camera1, 0x81, 0x09, 0x0B, 0x00, 0x01, 0xFF));
            Choose(page, page.TrackSenseList, "High", "TrackSenseList_SelectionChangeCommitted");
            Assert.Equal(0x02, Cameras.Value(camera1, 0x81, 0x09, 0x0B, 0x00, 0x02, 0xFF));
            Choose(page, page.FrameSenseList, "Middle", "FrameSenseList_SelectionChangeCommitted");
            Assert.Equal(0x01, Cameras.Value(camera1, 0x81, 0x09, 0x0B, 0x04, 0x03, 0xFF));

            Press(page, "LeftBtn", "PTHBtn_MouseDown", "PTHBtn_MouseUp");
            Assert.NotEqual(0, Cameras.PanTilt(camera1)[0]);
            page.CorrectionBtn.PerformClick();
            UI.Pump(300);
            Assert.Equal(new[] { 0, 0 }, Cameras.PanTilt(camera1));

            // The status poll shows what changed on the camera itself.
            Cameras.Command(camera1, 0x81, 0x01, 0x0B, 0x00, 0x01, 0x03, 0xFF);
            // The camera is changed directly, not through the page, so only the page's own status
            // polling can bring the list to "Auto Framing". This explains the longer 8000 ms wait.
            Assert.True(UI.WaitFor(() => page.TrackModeList.Text == "Auto Framing", 8000));

            // Tracking on in "Auto Framing" turns framing on too.
            Choose(page, page.TrackModeList, "Auto Framing", "TrackModeList_SelectionChangeCommitted");
            page.AutoTrackBtn.PerformClick();
            Assert.True(UI.WaitFor(() => Cameras.Value(camera1, 0x81, 0x09, 0x0B, 0x04, 0x02, 0xFF) == 0x02));
            App.End(main);
        }

        [Fact]
        public void PresetSetKeepsAThumbnailAndRecallReturnsToIt()
        {
            Cameras.Store(1);
            Camera page = WithCameraOne(out MainPage main);
            string mac = page.current_Mac;
            // The thumbnail path is keyed by the camera's MAC and the preset number, so each
            // camera keeps its own thumbnails.
            string thumbnail = Path.Combine(Application.StartupPath, "PresetImg", mac, "3.jpg");
            PictureBox preset3 = UI.Find<PictureBox>(page, "preset3");

            Press(page, "RightBtn", "PTHBtn_MouseDown", "PTHBtn_MouseUp");
            int[] stored = Cameras.PanTilt(camera1);
            page.Preset_setBtn.PerformClick();
            UI.Call(page, "Preset_Click", preset3, EventArgs.Empty);
            Assert.True(File.Exists(thumbnail));
            Assert.False(UI.Find<Label>(page, "content3").Visible);
            // The thumbnail comes from the stub's TakeSnapshot, which writes a blank black JPEG of
            // the size asked for.
            Assert.Equal(new Size(64, 36), preset3.BackgroundImage.Size);
            // On screen: the black snapshot inside the selected tile's blue border.
            UI.Pump(300);
            using (Bitmap shown = new Bitmap(preset3.Width, preset3.Height))
            {
                using (Graphics g = Graphics.FromImage(shown)) g.CopyFromScreen(preset3.PointToScreen(Point.Empty), Point.Empty, shown.Size);
                // The corner pixel lies on the border and must be blue. A pixel 4 to the right,
                // halfway down, lies inside the border and must be black like the snapshot.
                Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(4, shown.Height / 2).ToArgb());
            }

            Press(page, "homeBtn", "PTHBtn_MouseDown", "homeBtn_MouseUp");
            UI.Call(page, "Preset_Click", preset3, EventArgs.Empty);
            UI.Pump(300);
            Assert.Equal(stored, Cameras.PanTilt(camera1));

            page.preset_resetBtn.PerformClick();
            UI.Call(page, "Preset_Click", preset3, EventArgs.Empty);
            Assert.False(File.Exists(thumbnail));
            Assert.Null(preset3.BackgroundImage);
            Press(page, "homeBtn", "PTHBtn_MouseDown", "homeBtn_MouseUp");
            UI.Call(page, "Preset_Click", preset3, EventArgs.Empty);
            UI.Pump(300);
            Assert.Equal(new[] { 0, 0 }, Cameras.PanTilt(camera1));

            page.PresetPage.SelectedItem = "29";
            // On page 29, the third tile reads 255 and there is no fourth tile, so the numbering
            // stops at 255.
            Assert.Equal("255", UI.Find<Label>(page, "content3").Text);
            Assert.False(UI.Find<PictureBox>(page, "preset4").Visible);
            App.End(main);
        }

        [Fact]
        public void TileViewsPageThroughTheDevices()
        {
            Cameras.Store(1, 2, 3, 4, 5, 6);
            MainPage main = App.SignIn();
            Camera page = App.CameraPage(main);
            // Only tiles with a Tag count as showing a device; untagged tiles in a view are empty
            // slots.
            string[] Tiles(Form view) => view.Controls.Find("tableLayoutPanel1", false).Single().Controls.Cast<VlcControl>()
                    .Where(t => t.Tag != null).Select(t => ((VlcDetails)t.Tag).deviceName).OrderBy(n => n).ToArray();
            string[] all = Enumerable.Range(1, 6).Select(i => Visca.GetDeviceName(Cameras.Address(i))).OrderBy(n => n).ToArray();

            Assert.Equal("4", page.displayStyle.Text);
            string[] first = Tiles(page.fourview);
            Assert.Equal(4, first.Length);
            Assert.True(page.nextBtn.Enabled && !page.previousBtn.Enabled);
            page.nextBtn.PerformClick();
            string[] second = Tiles(page.fourview);
            // Six devices in the four-tile view give four on the first page and two on the second.
            // Together the two pages must hold every device exactly once.
            Assert.Equal(all, first.Concat(second).OrderBy(n => n));
            Assert.True(!page.nextBtn.Enabled && page.previousBtn.Enabled);
            page.previousBtn.PerformClick();
            Assert.Equal(first, Tiles(page.fourview));

            Choose(page, page.displayStyle, "9", "displayStyle_SelectionChangeCommitted");
            Assert.Equal(all, Tiles(page.nineView));
            // Nine tiles hold all six devices, so there is no next page.
            Assert.False(page.nextBtn.Enabled);
            VlcControl tile = (VlcControl)page.nineView.Controls.Find("vlcControl2", true).Single();
            UI.Call(page.nineView, "vlcControl_Click", tile, EventArgs.Empty);
            // Clicking a tile makes its camera the current device in the list and in current_IP.
            Assert.Equal(((VlcDetails)tile.Tag).Mac, ((deviceItem)page.devicebox.SelectedItem).MAC);
            Assert.Equal(((VlcDetails)tile.Tag).IP, page.current_IP);

            Choose(page, page.displayStyle, "16", "displayStyle_SelectionChangeCommitted");
            Assert.Equal(all, Tiles(page.SixteenView));
            Choose(page, page.displayStyle, "1", "displayStyle_SelectionChangeCommitted");
            // Going back to the single view keeps the device chosen by the tile click.
            Assert.Equal(page.current_IP, ((deviceItem)page.devicebox.SelectedItem).IP);
            App.End(main);
        }

        [Fact]
        public void UsbCameraIsListedPreviewedAndDriven()
        {
            Cameras.FactoryReset(Cameras.Usb);
            MainPage main = App.SignIn();
            Camera page = App.CameraPage(main);
            Choose(page, page.groupbox, "USB Device", "groupbox_SelectionChangeCommitted");
            USBView usb = page.Controls.Find("tabPanel", true).Single().Controls.OfType<USBView>().Single();

            Assert.Equal(new[] { "PTZ USB Camera" }, page.devicebox.Items.Cast<UsbDevice>().Select(d => d.friendlyName));
            Assert.Equal("VC-TR40", ((UsbDevice)page.devicebox.Items[0]).ProjectName);
            Assert.True(UI.WaitFor(() => Playing(UI.Get<VlcControl>(usb, "vlcControl1")) == "dshow://"));
            Assert.True(UI.WaitFor(() => page.AFMFBtn.Enabled && page.AutoTrackBtn.Enabled && page.TrackModeList.Text == "Everywhere Tracking"));

            Press(page, "RightBtn", "PTHBtn_MouseDown", "PTHBtn_MouseUp");
            Assert.True(Cameras.PanTilt(Cameras.Usb)[0] > 0);
            page.AFMFBtn.PerformClick();
            Assert.True(UI.WaitFor(() => page.NearBtn.Enabled));
            Assert.Equal(0x03, Cameras.FocusMode(Cameras.Usb));
            Choose(page, page.TrackModeList, "Center Stage", "TrackModeList_SelectionChangeCommitted");
            Assert.Equal(0x05, Cameras.Value(Cameras.Usb, 0x81, 0x09, 0x0B, 0x00, 0x01, 0xFF));
            Assert.True(UI.WaitFor(() => page.TrackModeList.Text == "Center Stage"));
            page.AutoTrackBtn.PerformClick();
            // While tracking is on, the track-mode list is disabled, as it was for the network
            // camera.
            Assert.True(UI.WaitFor(() => Cameras.Tracking(Cameras.Usb) == 0x02 && !page.TrackModeList.Enabled));
            App.End(main);
        }

        [Fact]
        public void AboutShowsTheProgramAndItsVersion()
        {
            MainPage main = App.SignIn();
            var dialogs = UI.Dialogs(() => UI.Call(App.CameraPage(main), "information_Click", null, null));
            Assert.Equal(new[] { "1.0.0.0", "About", "Camera Controller", "Version:" }, dialogs.Single().Split('|').OrderBy(t => t, StringComparer.Ordinal));
            App.End(main);
        }
    }
}

/*
 * Drives the Management tab the way a user would and checks what each action leaves behind. It
 * covers device search, keyword filtering and row ticking, and adding, editing, deleting,
 * powering, rebooting and resetting cameras. It also covers groups and their members, and accounts
 * with their viewing rights. Each test signs in through App and reaches the private handlers and
 * fields through UI's reflection helpers. It then checks the grid rows, the dialog texts, the
 * database tables, the user file and the camera itself. The constructor runs before every test,
 * and each test stores only the cameras it needs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CameraController.Tests
{
    public class ManagementTests
    {
        public ManagementTests()
        {
            Db.Clear();
            // The second account, 'watcher' with password 'watch1', is the non-admin one that
            // later tests tie rows to, refuse to duplicate, and sign in as.
            App.Accounts(new[] { App.Admin, "manager@example.com", App.AdminPassword, "Admin" }, new[] { "watcher", "watcher@example.com", "watch1", "" });
            // Camera addresses are numbered from 1 to Cameras.Count inclusive, so every camera is
            // reset to the same starting state, which later checks on names like Camera-1 rely on.
            for (int i = 1; i <= Cameras.Count; i++) Cameras.FactoryReset(Cameras.Address(i));
        }

        /// <summary>The Management tab open on its Device page.</summary>
        static Device DevicePage(out MainPage main)
        {
            main = App.SignIn();
            // The click handler is invoked directly, then messages are pumped for 200 ms so that
            // work posted back to this thread while the page loads is applied before deviceForm is
            // read.
            UI.Call(main, "buttonManage_Click", null, EventArgs.Empty);
            UI.Pump(200);
            return App.ManagementPage(main).deviceForm;
        }

        static DataGridView Grid(Device device) => UI.Find<DataGridView>(device, "dataGridView1");

        /// <summary>
        /// Flattens each grid row into the same five columns in a fixed order, so tests can compare
        /// whole rows as string arrays. ToString is called on every one of these cells, so each
        /// must hold a value.
        /// </summary>
        static List<string[]> Rows(Device device) => Grid(device).Rows.Cast<DataGridViewRow>()
            .Select(r => new[] { "Camera Name", "IP Address", "Hardware Name", "MAC Address", "Status" }.Select(c => r.Cells[c].Value.ToString()).ToArray()).ToList();

        /// <summary>Ticks the row's box as a click in the first column does.</summary>
        static void Tick(Device device, string ip)
        {
            DataGridView grid = Grid(device);
            // Single requires exactly one row with that IP, so two rows sharing an address would
            // throw here.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["IP Address"].Value.ToString() == ip).Index;
            // The current cell is moved to the row's first cell before the handler is raised, so
            // the grid is in the state a real click on the checkbox would leave it in.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            UI.Call(device, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, row));
        }

        [Fact]
        public void SearchListsEveryCameraWithItsNameAndMac()
        {
            Device device = DevicePage(out MainPage main);
            UI.Call(device, "searchButton_Click", null, EventArgs.Empty);
            // The flag is read as soon as the handler returns, so the search must still be running
            // in the background at that point.
            Assert.True(device.isSearchingDevices);
            // Both conditions must hold within 40 s: the search has finished, and there is exactly
            // one row per camera.
            Assert.True(UI.WaitFor(() => !device.isSearchingDevices && Grid(device).Rows.Count == Cameras.Count, 40000));

            // Expected rows come from each camera's own answers: its name, its project name with
            // '-HW' appended, and its MAC.
            var expected = Enumerable.Range(1, Cameras.Count).Select(i => Cameras.Address(i)).Select(ip => new[]
                { Visca.GetDeviceName(ip), ip, Visca.GetProjectName(ip) + "-HW", GetMac.Mac(ip), "ON" });
            // Both sides are sorted by IP, so the order in which the search fills the grid does
            // not matter.
            Assert.Equal(expected.OrderBy(r => r[1]), Rows(device).OrderBy(r => r[1]));
            // Each MAC must be six upper-case hex pairs joined by dashes, for example
            // 0A-1B-2C-3D-4E-5F.
            Assert.All(Rows(device), r => Assert.Matches("^([0-9A-F]{2}-){5}[0-9A-F]{2}$", r[3]));
            App.End(main);
        }

        [Fact]
        public void KeywordFilterAndRowSelection()
        {
            // Three cameras are stored, so clearing the filter later has three rows to bring back.
            Cameras.Store(1, 2, 3);
            Device device = DevicePage(out MainPage main);
            TextBox keyword = UI.Find<TextBox>(device, "SearchDeviceText");
            // The lower-case keyword still matches 'Camera-2', so the filter ignores case.
            UI.Type(device, keyword, "camera-2", "SearchDeviceText_Enter", "SearchDeviceText_Leave");
            UI.Call(device, "SearchDeviceButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Camera-2" }, Rows(device).Select(r => r[0]));
            // The box is emptied without its leave handler, and Enter in it alone must restore all
            // three rows.
            UI.Type(device, keyword, "", "SearchDeviceText_Enter");
            UI.Call(device, "SearchDeviceText_KeyUp", keyword, new KeyEventArgs(Keys.Enter));
            Assert.Equal(3, Rows(device).Count);

            Tick(device, Cameras.Address(1));
            Assert.True(UI.Find<Button>(device, "editButton").Enabled && UI.Find<Button>(device, "deleteButton").Enabled);
            // A second tick adds to the selection rather than replacing it, and with two rows
            // ticked, edit is switched off.
            Tick(device, Cameras.Address(2));
            Assert.False(UI.Find<Button>(device, "editButton").Enabled);

            App.End(main);
        }

        [Fact]
        public void AddRefusesABadAddressAndStoresAGoodOne()
        {
            Device device = DevicePage(out MainPage main);
            UI.Call(device, "addButton_Click", null, EventArgs.Empty);
            // The add form is a child control of the management page and must be the only
            // AddCamera on it.
            AddCamera add = App.ManagementPage(main).Controls.OfType<AddCamera>().Single();
            // Sets the address, port and password directly, but types the user name through its
            // enter and leave handlers, as a user's typing would.
            void Fill(string ip, string port)
            {
                UI.Find<TextBox>(add, "textIPAddress").Text = ip;
                UI.Find<TextBox>(add, "textPort").Text = port;
                UI.Type(add, UI.Find<TextBox>(add, "textUserName"), "admin", "textUserName_Enter", "textUserName_Leave");
                UI.Find<TextBox>(add, "textPassword").Text = "9999";
            }
            // An octet of 300 is out of range; the next attempt uses a real address with port 0,
            // and both give the same message.
            Fill("198.18.213.300", "80");
            Assert.Equal(new[] { "ip format uncorrect" }, UI.Dialogs(() => UI.Find<Button>(add, "buttonSave").PerformClick()));
            Fill(Cameras.Address(2), "0");
            Assert.Equal(new[] { "ip format uncorrect" }, UI.Dialogs(() => UI.Find<Button>(add, "buttonSave").PerformClick()));
            // Neither refused save may leave a deviceList row.
            Assert.Equal(0, Db.Count("select count(*) from deviceList"));

            Fill(Cameras.Address(2), "80");
            UI.Find<Button>(add, "buttonSave").PerformClick();
            Assert.False(add.Visible);
            Assert.Equal(new[] { new[] { "Camera-2", Cameras.Address(2), "VC-A61P-HW", GetMac.Mac(Cameras.Address(2)), "ON" } }, Rows(device));
            Assert.Equal(1, Db.Count("select count(*) from deviceList where model = 'VC-A61P' and SourceStream = @s",
                new { s = "rtsp://admin:9999@" + Cameras.Address(2) + ":8557/h264" }));
            App.End(main);
        }

        [Fact]
        public void EditRenamesTheCamera()
        {
            Cameras.Store(1);
            Device device = DevicePage(out MainPage main);
            Tick(device, Cameras.Address(1));
            UI.Call(device, "editButton_Click", null, EventArgs.Empty);
            EditCamera edit = App.ManagementPage(main).Controls.OfType<EditCamera>().Single();
            // The edit form opens filled with the ticked camera's current name.
            Assert.Equal("Camera-1", UI.Find<TextBox>(edit, "textCameraName").Text);
            UI.Find<TextBox>(edit, "textCameraName").Text = "Studio-Left";
            // A write the database refuses is shown, and the form keeps its input.
            Db.Count("create trigger refuse before insert on deviceList begin select raise(abort, 'refused'); end; select 0");
            // Exactly one dialog is expected, and its text must carry the trigger's 'refused'
            // message.
            Assert.Contains("refused", UI.Dialogs(() => UI.Find<Button>(edit, "buttonSave").PerformClick()).Single());
            // The trigger is dropped so that the second save on the same form goes through.
            Db.Count("drop trigger refuse; select 0");
            Assert.True(edit.Visible);
            Assert.Equal("Studio-Left", UI.Find<TextBox>(edit, "textCameraName").Text);
            UI.Find<Button>(edit, "buttonSave").PerformClick();

            // The rename reaches the camera itself, as its Visca name shows, as well as the grid.
            Assert.Equal("Studio-Left", Visca.GetDeviceName(Cameras.Address(1)));
            Assert.Equal(new[] { "Studio-Left" }, Rows(device).Select(r => r[0]));
            App.End(main);
        }

        [Fact]
        public void DeleteRemovesTheCameraFromTheThreeTables()
        {
            Cameras.Store(1, 2);
            // The MAC is read before the delete because it is the key checked in all three tables
            // afterwards.
            string mac = GetMac.Mac(Cameras.Address(1));
            // A viewing right for this camera is written straight into userViewList, so the delete
            // has to clear that table too.
            using (var DB = new System.Data.SQLite.SQLiteConnection(SQLite.dbStr_userView))
                Dapper.SqlMapper.Execute(DB, "insert into userViewList (userName,groupName,MAC) values ('watcher','Lab',@mac)", new { mac });
            Device device = DevicePage(out MainPage main);
            Tick(device, Cameras.Address(1));
            UI.Call(device, "deleteButton_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { "Camera-2" }, Rows(device).Select(r => r[0]));
            foreach (string table in new[] { "deviceList", "belongslist", "userViewList" })
                Assert.Equal(0, Db.Count("select count(*) from " + table + " where MAC = @mac", new { mac }));
            // One belongslist row remains, for the other stored camera, so the delete removed only
            // the ticked camera's membership.
            Assert.Equal(1, Db.Count("select count(*) from belongslist"));
            App.End(main);
        }

        [Fact]
        public void StandbyAndPowerOnChangeTheCamerasPower()
        {
            Cameras.Store(1);
            Device device = DevicePage(out MainPage main);
            Tick(device, Cameras.Address(1));
            UI.Call(device, "standbyButton_Click", null, EventArgs.Empty);
            // Polls the camera's reported power value within WaitFor's default 5 s, then checks
            // that the grid's status column has followed.
            Assert.True(UI.WaitFor(() => Cameras.Power(Cameras.Address(1)) == 0x03));
            Assert.Equal("Standby", Rows(device)[0][4]);
            UI.Call(device, "powerButton_Click", null, EventArgs.Empty);
            Assert.True(UI.WaitFor(() => Cameras.Power(Cameras.Address(1)) == 0x02));
            Assert.Equal("ON", Rows(device)[0][4]);
            App.End(main);
        }

        [Fact]
        public void RebootAndFactoryResetReachTheCamera()
        {
            Cameras.Store(1);
            string ip = Cameras.Address(1);
            Device device = DevicePage(out MainPage main);
            Tick(device, ip);
            // The message names the camera and ends with a newline. Right afterwards the status
            // reads 'Off-Line', and it must return to 'ON' within 6 s.
            Assert.Equal(new[] { "Camera-1 reboot successful.\n" }, UI.Dialogs(() => UI.Call(device, "RebootButton_Click", null, EventArgs.Empty)));
            Assert.Equal("Off-Line", Power.GetStatus(ip));
            Assert.True(UI.WaitFor(() => Power.GetStatus(ip) == "ON", 6000));

            // The name is changed on the camera first, so the factory reset shows as the name
            // returning to 'Camera-1'.
            Visca.SetDeviceName(ip, "Renamed");
            Assert.True(UI.WaitFor(() => Visca.GetDeviceName(ip) == "Renamed"));
            Assert.Equal(new[] { "Camera-1 factory reset successful.\n" }, UI.Dialogs(() => UI.Call(device, "resetButton_Click", null, EventArgs.Empty)));
            Assert.True(UI.WaitFor(() => Visca.GetDeviceName(ip) == "Camera-1"));
            App.End(main);
        }

        static Group GroupPage(MainPage main)
        {
            UI.Call(main, "buttonManage_Click", null, EventArgs.Empty);
            UI.Call(App.ManagementPage(main), "groupButton_Click", null, EventArgs.Empty);
            // The group page is read from the private groupForm field, looked up through the class
            // hierarchy.
            return UI.Get<Group>(App.ManagementPage(main), "groupForm");
        }

        static void CreateGroup(Group group, string name)
        {
            UI.Find<TextBox>(group, "groupName").Text = name;
            UI.Find<Button>(group, "createButton").PerformClick();
        }

        [Fact]
        public void GroupsAreCreatedRefusedAndDeleted()
        {
            MainPage main = App.SignIn();
            Group group = GroupPage(main);
            ListBox groups = UI.Find<ListBox>(group, "groupList");
            Label message = UI.Find<Label>(group, "message");
            CreateGroup(group, "Stage");
            Assert.Equal(new[] { "Stage" }, groups.Items.Cast<groupItem>().Select(g => g.GroupName));
            // A newly created group is listed and selected at once.
            Assert.Equal("Stage", ((groupItem)groups.SelectedItem).GroupName);
            // A duplicate, the two names the camera page uses for its built-in groups, and a blank
            // name are each refused. Only the success text is ruled out, so the wording of each
            // refusal is left open.
            foreach (string refused in new[] { "Stage", "All", "USB Device", " " })
            {
                CreateGroup(group, refused);
                Assert.NotEqual("The group has been created.", message.Text);
            }
            // Two rows exist: 'Stage' and a hidden 'All' row, which the check after the delete
            // shows is still there.
            Assert.Equal(2, Db.Count("select count(*) from groupList"));

            // A member and a viewing right are added for 'Stage' under a made-up MAC, so the
            // delete must also clear belongslist and userViewList.
            Db.Count("insert into belongslist (MAC,groupName) values ('AA','Stage'); insert into userViewList (userName,groupName,MAC) values ('watcher','Stage','AA'); select 0");
            UI.Find<Button>(group, "deleteButton").PerformClick();
            Assert.Empty(groups.Items);
            // The three counts are summed, so one assertion covers all three tables.
            Assert.Equal(0, Db.Count("select (select count(*) from belongslist) + (select count(*) from userViewList) + (select count(*) from groupList where groupName = 'Stage')"));
            Assert.Equal(1, Db.Count("select count(*) from groupList where groupName = 'All' and visible = 0"));
            App.End(main);
        }

        [Fact]
        public void GroupMembersAreWhatTheCameraPageShowsAndTheyOutlastARestart()
        {
            Cameras.Store(1, 2, 3);
            MainPage main = App.SignIn();
            Group group = GroupPage(main);
            CreateGroup(group, "Stage");
            CheckedListBox devices = UI.Find<CheckedListBox>(group, "deviceList");
            for (int i = 0; i < devices.Items.Count; i++)
                devices.SetItemChecked(i, ((deviceItem)devices.Items[i]).DeviceName != "Camera-2");
            UI.Find<Button>(group, "saveButton").PerformClick();
            // Lab's members are removed after the save; the camera page still lists Lab as a group
            // after the restart.
            Db.Count("delete from belongslist where groupName = 'Lab'; select 0");
            App.End(main);

            // Signing in again shows that the membership was stored, not just held in the form.
            main = App.SignIn();
            Camera page = App.CameraPage(main);
            Assert.Equal(new[] { "All", "USB Device", "Lab", "Stage" }, page.groupbox.Items.Cast<groupItem>().Select(g => g.GroupName));
            Assert.Equal(new[] { "Camera-1", "Camera-3" }, page.devicebox.Items.Cast<deviceItem>().Select(d => d.DeviceName).OrderBy(n => n));
            // Stage is chosen through the list's commit handler as a user's pick would be, and it
            // shows the two checked cameras.
            UI.Choose(page, page.groupbox, page.groupbox.Items.Cast<groupItem>().Single(g => g.GroupName == "Stage"), "groupbox_SelectionChangeCommitted");
            Assert.Equal(new[] { "Camera-1", "Camera-3" }, page.devicebox.Items.Cast<deviceItem>().Select(d => d.DeviceName).OrderBy(n => n));
            App.End(main);
        }

        static User UserPage(MainPage main)
        {
            UI.Call(main, "buttonManage_Click", null, EventArgs.Empty);
            UI.Call(App.ManagementPage(main), "userButton_Click", null, EventArgs.Empty);
            return UI.Get<User>(App.ManagementPage(main), "userForm");
        }

        /// <summary>
        /// Matches column '0' of the rows from read.Open on the user file. It gives null when no
        /// row matches and throws if two rows share the name.
        /// </summary>
        static DataRow Account(string name) => read.Open("user/user").Rows.Cast<DataRow>().SingleOrDefault(r => r["0"].ToString() == name);

        [Fact]
        public void AccountsAreAddedChangedRefusedAndDeleted()
        {
            MainPage main = App.SignIn();
            User user = UserPage(main);
            Label message = UI.Find<Label>(user, "message");
            void Add(string name, string email, string password)
            {
                UI.Find<TextBox>(user, "userName").Text = name;
                UI.Find<TextBox>(user, "email").Text = email;
                UI.Find<TextBox>(user, "password").Text = password;
                UI.Find<Button>(user, "addButton").PerformClick();
            }
            // 'crew' has four characters, one fewer than the minimum the message states.
            Add("crew", "crew@example.com", "secret2");
            Assert.Equal("The account should be at least 5, but no more than 30 characters.", message.Text);
            Add("crew01", "crew.example.com", "secret2");
            Assert.Equal("Email address appears to be invalid.", message.Text);
            // 'watcher' already exists from the constructor.
            Add("watcher", "w@example.com", "secret2");
            Assert.Equal("This user name already exists.", message.Text);
            Add("crew01", "crew@example.com", "secret2");
            // A stored account has six fields: name, email, password, the name again, and two
            // empty fields.
            Assert.Equal(new object[] { "crew01", "crew@example.com", "secret2", "crew01", "", "" }, Account("crew01").ItemArray);
            Assert.Equal("crew01", UI.Find<ListBox>(user, "accountList").SelectedItem);
            Assert.Equal("The account has been added.", message.Text);

            // Saving with a new password and the admin box ticked changes field 2 to 'secret3' and
            // field 5 to 'Admin'.
            UI.Find<TextBox>(user, "newPassword").Text = "secret3";
            UI.Find<CheckBox>(user, "adminCheck").Checked = true;
            UI.Find<Button>(user, "saveAccountButton").PerformClick();
            Assert.Equal("secret3", Account("crew01")["2"]);
            Assert.Equal("Admin", Account("crew01")["5"]);
            Assert.Equal("The account has been saved.", message.Text);

            // The admin account is the one signed in, so deleting it is refused, and it is still
            // present at the end.
            UI.Find<ListBox>(user, "accountList").SelectedItem = App.Admin;
            UI.Find<Button>(user, "deleteButton").PerformClick();
            Assert.Equal("The signed-in account cannot be deleted.", message.Text);
            UI.Find<ListBox>(user, "accountList").SelectedItem = "crew01";
            UI.Find<Button>(user, "deleteButton").PerformClick();
            Assert.Null(Account("crew01"));
            Assert.Equal("The account has been deleted.", message.Text);
            Assert.NotNull(Account(App.Admin));
            App.End(main);
        }

        [Fact]
        public void AViewerSeesOnlyTheGroupAndCameraItIsGiven()
        {
            Cameras.Store(1, 2, 3);
            string[] macs = Enumerable.Range(1, 3).Select(i => GetMac.Mac(Cameras.Address(i))).ToArray();
            // Stage is created visible with cameras 1 and 2, while camera 3 stays outside it.
            Db.Count("insert into groupList (groupName,visible) values ('Stage',1); insert into belongslist (MAC,groupName) values (@a,'Stage'), (@b,'Stage'); select 0", new { a = macs[0], b = macs[1] });
            MainPage main = App.SignIn();
            User user = UserPage(main);
            UI.Find<ListBox>(user, "accountList").SelectedItem = "watcher";
            CheckedListBox groups = UI.Find<CheckedListBox>(user, "groupViewList"), devices = UI.Find<CheckedListBox>(user, "deviceViewList");
            Assert.True(groups.Enabled);
            // The watcher is given the whole Stage group plus camera 3 on its own.
            groups.SetItemChecked(groups.Items.Cast<groupItem>().ToList().FindIndex(g => g.GroupName == "Stage"), true);
            devices.SetItemChecked(devices.Items.Cast<deviceItem>().ToList().FindIndex(d => d.MAC == macs[2]), true);
            UI.Find<Button>(user, "saveViewButton").PerformClick();
            Assert.Equal(3, Db.Count("select count(*) from userViewList where userName = 'watcher'"));
            App.End(main);

            // As watcher, Management is disabled. The groups are the two built-in entries plus
            // Stage, the first device list shows only camera 3, and choosing Stage shows cameras 1
            // and 2.
            main = App.SignIn("watcher", "watch1");
            Camera page = App.CameraPage(main);
            Assert.False(UI.Find<Button>(main, "buttonManage").Enabled);
            Assert.Equal(new[] { "All", "USB Device", "Stage" }, page.groupbox.Items.Cast<groupItem>().Select(g => g.GroupName));
            Assert.Equal(new[] { "Camera-3" }, page.devicebox.Items.Cast<deviceItem>().Select(d => d.DeviceName));
            UI.Choose(page, page.groupbox, page.groupbox.Items.Cast<groupItem>().Single(g => g.GroupName == "Stage"), "groupbox_SelectionChangeCommitted");
            Assert.Equal(new[] { "Camera-1", "Camera-2" }, page.devicebox.Items.Cast<deviceItem>().Select(d => d.DeviceName).OrderBy(n => n));
            App.End(main);
        }
    }
}

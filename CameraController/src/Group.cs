/*
 * Lets the user create and delete groups and choose which cameras belong to the selected group.
 * Groups come from the group table (visible rows only) and cameras from the device list table.
 * Membership is kept in the belongs table as MAC and group-name pairs. Reload rebuilds the group
 * list and then calls LoadDevices, which checks every camera whose MAC is a member of the selected
 * group; picking another group runs LoadDevices again. Each create, delete or save sets the
 * Management form's group_isUpdate flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Dapper;

namespace CameraController
{
    /// <summary>
    /// Management › Group: the groups of groupList (the seeded, hidden "All" aside) and which
    /// cameras of deviceList belong to each, kept in belongslist.
    /// </summary>
    public partial class Group : Form
    {
        /// <summary>
        /// Held only so its group_isUpdate flag can be set after each change.
        /// </summary>
        private Management managementForm;

        public Group(Management management)
        {
            InitializeComponent();
            managementForm = management;
            // Nothing is selected yet, so LoadDevices lists the cameras unchecked and disables the
            // device list and the save and delete buttons.
            Reload();
        }

        /// <summary>
        /// Re-reads the groups, keeping the chosen one, and the cameras.
        /// </summary>
        public void Reload()
        {
            // Read before Items.Clear drops the selection. The name is matched again after the
            // refill, so the same group stays selected while it still exists.
            string chosen = SelectedGroupName();
            DataTable groups = SQLite.GetDataTable(SQLite.dbPath_group, "select groupName from " + SQLite.tableName_group + " where visible = 1");
            groupList.Items.Clear();
            foreach (DataRow row in groups.Rows)
            {
                groupList.Items.Add(new groupItem(row["groupName"].ToString()));
            }
            // FirstOrDefault gives null when the earlier group is gone, so nothing is selected.
            // LoadDevices is called below even when no selection event fires.
            groupList.SelectedItem = groupList.Items.Cast<groupItem>().FirstOrDefault(x => x.GroupName == chosen);
            LoadDevices();
        }

        private string SelectedGroupName()
        {
            return (groupList.SelectedItem as groupItem)?.GroupName;
        }

        /// <summary>
        /// Lists every camera, checked when it belongs to the chosen group.
        /// </summary>
        private void LoadDevices()
        {
            string group = SelectedGroupName();
            DataTable devices = SQLite.GetDataTable(SQLite.dbPath_deviceList, "select deviceName,ip,model,MAC from " + SQLite.tableName_deviceList);
            HashSet<string> members;
            using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_belongs))
            {
                // With no group selected the parameter is null, and "groupName = null" matches no
                // row in SQL, so the member set is empty.
                members = new HashSet<string>(DB.Query<string>("select MAC from " + SQLite.tableName_Belongs + " where groupName = @groupName", new { groupName = group }));
            }
            deviceList.Items.Clear();
            foreach (DataRow row in devices.Rows)
            {
                deviceItem device = new deviceItem(row["deviceName"].ToString(), row["ip"].ToString(), row["model"].ToString(), row["MAC"].ToString());
                // The second argument is the check state: true when the camera's MAC is in the
                // member set.
                deviceList.Items.Add(device, members.Contains(device.MAC));
            }
            // Without a chosen group there is nothing to check cameras into, so the list and both
            // buttons are disabled.
            deviceList.Enabled = group != null;
            saveButton.Enabled = group != null;
            deleteButton.Enabled = group != null;
        }

        private void groupList_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDevices();
        }

        /// <summary>
        /// Adds a visible group. "All" and "USB Device" are refused: the Camera page lists them
        /// itself.
        /// </summary>
        private void createButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_group", "create", "click");
            // Trimmed first, so " All " is refused as well, and a name of spaces counts as empty.
            string name = groupName.Text.Trim();
            if (name == "" || name == "All" || name == "USB Device")
            {
                message.Text = "Please enter a group name other than \"All\" and \"USB Device\".";
                return;
            }
            using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_group))
            {
                // The count has no visible filter, so a name matching a hidden group is refused
                // too.
                if (DB.ExecuteScalar<long>("select count(*) from " + SQLite.tableName_group + " where groupName = @groupName", new { groupName = name }) > 0)
                {
                    message.Text = "This group already exists.";
                    return;
                }
                lock (SQLite.dbLock_group)
                {
                    DB.Execute("insert into " + SQLite.tableName_group + " (groupName,visible) values (@groupName,1)", new { groupName = name });
                }
            }
            groupName.Text = "";
            message.Text = "The group has been created.";
            managementForm.group_isUpdate = true;
            Reload();
            // Reload would keep the earlier selection, so the new group is selected here; that
            // selection change loads its (empty) device list.
            groupList.SelectedItem = groupList.Items.Cast<groupItem>().FirstOrDefault(x => x.GroupName == name);
        }

        /// <summary>
        /// Removes the chosen group with its belongslist and userViewList rows. Foreign keys are off,
        /// so each table's rows go by hand.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_group", "delete", "click");
            string group = SelectedGroupName();
            // The button is disabled without a selection; this guard also keeps a null name from
            // reaching the three deletes.
            if (group == null) return;
            var record = new { groupName = group };
            using (SQLiteConnection groupDB = new SQLiteConnection(SQLite.dbStr_group))
            {
                // Only a visible group row is removed.
                groupDB.Execute("delete from " + SQLite.tableName_group + " where groupName = @groupName and visible = 1", record);
            }
            using (SQLiteConnection belongsDB = new SQLiteConnection(SQLite.dbStr_belongs))
            {
                belongsDB.Execute("delete from " + SQLite.tableName_Belongs + " where groupName = @groupName", record);
            }
            using (SQLiteConnection userViewDB = new SQLiteConnection(SQLite.dbStr_userView))
            {
                userViewDB.Execute("delete from " + SQLite.tableName_userView + " where groupName = @groupName", record);
            }
            // Cleared before Reload, so the deleted name is not looked for again and the device
            // list ends disabled.
            groupList.SelectedItem = null;
            message.Text = "The group has been deleted.";
            managementForm.group_isUpdate = true;
            Reload();
        }

        /// <summary>
        /// Makes the checked cameras the chosen group's members.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_group", "save", "click");
            string group = SelectedGroupName();
            if (group == null) return;
            using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_belongs))
            {
                // Opened here because BeginTransaction needs an open connection.
                DB.Open();
                lock (SQLite.dbLock_belongs)
                {
                    using (SQLiteTransaction transaction = DB.BeginTransaction())
                    {
                        // The old members are deleted and each checked camera inserted in one
                        // transaction, so unchecked cameras leave the group. Example: with members
                        // A and B, checking B and C saves B and C.
                        DB.Execute("delete from " + SQLite.tableName_Belongs + " where groupName = @groupName", new { groupName = group }, transaction);
                        foreach (deviceItem device in deviceList.CheckedItems)
                        {
                            DB.Execute("insert into " + SQLite.tableName_Belongs + " (MAC,groupName) values (@MAC,@groupName)", new { MAC = device.MAC, groupName = group }, transaction);
                        }
                        transaction.Commit();
                    }
                }
            }
            message.Text = "The group's cameras have been saved.";
            managementForm.group_isUpdate = true;
        }
    }
}

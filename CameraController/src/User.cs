/*
 * Lists the accounts of the user table read through read.Open and lets them be added, edited or
 * deleted. It also records which groups and cameras a non-admin account sees, in the userView
 * SQLite table. Reload rebuilds the three lists and reselects the previous account; ShowAccount
 * then fills the detail controls and ticks the view lists from that account's userView rows. The
 * DataTable dt is shared state: each edit changes it, writes the whole table back with read.Save,
 * then reloads.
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
    /// Management › User: the accounts of user/user (columns "0" user name, "1" e-mail,
    /// "2" password, "3" name, "4" check, "5" role, where only "Admin" grants management), and for
    /// an account that is not an admin the groups and cameras it sees, kept in userViewList
    /// (group "All" stands for the camera list).
    /// </summary>
    public partial class User : Form
    {
        /// <summary>
        /// Used only to read the signed-in user name, so that account cannot be deleted.
        /// </summary>
        private Management managementForm;
        /// <summary>
        /// Rows of user/user as last read by Reload; SelectedAccount searches it, and add, save and
        /// delete edit it before saving it whole.
        /// </summary>
        private DataTable dt;

        public User(Management management)
        {
            InitializeComponent();
            managementForm = management;
        }

        /// <summary>
        /// The form refreshes itself each time it is shown.
        /// </summary>
        private void User_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible) Reload();
        }

        private void Reload()
        {
            // The selection is kept by name because clearing Items drops it; it is restored once
            // the lists are rebuilt.
            string chosen = accountList.SelectedItem as string;
            dt = read.Open("user/user", false);
            accountList.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                accountList.Items.Add(row["0"].ToString());
            }
            groupViewList.Items.Clear();
            // Only groups with visible = 1 are offered.
            foreach (DataRow row in SQLite.GetDataTable(SQLite.dbPath_group, "select groupName from " + SQLite.tableName_group + " where visible = 1").Rows)
            {
                groupViewList.Items.Add(new groupItem(row["groupName"].ToString()));
            }
            deviceViewList.Items.Clear();
            foreach (DataRow row in SQLite.GetDataTable(SQLite.dbPath_deviceList, "select deviceName,ip,model,MAC from " + SQLite.tableName_deviceList).Rows)
            {
                deviceViewList.Items.Add(new deviceItem(row["deviceName"].ToString(), row["ip"].ToString(), row["model"].ToString(), row["MAC"].ToString()));
            }
            accountList.SelectedItem = chosen;
            // Called here as well so the detail controls are reset even when no account is
            // reselected and no selection event fires.
            ShowAccount();
        }

        private DataRow SelectedAccount()
        {
            string name = accountList.SelectedItem as string;
            // Matches on column "0"; null when nothing is selected or the name is gone, and with
            // duplicate names the first row wins.
            return dt.Rows.Cast<DataRow>().FirstOrDefault(row => row["0"].ToString() == name);
        }

        private void accountList_SelectedIndexChanged(object sender, EventArgs e)
        {
            message.Text = "";
            ShowAccount();
        }

        /// <summary>
        /// Shows the chosen account's e-mail and role, and what it sees when it is not an admin.
        /// </summary>
        private void ShowAccount()
        {
            DataRow row = SelectedAccount();
            // The compare is exact and case-sensitive, so "admin" does not count.
            bool isAdmin = row != null && row["5"].ToString() == "Admin";
            emailOutput.Text = row == null ? "" : row["1"].ToString();
            adminCheck.Checked = isAdmin;
            newPassword.Text = "";
            // Stays empty when no account is chosen, so every box ends up unchecked.
            List<dynamic> views = new List<dynamic>();
            if (row != null)
            {
                using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_userView))
                {
                    // Rows come back dynamic, so groupName and MAC are read by column name below.
                    views = DB.Query("select groupName,MAC from " + SQLite.tableName_userView + " where userName = @userName", new { userName = row["0"].ToString() }).ToList();
                }
            }
            for (int i = 0; i < groupViewList.Items.Count; i++)
            {
                string group = (groupViewList.Items[i] as groupItem).GroupName;
                // A group is ticked when any of its view rows exists, whatever the MAC.
                groupViewList.SetItemChecked(i, views.Any(v => (string)v.groupName == group));
            }
            for (int i = 0; i < deviceViewList.Items.Count; i++)
            {
                string mac = (deviceViewList.Items[i] as deviceItem).MAC;
                // A camera is ticked only through an "All" row with its MAC. For example, rows
                // (Lobby, AA) and (All, BB) tick group Lobby and camera BB, but not camera AA.
                deviceViewList.SetItemChecked(i, views.Any(v => (string)v.groupName == "All" && (string)v.MAC == mac));
            }
            saveAccountButton.Enabled = row != null;
            deleteButton.Enabled = row != null;
            // An admin's view lists are disabled, since what it sees is not limited here.
            groupViewList.Enabled = row != null && !isAdmin;
            deviceViewList.Enabled = row != null && !isAdmin;
            saveViewButton.Enabled = row != null && !isAdmin;
        }

        /// <summary>
        /// Adds an account, checked as CreateAccount checks one; a user name that exists is refused.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_user", "add", "click");
            string name = userName.Text;
            if (!FormatChecker.IsValidUsername(name))
            {
                message.Text = "The account should be at least 5, but no more than 30 characters.";
            }
            else if (!FormatChecker.IsValidPassword(password.Text))
            {
                message.Text = "The password should be at least 5, but no more than 32 characters.";
            }
            else if (!FormatChecker.IsValidEmail(email.Text))
            {
                message.Text = "Email address appears to be invalid.";
            }
            else if (dt.Rows.Cast<DataRow>().Any(row => row["0"].ToString() == name))
            {
                message.Text = "This user name already exists.";
            }
            else
            {
                // Values in column order: the user name also fills "3", and "4" is left empty.
                dt.Rows.Add(name, email.Text, password.Text, name, "", newAdminCheck.Checked ? "Admin" : "");
                read.Save(dt, "user/user", false);
                userName.Text = "";
                email.Text = "";
                password.Text = "";
                newAdminCheck.Checked = false;
                // The list must be rebuilt first so the new name exists before it is selected.
                Reload();
                accountList.SelectedItem = name;
                message.Text = "The account has been added.";
            }
        }

        /// <summary>
        /// Saves the chosen account's role, and its password when a new one is typed.
        /// </summary>
        private void saveAccountButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_user", "save", "click");
            DataRow row = SelectedAccount();
            if (row == null) return;
            // A blank new password means the current one is kept.
            if (newPassword.Text != "" && !FormatChecker.IsValidPassword(newPassword.Text))
            {
                message.Text = "The password should be at least 5, but no more than 32 characters.";
                return;
            }
            if (newPassword.Text != "") row["2"] = newPassword.Text;
            // The role is always rewritten from the checkbox, even when only the password changed.
            row["5"] = adminCheck.Checked ? "Admin" : "";
            read.Save(dt, "user/user", false);
            Reload();
            message.Text = "The account has been saved.";
        }

        /// <summary>
        /// Deletes the chosen account and what it sees, unless it is the one signed in.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_user", "delete", "click");
            DataRow row = SelectedAccount();
            if (row == null) return;
            string name = row["0"].ToString();
            // Compared by user name with the account the management window was opened for.
            if (name == managementForm.frm.userName)
            {
                message.Text = "The signed-in account cannot be deleted.";
                return;
            }
            dt.Rows.Remove(row);
            read.Save(dt, "user/user", false);
            // The view rows are removed after the user table is saved.
            using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_userView))
            {
                DB.Execute("delete from " + SQLite.tableName_userView + " where userName = @userName", new { userName = name });
            }
            // Clearing the selection keeps Reload from trying to reselect the removed name.
            accountList.SelectedItem = null;
            Reload();
            message.Text = "The account has been deleted.";
        }

        /// <summary>
        /// Saves what the chosen account sees: each checked group with the cameras that belong to
        /// it, and each checked camera under "All".
        /// </summary>
        private void saveViewButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management_user", "save_view", "click");
            DataRow row = SelectedAccount();
            if (row == null) return;
            string name = row["0"].ToString();
            using (SQLiteConnection DB = new SQLiteConnection(SQLite.dbStr_userView))
            {
                DB.Open();
                // Taking SQLite.dbLock_userView serialises this rewrite with other code that takes
                // the same lock.
                lock (SQLite.dbLock_userView)
                {
                    using (SQLiteTransaction transaction = DB.BeginTransaction())
                    {
                        // The old rows are deleted and new ones inserted in one transaction; if
                        // anything throws before Commit, disposing the transaction rolls it all
                        // back.
                        DB.Execute("delete from " + SQLite.tableName_userView + " where userName = @userName", new { userName = name }, transaction);
                        // "insert or ignore" skips a row the table's constraints reject, such as a
                        // repeat, instead of failing the whole save.
                        string insert = "insert or ignore into " + SQLite.tableName_userView + " (userName,groupName,MAC) values (@userName,@groupName,@MAC)";
                        foreach (groupItem group in groupViewList.CheckedItems)
                        {
                            // A ticked group expands to one row per camera listed in Belongs at
                            // save time. A group with no cameras therefore adds no row and shows
                            // unticked next time.
                            foreach (string mac in DB.Query<string>("select MAC from " + SQLite.tableName_Belongs + " where groupName = @groupName", new { groupName = group.GroupName }, transaction))
                            {
                                DB.Execute(insert, new { userName = name, groupName = group.GroupName, MAC = mac }, transaction);
                            }
                        }
                        foreach (deviceItem device in deviceViewList.CheckedItems)
                        {
                            // Individually ticked cameras are stored under "All", which is how
                            // ShowAccount reads them back.
                            DB.Execute(insert, new { userName = name, groupName = "All", MAC = device.MAC }, transaction);
                        }
                        transaction.Commit();
                    }
                }
            }
            message.Text = "What the account sees has been saved.";
        }
    }
}

/*
 * Hosts the management screen: three tab buttons swap the Device, Group and User child forms
 * inside one panel, and two icon buttons open an about dialog or log out through the owning
 * MainPage. The child forms are built once in the constructor and reused, so their state survives
 * tab switches. activeForm tracks which form is docked now. Each tab and icon click is first
 * logged through UserExperience.WriteToCSV, and the icons change image on hover, press and
 * release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CameraController
{
    public partial class Management : Form
    {
        /// <summary>
        /// Owning page; Logout_Click calls its CloseMainPage to leave this screen.
        /// </summary>
        public MainPage frm;
        public Device deviceForm;
        private Group groupForm;
        private User userForm;
        public bool isUpdate = false;
        public bool group_isUpdate = false;
        /// <summary>
        /// Handed on to the about dialog in information_Click.
        /// </summary>
        public string Win_Version = "";

        /// <summary>
        /// The child forms receive this instance so they can reach back into it. The Device tab is
        /// highlighted and shown first, matching deviceButton_Click.
        /// </summary>
        public Management(MainPage form, string Win_Version)
        {
            InitializeComponent();
            this.Win_Version = Win_Version;
            deviceForm = new Device(this);
            groupForm = new Group(this);
            userForm = new User(this);
            frm = form;
            deviceButton.ForeColor = Color.FromArgb(24, 200, 255);
            openChildFormInPanel(deviceForm);
        }

        /// <summary>
        /// The child form now docked in tabPanel, or null before the first call.
        /// </summary>
        Form activeForm = null;
        private void openChildFormInPanel(Form childForm)
        {
            try
            {
                // Forms named realTimeVideo or workScheduleMain are closed. Any other form is only
                // removed from the panel, so the reused tab forms keep their state and can be
                // added again.
                if (activeForm != null)
                    if (activeForm.Name == "realTimeVideo" || activeForm.Name == "workScheduleMain")
                        activeForm.Close();
                    else
                        tabPanel.Controls.Remove(activeForm);
                activeForm = childForm;
                // A Form cannot be added to a control collection while TopLevel is true, so it
                // becomes a plain child control before it is docked.
                childForm.TopLevel = false;
                childForm.FormBorderStyle = FormBorderStyle.None;
                childForm.Dock = DockStyle.Fill;
                tabPanel.Controls.Add(childForm);
                tabPanel.Tag = childForm;
                childForm.BringToFront();
                childForm.Show();
            }
            catch (Exception e)
            {
                // A failure while swapping forms is shown to the user and does not propagate out
                // of the click handler.
                MessageBox.Show(e.Message);

            }
        }


        private void deviceButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management", "tab_device", "click");
            // The selected tab gets the accent color and the other two go back to white; each tab
            // handler repeats this pattern.
            deviceButton.ForeColor = Color.FromArgb(24, 200, 255);
            groupButton.ForeColor = Color.White;
            userButton.ForeColor = Color.White;
            openChildFormInPanel(deviceForm);
        }

        private void groupButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management", "tab_group", "click");
            deviceButton.ForeColor = Color.White;
            groupButton.ForeColor = Color.FromArgb(24, 200, 255);
            userButton.ForeColor = Color.White;
            // The group form is refreshed on every visit, while the device and user forms are
            // shown as they were left.
            groupForm.Reload();
            openChildFormInPanel(groupForm);
        }

        private void userButton_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("management", "tab_user", "click");
            deviceButton.ForeColor = Color.White;
            groupButton.ForeColor = Color.White;
            userButton.ForeColor = Color.FromArgb(24, 200, 255);
            openChildFormInPanel(userForm);
        }

        private void information_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("main", "about", "click");
            using Information about = new Information(Win_Version);
            about.ShowDialog(this);
        }

        private void Logout_Click(object sender, EventArgs e)
        {
            UserExperience.WriteToCSV("main", "logout", "click");
            frm.CloseMainPage();
        }

        private void information_MouseEnter(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = global::CameraController.Properties.Resources.information_Property_1_hover;
        }
        private void information_MouseLeave(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = global::CameraController.Properties.Resources.icon_page_information;
        }

        private void information_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = global::CameraController.Properties.Resources.information_Property_1_pressed;
        }

        private void information_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            // Release restores the resting image, not the hover one, even though the pointer is
            // still over the icon.
            p.Image = global::CameraController.Properties.Resources.icon_page_information;
        }
        private void Logout_MouseEnter(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = global::CameraController.Properties.Resources.logout_Property_1_hover;
        }
        private void Logout_MouseLeave(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = global::CameraController.Properties.Resources.icon_page_export;
        }

        private void Logout_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = global::CameraController.Properties.Resources.logout_Property_1_pressed;
        }

        private void Logout_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Image = global::CameraController.Properties.Resources.icon_page_export;
        }


    }
}

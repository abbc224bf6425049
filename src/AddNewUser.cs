/*
 * A WinForms dialog that creates or updates a login row in the userInfo table. The constructor
 * either locks the form to a first "razoradmin" Admin account (Globals.forceAdmin) or fills the
 * user and group combo boxes from the database. Leaving or picking a user ID sets the shared flag
 * Globals.updateToExistingUser to 1 (update) or 0 (insert). done_Click reads that flag to choose
 * its validation rules and whether it builds an UPDATE or an INSERT. The text-changed handlers
 * clear the red highlighting that failed validation leaves on fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    public partial class AddNewUser : Form
    {
        public AddNewUser()
        {
            InitializeComponent();
            // With no control box, Done and Cancel are the only ways to close the dialog, so the
            // forced-admin exit in cancelThis_Click cannot be bypassed.
            ControlBox = false;
            // Reset before any selection event runs, so each dialog starts in insert mode.
            Globals.updateToExistingUser = 0;
            // Days starts at "0" and is editable only while expirePassword is checked; done_Click
            // converts this text to an int even when expiry is off.
            days.Text = "0";
            days.Enabled = false;
            // Forced-admin mode hides the expiry, change and lock options and fixes the group to
            // Admin. The only user ID offered is "razoradmin".
            if (Globals.forceAdmin)
            {
                razorGroup.Text = "Admin";
                razorGroup.Enabled = false;
                expirePassword.Visible = false;
                expireDays.Visible = false;
                days.Visible = false;
                mustChange.Visible = false;
                userLocked.Visible = false;
                thisUser.ForeColor = Color.Black;
                thisPassword.ForeColor = Color.Black;
                repeatPassword.ForeColor = Color.Black;
                whichGroup.ForeColor = Color.Black;
                this.BackColor = Color.FromArgb(255, 255, 255, 192);
                this.Text = "Caution! Creating Razor Administrator Administrative Account.";
                userID.Items.Add("razoradmin");
                // Setting the index raises userID_SelectedIndexChanged, which sees "razoradmin"
                // and keeps the flag at 0 without prompting.
                userID.SelectedIndex = 0;
            }
            else
            {
                DatabaseConnect databaseConnect = new DatabaseConnect();
                // Both queries exclude Admin rows, so the lists offer only non-admin users and
                // their groups.
                string[] users = databaseConnect.Select("rz_LoginData", "userInfo", "userID", "WHERE RazorGroup <> 'Admin'");
                string[] groups = databaseConnect.Select("rz_LoginData", "userInfo", "RazorGroup", "WHERE RazorGroup <> 'Admin'");
                // Nulls are dropped first, so the later null checks and breaks never fire. If a
                // list ends up empty, indexing [0] throws into the empty catch.
                users = users.Where(c => c != null).ToArray();
                groups = groups.Where(c => c != null).ToArray();
                try
                {
                    // Groups are filled before users. An empty group list therefore throws before
                    // any user is added, and the user list stays empty.
                    if (groups[0] != null)
                    {
                        foreach (string name in groups)
                        {
                            if (name != null)
                                razorGroup.Items.Add(name);
                            else
                                break;
                        }
                    }
                    if (users[0] != null)
                    {
                        foreach (string name in users)
                        {
                            if (name != null)
                                userID.Items.Add(name);
                            else
                                break;
                        }
                    }
                }
                catch { }
            }

        }

        private void expirePassword_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the days box editable only while expiry is chosen.
            days.Enabled = expirePassword.Checked;
        }

        private void mustChange_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A locked account gets no password, group or expiry edits, so those controls are disabled
        /// together.
        /// </summary>
        private void userLocked_CheckedChanged(object sender, EventArgs e)
        {
            if (userLocked.Checked)
            {
                expirePassword.Enabled = false;
                mustChange.Enabled = false;
                razorGroup.Enabled = false;
                whichGroup.Enabled = false;
                firstPassword.Enabled = false;
                secondPassword.Enabled = false;
                expireDays.Enabled = false;
                days.Enabled = false;
                thisPassword.Enabled = false;
                repeatPassword.Enabled = false;
            }

            else
            {
                expirePassword.Enabled = true;
                mustChange.Enabled = true;
                razorGroup.Enabled = true;
                whichGroup.Enabled = true;
                firstPassword.Enabled = true;
                secondPassword.Enabled = true;
                expireDays.Enabled = true;
                // Re-enabling days follows the expiry checkbox rather than turning it on outright.
                days.Enabled = expirePassword.Checked;
                thisPassword.Enabled = true;
                repeatPassword.Enabled = true;
            }
            
        }

        /// <summary>
        /// Validates the form in a fixed order, stopping at the first failure, then builds one SQL
        /// statement and closes the dialog.
        /// </summary>
        private void done_Click(object sender, EventArgs e)
        {
            //validate information
            string hashedPassword = null;
            if (userID.Text == "")
            {
                userID.BackColor = Color.LightCoral;
                MessageBox.Show("No user ID entered");
                return;
            }

            // The minimum length is tested only for new users (flag 0), so existing IDs shorter
            // than 8 can still be updated.
            if (userID.Text.Length < 8 && Globals.updateToExistingUser == 0)
            {
                userID.BackColor = Color.LightCoral;
                MessageBox.Show("The user id must be between 8 and 16 charectors in length.", "User ID Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            //tests on password
            if (userLocked.Checked == false)
            {
                if (string.IsNullOrEmpty(firstPassword.Text) || string.IsNullOrEmpty(secondPassword.Text))
                {
                    MessageBox.Show("One or more of the password fields are empty. Please enter matching passwords.", "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (firstPassword.Text != secondPassword.Text)
                {
                    firstPassword.Clear();
                    secondPassword.Clear();
                    firstPassword.BackColor = Color.LightCoral;
                    secondPassword.BackColor = Color.LightCoral;
                    MessageBox.Show("The Passwords do not match. Please try again.", "Mismatched Passwords", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //this function will check that the password meets standards
                PasswordCheck passwordStandards = new PasswordCheck();
                // Any return value other than 1 counts as a failed standards check.
                int valid = passwordStandards.checkPassword(firstPassword.Text);
                if (valid != 1)
                {
                    firstPassword.Clear();
                    secondPassword.Clear();
                    firstPassword.BackColor = Color.LightCoral;
                    secondPassword.BackColor = Color.LightCoral;
                    MessageBox.Show("The password does not meet password standards." + Environment.NewLine +
                        "The password must be between 8 and 16 characters long " + Environment.NewLine +
                        "One uppercase" + Environment.NewLine +
                        "One number" + Environment.NewLine +
                        "and one Special Character", "Password Strength Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    //set the password to a hash
                    hashedPassword = MD5Generator.GetMd5Hash(MD5.Create(), firstPassword.Text);
                }

                if (razorGroup.Text == "")
                {
                    MessageBox.Show("No Razor Group entered");
                    return;
                }

                // The 8–16 group-name length rule applies only to new non-admin users.
                // Forced-admin mode skips it because the group is fixed to Admin.
                if (Globals.forceAdmin == false && Globals.updateToExistingUser == 0)
                {
                    if (razorGroup.Text.Length < 8 || razorGroup.Text.Length > 16)
                    {
                        MessageBox.Show("The Razor group name must be between 8 and 16 characters in length.", "Razor Group Naming Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Only an integer is required; the out value is discarded, and the text is
                // converted again below.
                if (expirePassword.Checked && !int.TryParse(days.Text, out _))
                {
                    MessageBox.Show("Since you've selected to expire this password, you need to enter how long it its active.", "Password Expiration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    days.BackColor = Color.LightCoral;
                    return;
                }

                
            }

            DatabaseConnect databaseConnect = new DatabaseConnect();
            // Escaping lets the user ID and group be embedded inside single-quoted SQL literals.
            string safeUserID = MySqlHelper.EscapeString(userID.Text);
            string safeGroup = MySqlHelper.EscapeString(razorGroup.Text);
            //update Database
            string sqlUpdate = null;
            if (userLocked.Checked)
                hashedPassword = "*LOCKED*";
            // The flag set by userID_Leave or userID_SelectedIndexChanged decides between an
            // UPDATE and an INSERT.
            if (Globals.updateToExistingUser == 1)
                sqlUpdate = "UPDATE userInfo SET ";
            else
                sqlUpdate = "INSERT INTO userInfo (UserID,Passwd,DoesPasswordExpire,HowManyDaysIfSetToExpire,ExpireDate,RazorGroup) VALUES (";
            //date
            DateTime expireD = DateTime.Now;
            // For example, with expiry on and days "30", the date is now plus 30 days. With expiry
            // off, ExpireDate is simply the current time.
            if (expirePassword.Checked)
                expireD = expireD.AddDays(Convert.ToInt32(days.Text));
            string dateToString = expireD.ToString("yyyy-MM-dd HH:mm:ss");
            
            // The update check comes before forceAdmin, so an update never takes the admin insert
            // branch.
            if (Globals.updateToExistingUser == 1)
            {
                // Updating a locked user changes only the password column, leaving expiry and
                // group as stored.
                if (userLocked.Checked == true)
                    sqlUpdate = sqlUpdate + "Passwd='*LOCKED*' WHERE UserID='" + safeUserID + "'";
                else
                {
                    // Convert.ToInt32 of a bool stores 1 for checked and 0 for unchecked.
                    sqlUpdate = sqlUpdate + "Passwd='" + hashedPassword + "', DoesPasswordExpire=" + Convert.ToInt32(expirePassword.Checked);
                    sqlUpdate = sqlUpdate + ", HowManyDaysIfSetToExpire=" + Convert.ToInt32(days.Text) + ", ExpireDate='" + dateToString;
                    sqlUpdate = sqlUpdate + "', RazorGroup='" + safeGroup;
                    sqlUpdate = sqlUpdate + "' WHERE UserID='" + safeUserID + "'";
                }
            }
            else if (Globals.forceAdmin == false)
            {
                // Values follow the column order of the INSERT prefix: UserID, Passwd,
                // DoesPasswordExpire, HowManyDaysIfSetToExpire, ExpireDate, RazorGroup.
                sqlUpdate = sqlUpdate + "'" + safeUserID + "', ";
                sqlUpdate = sqlUpdate + "'" + hashedPassword + "', ";
                sqlUpdate = sqlUpdate + Convert.ToInt32(expirePassword.Checked) + ", ";
                sqlUpdate = sqlUpdate + Convert.ToInt32(days.Text) + ", ";
                sqlUpdate = sqlUpdate + "'" + dateToString + "', ";
                sqlUpdate = sqlUpdate + "'" + safeGroup + "')";
            }
            else
            {
                //the admin tool is forcing the very first admin account to be created
                sqlUpdate = "INSERT INTO userInfo (UserID,Passwd,DoesPasswordExpire,HowManyDaysIfSetToExpire,ExpireDate,Role,RazorGroup) VALUES (";
                sqlUpdate = sqlUpdate + "'" + safeUserID + "', ";
                sqlUpdate = sqlUpdate + "'" + hashedPassword + "', ";
                sqlUpdate = sqlUpdate + Convert.ToInt32(expirePassword.Checked) + ", ";
                sqlUpdate = sqlUpdate + Convert.ToInt32(days.Text) + ", ";
                sqlUpdate = sqlUpdate + "'" + dateToString + "', ";
                //roles
                sqlUpdate = sqlUpdate + "'Admin', ";
                sqlUpdate = sqlUpdate + "'Admin')";
                //end the insert query
            }
            databaseConnect.Update("rz_LoginData", sqlUpdate);
            Close();


        }

        /// <summary>
        /// Resets the fields to their constructor defaults. It leaves Globals.updateToExistingUser
        /// unchanged.
        /// </summary>
        private void clearThis_Click(object sender, EventArgs e)
        {
            days.Text = "0";
            days.Enabled = false;
            expirePassword.Checked = false;
            mustChange.Checked = false;
            userID.Text = "";
            userID.BackColor = Color.White;
            firstPassword.Clear();
            secondPassword.Clear();
            // When a group was selected, the selection returns to the first item.
            if (razorGroup.SelectedIndex > -1)
                razorGroup.SelectedIndex = 0;
            userLocked.Checked = false;

        }

        /// <summary>
        /// The form is closed first. In forced-admin mode the whole program then ends, because it
        /// cannot run without an admin login.
        /// </summary>
        private void cancelThis_Click(object sender, EventArgs e)
        {
            //this exits the program if the user is forced to add an admin account
            Close();
            if (Globals.forceAdmin)
            {
                MessageBox.Show("Closing the Admin Tool as it can not continue without an Administrative Login", "Closing the Admin Program", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Application.Exit is used when a message loop is running; otherwise the process
                // ends with exit code 1.
                if (Application.MessageLoop)
                    Application.Exit();
                else       
                    Environment.Exit(1);
            }
        }

        private void userID_TextChanged(object sender, EventArgs e)
        {
            // Clears the red highlight done_Click sets on a missing or short ID.
            userID.BackColor = Color.White;
        }

        /// <summary>
        /// Both password boxes are reset together because done_Click highlights them as a pair.
        /// </summary>
        private void firstPassword_TextChanged(object sender, EventArgs e)
        {
            firstPassword.BackColor = Color.White;
            secondPassword.BackColor = Color.White;
        }

        private void secondPassword_TextChanged(object sender, EventArgs e)
        {
            firstPassword.BackColor = Color.White;
            secondPassword.BackColor = Color.White;
        }

        /// <summary>
        /// Clears the red highlight set when expiry is checked but days is not an integer.
        /// </summary>
        private void days_TextChanged(object sender, EventArgs e)
        {
            days.BackColor = Color.White;
        }

        /// <summary>
        /// Checks whether the typed user ID already has a stored password row and sets the update
        /// flag from the user's answer.
        /// </summary>
        private void userID_Leave(object sender, EventArgs e)
        {
            DatabaseConnect databaseConnect = new DatabaseConnect();
            var storedPassword = databaseConnect
                .Select("rz_LoginData", "userInfo", "Passwd", "WHERE UserID='" + MySqlHelper.EscapeString(userID.Text) + "'");
                // A non-null first value means the ID exists, and the user is asked whether this
                // is an update: Yes sets 1, No sets 0.
                if(storedPassword[0] != null)
                {
                    var updateAlert = MessageBox.Show("Are you updating information for ths user?", "This user already exists.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (updateAlert == DialogResult.Yes)
                    {
                        Globals.updateToExistingUser = 1;
                        return;
                    }
                    if (updateAlert == DialogResult.No)
                    {
                        Globals.updateToExistingUser = 0;
                    }
                    return;
                }
                // No stored row means the ID is new, so the form inserts.
                Globals.updateToExistingUser = 0;
        }

        /// <summary>
        /// Choosing from the list prompts for update mode, except for "razoradmin", which is always
        /// treated as a new insert.
        /// </summary>
        private void userID_SelectedIndexChanged(object sender, EventArgs e)
        {
            userID.BackColor = Color.White;
            if (userID.Text == "razoradmin")
            {
                Globals.updateToExistingUser = 0;
            }
            else
            {
                var updateAlert = MessageBox.Show("Are you updating information for ths user?", "This user already exists.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (updateAlert == DialogResult.Yes)
                {
                    Globals.updateToExistingUser = 1;
                    return;
                }
                if (updateAlert == DialogResult.No)
                {
                    Globals.updateToExistingUser = 0;
                }
            }
            

        }
    }
}

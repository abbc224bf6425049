/*
 * Lists non-Admin user IDs from the userInfo table and deletes the one chosen. The constructor
 * fills the combo box once via RefreshUsers, and Delete sends a DELETE through DatabaseConnect,
 * then closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;


namespace RazorAdministrationTool
{

    public class DropLocalUser : Form
    {
        private System.ComponentModel.IContainer components;
        private Button DeleteUser;
        private Button CancelDelete;
        private ComboBox UserToDrop;
        private Label label1;

        public DropLocalUser()
        {
            InitializeComponent();
            RefreshUsers();
        }

        public void RefreshUsers()
        {
            var database=new DatabaseConnect();
            string[] users = database.Select("rz_LoginData", "userInfo", "userID", "WHERE RazorGroup <> 'Admin'");
            users = users.Where(c => c != null).ToArray(); // eliminate the null values
            try
            {
                // With no rows left after filtering, users[0] throws IndexOutOfRangeException and
                // the empty catch leaves the list empty.
                if (users[0] != null)
                {
                    foreach (string record in users)
                    {
                        if (record == null)
                            break;
                        UserToDrop.Items.Add(record);
                    }          
                }
            }
            catch { }
            
        }

        private void DeleteUser_Click(object sender, EventArgs e)
        {
            // Text is read rather than the selected item, so a typed name is used as entered.
            string uid = UserToDrop.Text;

            var dropuid = new DatabaseConnect();
            // The RazorGroup <> 'Admin' test is repeated here, so an Admin ID typed into the box
            // matches no row.
            dropuid.Delete("rz_LoginData", "userInfo", "WHERE userID='" + MySqlHelper.EscapeString(uid) + "' AND RazorGroup <> 'Admin'");
            this.Close();
        }

        private void CancelDelete_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DeleteUser = new Button();
            this.CancelDelete = new Button();
            this.UserToDrop = new ComboBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // DeleteUser
            // 
            this.DeleteUser.Location = new System.Drawing.Point(15, 63);
            this.DeleteUser.Name = "DeleteUser";
            this.DeleteUser.Size = new System.Drawing.Size(75, 23);
            this.DeleteUser.TabIndex = 0;
            this.DeleteUser.Text = "Delete User";
            this.DeleteUser.UseVisualStyleBackColor = true;
            this.DeleteUser.Click += new EventHandler(this.DeleteUser_Click);
            // 
            // CancelDelete
            // 
            this.CancelDelete.Location = new System.Drawing.Point(212, 63);
            this.CancelDelete.Name = "CancelDelete";
            this.CancelDelete.RightToLeft = RightToLeft.No;
            this.CancelDelete.Size = new System.Drawing.Size(75, 23);
            this.CancelDelete.TabIndex = 1;
            this.CancelDelete.Text = "Cancel";
            this.CancelDelete.UseVisualStyleBackColor = true;
            this.CancelDelete.Click += new EventHandler(this.CancelDelete_Click);
            // 
            // UserToDrop
            // 
            this.UserToDrop.FormattingEnabled = true;
            this.UserToDrop.Location = new System.Drawing.Point(166, 21);
            this.UserToDrop.Name = "UserToDrop";
            this.UserToDrop.Size = new System.Drawing.Size(121, 21);
            this.UserToDrop.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Select User to Delete";
            // 
            // DropLocalUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(320, 114);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UserToDrop);
            this.Controls.Add(this.CancelDelete);
            this.Controls.Add(this.DeleteUser);
            this.Name = "DropLocalUser";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Drop Local User";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}

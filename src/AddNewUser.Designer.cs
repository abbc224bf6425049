namespace RazorAdministrationTool
{
    partial class AddNewUser
    {
        private System.ComponentModel.IContainer components = null;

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
            this.thisUser = new System.Windows.Forms.Label();
            this.thisPassword = new System.Windows.Forms.Label();
            this.repeatPassword = new System.Windows.Forms.Label();
            this.whichGroup = new System.Windows.Forms.Label();
            this.expireDays = new System.Windows.Forms.Label();
            this.expirePassword = new System.Windows.Forms.CheckBox();
            this.mustChange = new System.Windows.Forms.CheckBox();
            this.userLocked = new System.Windows.Forms.CheckBox();
            this.done = new System.Windows.Forms.Button();
            this.cancelThis = new System.Windows.Forms.Button();
            this.clearThis = new System.Windows.Forms.Button();
            this.days = new System.Windows.Forms.TextBox();
            this.firstPassword = new System.Windows.Forms.TextBox();
            this.secondPassword = new System.Windows.Forms.TextBox();
            this.razorGroup = new System.Windows.Forms.ComboBox();
            this.userID = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // thisUser
            // 
            this.thisUser.AutoSize = true;
            this.thisUser.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thisUser.Location = new System.Drawing.Point(25, 31);
            this.thisUser.Name = "thisUser";
            this.thisUser.Size = new System.Drawing.Size(57, 16);
            this.thisUser.TabIndex = 0;
            this.thisUser.Text = "User ID:";
            // 
            // thisPassword
            // 
            this.thisPassword.AutoSize = true;
            this.thisPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thisPassword.Location = new System.Drawing.Point(25, 72);
            this.thisPassword.Name = "thisPassword";
            this.thisPassword.Size = new System.Drawing.Size(73, 16);
            this.thisPassword.TabIndex = 1;
            this.thisPassword.Text = "Password:";
            // 
            // repeatPassword
            // 
            this.repeatPassword.AutoSize = true;
            this.repeatPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repeatPassword.Location = new System.Drawing.Point(25, 113);
            this.repeatPassword.Name = "repeatPassword";
            this.repeatPassword.Size = new System.Drawing.Size(127, 16);
            this.repeatPassword.TabIndex = 2;
            this.repeatPassword.Text = "Confirm Password:";
            // 
            // whichGroup
            // 
            this.whichGroup.AutoSize = true;
            this.whichGroup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whichGroup.Location = new System.Drawing.Point(28, 147);
            this.whichGroup.Name = "whichGroup";
            this.whichGroup.Size = new System.Drawing.Size(92, 16);
            this.whichGroup.TabIndex = 3;
            this.whichGroup.Text = "Razor Group:";
            // 
            // expireDays
            // 
            this.expireDays.AutoSize = true;
            this.expireDays.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expireDays.Location = new System.Drawing.Point(31, 213);
            this.expireDays.Name = "expireDays";
            this.expireDays.Size = new System.Drawing.Size(190, 16);
            this.expireDays.TabIndex = 4;
            this.expireDays.Text = "Days until Password Expires:";
            // 
            // expirePassword
            // 
            this.expirePassword.AutoSize = true;
            this.expirePassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expirePassword.Location = new System.Drawing.Point(31, 182);
            this.expirePassword.Name = "expirePassword";
            this.expirePassword.Size = new System.Drawing.Size(141, 20);
            this.expirePassword.TabIndex = 5;
            this.expirePassword.Text = "Expire Password?";
            this.expirePassword.UseVisualStyleBackColor = true;
            this.expirePassword.CheckedChanged += new System.EventHandler(this.expirePassword_CheckedChanged);
            // 
            // mustChange
            // 
            this.mustChange.AutoSize = true;
            this.mustChange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mustChange.Location = new System.Drawing.Point(34, 253);
            this.mustChange.Name = "mustChange";
            this.mustChange.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mustChange.Size = new System.Drawing.Size(206, 20);
            this.mustChange.TabIndex = 7;
            this.mustChange.Text = "User Must Change Password";
            this.mustChange.UseVisualStyleBackColor = true;
            this.mustChange.CheckedChanged += new System.EventHandler(this.mustChange_CheckedChanged);
            // 
            // userLocked
            // 
            this.userLocked.AutoSize = true;
            this.userLocked.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userLocked.Location = new System.Drawing.Point(151, 288);
            this.userLocked.Name = "userLocked";
            this.userLocked.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.userLocked.Size = new System.Drawing.Size(89, 20);
            this.userLocked.TabIndex = 8;
            this.userLocked.Text = "Lock User";
            this.userLocked.UseVisualStyleBackColor = true;
            this.userLocked.CheckedChanged += new System.EventHandler(this.userLocked_CheckedChanged);
            // 
            // done
            // 
            this.done.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.done.Location = new System.Drawing.Point(28, 335);
            this.done.Name = "done";
            this.done.Size = new System.Drawing.Size(76, 23);
            this.done.TabIndex = 9;
            this.done.Text = "Done";
            this.done.UseVisualStyleBackColor = true;
            this.done.Click += new System.EventHandler(this.done_Click);
            // 
            // cancelThis
            // 
            this.cancelThis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelThis.Location = new System.Drawing.Point(308, 335);
            this.cancelThis.Name = "cancelThis";
            this.cancelThis.Size = new System.Drawing.Size(75, 23);
            this.cancelThis.TabIndex = 11;
            this.cancelThis.Text = "Cancel";
            this.cancelThis.UseVisualStyleBackColor = true;
            this.cancelThis.Click += new System.EventHandler(this.cancelThis_Click);
            // 
            // clearThis
            // 
            this.clearThis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearThis.Location = new System.Drawing.Point(165, 335);
            this.clearThis.Name = "clearThis";
            this.clearThis.Size = new System.Drawing.Size(75, 23);
            this.clearThis.TabIndex = 10;
            this.clearThis.Text = "Clear";
            this.clearThis.UseVisualStyleBackColor = true;
            this.clearThis.Click += new System.EventHandler(this.clearThis_Click);
            // 
            // days
            // 
            this.days.Location = new System.Drawing.Point(227, 213);
            this.days.Name = "days";
            this.days.Size = new System.Drawing.Size(39, 20);
            this.days.TabIndex = 6;
            this.days.TextChanged += new System.EventHandler(this.days_TextChanged);
            // 
            // firstPassword
            // 
            this.firstPassword.BackColor = System.Drawing.Color.White;
            this.firstPassword.Location = new System.Drawing.Point(227, 72);
            this.firstPassword.Name = "firstPassword";
            this.firstPassword.Size = new System.Drawing.Size(133, 20);
            this.firstPassword.TabIndex = 2;
            this.firstPassword.UseSystemPasswordChar = true;
            this.firstPassword.TextChanged += new System.EventHandler(this.firstPassword_TextChanged);
            // 
            // secondPassword
            // 
            this.secondPassword.Location = new System.Drawing.Point(227, 108);
            this.secondPassword.Name = "secondPassword";
            this.secondPassword.Size = new System.Drawing.Size(133, 20);
            this.secondPassword.TabIndex = 3;
            this.secondPassword.UseSystemPasswordChar = true;
            this.secondPassword.TextChanged += new System.EventHandler(this.secondPassword_TextChanged);
            // 
            // razorGroup
            // 
            this.razorGroup.FormattingEnabled = true;
            this.razorGroup.Location = new System.Drawing.Point(227, 141);
            this.razorGroup.Name = "razorGroup";
            this.razorGroup.Size = new System.Drawing.Size(133, 21);
            this.razorGroup.TabIndex = 4;
            // 
            // userID
            // 
            this.userID.FormattingEnabled = true;
            this.userID.Location = new System.Drawing.Point(227, 30);
            this.userID.Name = "userID";
            this.userID.Size = new System.Drawing.Size(133, 21);
            this.userID.TabIndex = 1;
            this.userID.SelectedIndexChanged += new System.EventHandler(this.userID_SelectedIndexChanged);
            this.userID.TextChanged += new System.EventHandler(this.userID_TextChanged);
            this.userID.Leave += new System.EventHandler(this.userID_Leave);
            // 
            // AddNewUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 375);
            this.ControlBox = false;
            this.Controls.Add(this.userID);
            this.Controls.Add(this.razorGroup);
            this.Controls.Add(this.secondPassword);
            this.Controls.Add(this.firstPassword);
            this.Controls.Add(this.days);
            this.Controls.Add(this.clearThis);
            this.Controls.Add(this.cancelThis);
            this.Controls.Add(this.done);
            this.Controls.Add(this.userLocked);
            this.Controls.Add(this.mustChange);
            this.Controls.Add(this.expirePassword);
            this.Controls.Add(this.expireDays);
            this.Controls.Add(this.whichGroup);
            this.Controls.Add(this.repeatPassword);
            this.Controls.Add(this.thisPassword);
            this.Controls.Add(this.thisUser);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AddNewUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add or Update a User";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label thisUser;
        private System.Windows.Forms.Label thisPassword;
        private System.Windows.Forms.Label repeatPassword;
        private System.Windows.Forms.Label whichGroup;
        private System.Windows.Forms.Label expireDays;
        private System.Windows.Forms.CheckBox expirePassword;
        private System.Windows.Forms.CheckBox mustChange;
        private System.Windows.Forms.CheckBox userLocked;
        private System.Windows.Forms.Button done;
        private System.Windows.Forms.Button cancelThis;
        private System.Windows.Forms.Button clearThis;
        private System.Windows.Forms.TextBox days;
        private System.Windows.Forms.TextBox firstPassword;
        private System.Windows.Forms.TextBox secondPassword;
        public System.Windows.Forms.ComboBox razorGroup;
        private System.Windows.Forms.ComboBox userID;
    }
}

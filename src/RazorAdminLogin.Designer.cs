namespace RazorAdministrationTool
{
  partial class RazorAdminLogin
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
      this.Login = new System.Windows.Forms.Label();
      this.AdminPassword = new System.Windows.Forms.Label();
      this.LogInButton = new System.Windows.Forms.Button();
      this.UserLogin = new System.Windows.Forms.TextBox();
      this.UserPassword = new System.Windows.Forms.MaskedTextBox();
      this.LoginCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // Login
      // 
      this.Login.AutoSize = true;
      this.Login.Location = new System.Drawing.Point(38, 30);
      this.Login.Name = "Login";
      this.Login.Size = new System.Drawing.Size(33, 13);
      this.Login.TabIndex = 0;
      this.Login.Text = "Login";
      // 
      // AdminPassword
      // 
      this.AdminPassword.AutoSize = true;
      this.AdminPassword.Location = new System.Drawing.Point(18, 62);
      this.AdminPassword.Name = "AdminPassword";
      this.AdminPassword.Size = new System.Drawing.Size(53, 13);
      this.AdminPassword.TabIndex = 1;
      this.AdminPassword.Text = "Password";
      // 
      // LogInButton
      // 
      this.LogInButton.Location = new System.Drawing.Point(21, 100);
      this.LogInButton.Name = "LogInButton";
      this.LogInButton.Size = new System.Drawing.Size(75, 23);
      this.LogInButton.TabIndex = 3;
      this.LogInButton.Text = "Log In";
      this.LogInButton.UseVisualStyleBackColor = true;
      this.LogInButton.Click += new System.EventHandler(this.LogInButton_Click);
      // 
      // UserLogin
      // 
      this.UserLogin.Location = new System.Drawing.Point(86, 23);
      this.UserLogin.Name = "UserLogin";
      this.UserLogin.Size = new System.Drawing.Size(100, 20);
      this.UserLogin.TabIndex = 1;
      // 
      // UserPassword
      // 
      this.UserPassword.Location = new System.Drawing.Point(86, 55);
      this.UserPassword.Name = "UserPassword";
      this.UserPassword.PasswordChar = '*';
      this.UserPassword.Size = new System.Drawing.Size(100, 20);
      this.UserPassword.TabIndex = 2;
      // 
      // LoginCancel
      // 
      this.LoginCancel.Location = new System.Drawing.Point(129, 100);
      this.LoginCancel.Name = "LoginCancel";
      this.LoginCancel.Size = new System.Drawing.Size(75, 23);
      this.LoginCancel.TabIndex = 4;
      this.LoginCancel.Text = "Cancel";
      this.LoginCancel.UseVisualStyleBackColor = true;
      this.LoginCancel.Click += new System.EventHandler(this.LoginCancel_Click);
      // 
      // RazorAdminLogin
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(242, 168);
      this.ControlBox = false;
      this.Controls.Add(this.LoginCancel);
      this.Controls.Add(this.UserPassword);
      this.Controls.Add(this.UserLogin);
      this.Controls.Add(this.LogInButton);
      this.Controls.Add(this.AdminPassword);
      this.Controls.Add(this.Login);
      this.Name = "RazorAdminLogin";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Razor Adminstrator Log In";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label Login;
    private System.Windows.Forms.Label AdminPassword;
    private System.Windows.Forms.Button LogInButton;
    private System.Windows.Forms.TextBox UserLogin;
    private System.Windows.Forms.MaskedTextBox UserPassword;
    private System.Windows.Forms.Button LoginCancel;
  }
}

/*
 * Checks a user ID and password against rz_LoginData.userInfo by comparing an MD5 hash of the
 * typed password with the stored Passwd, then requires that user's Role to be "Admin". Success
 * sets Globals.logInResult to 1 and records Globals.userName; Cancel sets it to 0. Both then close
 * the form.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
  public partial class RazorAdminLogin : Form
  {
    public RazorAdminLogin()
    {
      InitializeComponent();
      this.ControlBox = false;
    }

    private void LogInButton_Click(object sender, EventArgs e)
    {
      if (UserLogin.Text == "" || UserPassword.Text == "")
      {
        MessageBox.Show("Please provide UserName and Password");
        return;
      }
      DatabaseConnect thisConnect = new DatabaseConnect();

      // Element 0 is the first matching row's Passwd, or null when no row matches, which makes the
      // comparison below fail.
      string storedHash = thisConnect.Select("rz_LoginData", "userInfo", "Passwd", "WHERE UserID='" + MySqlHelper.EscapeString(UserLogin.Text) + "'")[0];
      string hash = MD5Generator.GetMd5Hash(MD5.Create(), UserPassword.Text);

      // Ignoring case lets stored hashes that differ only in letter case still match.
      StringComparer comparer = StringComparer.OrdinalIgnoreCase;
      if (0 != comparer.Compare(hash, storedHash))
      {
        MessageBox.Show("Either UserID or Password are incorrect.\nPlease provide UserName and Password");
        UserPassword.Text = String.Empty;
        UserLogin.Text = String.Empty;
        return;
      }

      // Role must equal "Admin" exactly, including case.
      if (thisConnect.Select("rz_LoginData", "userInfo", "Role", "WHERE UserID='" + MySqlHelper.EscapeString(UserLogin.Text) + "'")[0] != "Admin")
      {
        MessageBox.Show("This login is not authorized for Razor Administration.");
        return;
      }

      Globals.logInResult = 1;
      Globals.userName = UserLogin.Text;

      this.Close();
    }

    private void LoginCancel_Click(object sender, EventArgs e)
    {
      Globals.logInResult = 0;
      this.Close();
    }
  }
}

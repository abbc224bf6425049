using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    class ImportRazorPasswords
    {

        public void UpdateRazorPasswordFile(string selectedFileName)
        {
            byte[] bfKey = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            Blowfish crypto = new Blowfish(bfKey);

            using (var goodRead = File.OpenRead(selectedFileName))
            while (goodRead.Position != goodRead.Length)
            {
                byte[] wholeUserName = new byte[16];
                goodRead.Read(wholeUserName, 0, wholeUserName.Length);
                crypto.Decipher(wholeUserName, wholeUserName.Length);

                string UserName = System.Text.Encoding.UTF8.GetString(wholeUserName, 0, wholeUserName.Length);

                byte[] passwordData = new byte[16];
                goodRead.Read(passwordData, 0, passwordData.Length);
                crypto.Decipher(passwordData, passwordData.Length);
                string passwordStringRead = System.Text.Encoding.UTF8.GetString(passwordData, 0, passwordData.Length);

                byte[] groupLength = new byte[16];
                goodRead.Read(groupLength, 0, groupLength.Length);
                string groupString = System.Text.Encoding.UTF8.GetString(groupLength, 1, groupLength.Length-1);

                byte[] IsPasswordExpired = new byte[4];
                goodRead.Read(IsPasswordExpired, 0, IsPasswordExpired.Length);
                int doesExpire = BitConverter.ToInt32(IsPasswordExpired, 0);

                byte[] IsAccountLocked = new byte[4];
                goodRead.Read(IsAccountLocked, 0, IsAccountLocked.Length);
                int isItLocked = BitConverter.ToInt32(IsAccountLocked, 0);

                byte[] HowManyDays = new byte[4];
                goodRead.Read(HowManyDays, 0, HowManyDays.Length);
                int HowManyDaysIfSet = BitConverter.ToInt32(HowManyDays, 0);

                byte[] HowManyDaysLeft = new byte[4];
                goodRead.Read(HowManyDaysLeft, 0, HowManyDaysLeft.Length);
                int HowManyDaysLeftUntilExpire = BitConverter.ToInt32(HowManyDaysLeft, 0);

                byte[] paddingString = new byte[6];
                goodRead.Read(paddingString, 0, paddingString.Length);

                var lookForExisting = new DatabaseConnect();
                string[] saveTheUserID = lookForExisting.Select("rz_LoginData", "userInfo", "*", "WHERE UserId = '" + MySqlHelper.EscapeString(UserName.Replace("\0", string.Empty)) + "'");
                if (String.IsNullOrEmpty(saveTheUserID[0]))
                {
                    // md5 to encrypt the password
                    using (MD5 md5Hash = MD5.Create())
                    {
                         passwordStringRead = MD5Generator.GetMd5Hash(md5Hash, passwordStringRead.Replace("\0", String.Empty).Trim());
                        
                    }
                    // convert the days left to a destroy date
                    DateTime tempString= DateTime.Now;
                    if (isItLocked == 1) // is the account locked, if so, lock it
                        passwordStringRead = "*LOCKED*";
                    if(doesExpire ==1)
                        tempString = tempString.AddDays(HowManyDaysLeftUntilExpire);
                    string expireDate = tempString.ToString("yyyy-MM-dd HH:mm:ss");

                    var writeData = new DatabaseConnect();
                    string insertQuery = "INSERT INTO userInfo (UserID,Passwd,DoesPasswordExpire,HowManyDaysIfSetToExpire,ExpireDate,Role,RazorGroup) VALUES (";
                    insertQuery += "'" + MySqlHelper.EscapeString(UserName.Replace("\0", String.Empty).Trim()) + "', ";
                    insertQuery += "'" + MySqlHelper.EscapeString(passwordStringRead) + "', ";  // encrypted password
                    insertQuery += System.Convert.ToInt32(doesExpire) + ", ";      // doesPasswordExpire
                    insertQuery += System.Convert.ToInt32(HowManyDaysIfSet) + ", ";      // dayspasswordExpires 
                    insertQuery += "'" + expireDate + "', ";      // calculated expire date based on how may days to expire	
                    insertQuery += "'" + "User" + "', ";                           // Role
                    insertQuery += "'" + MySqlHelper.EscapeString(groupString.Replace("\0", String.Empty).Trim()) + "')"; // group
                    writeData.Insert("rz_LoginData", insertQuery);

                }
            }
        }

    }
}

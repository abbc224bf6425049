/*
 * Imports user records from a binary password file into the userInfo table, adding only names not
 * already present. Each record is a fixed 70-byte block: a 16-byte name and a 16-byte password
 * deciphered by one shared Blowfish instance, a 16-byte group read as stored, four 4-byte
 * integers, then 6 bytes of padding. New users get an MD5-derived password, an expire date
 * computed from the days-left field, and the role 'User'.
 */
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

            // Loops until the stream position reaches the file length, and each pass advances 70
            // bytes.
            using (var passwordFile = File.OpenRead(selectedFileName))
            while (passwordFile.Position != passwordFile.Length)
            {
                byte[] wholeUserName = new byte[16];
                passwordFile.Read(wholeUserName, 0, wholeUserName.Length);
                crypto.Decipher(wholeUserName, wholeUserName.Length);

                // Decoding keeps the trailing NUL padding, which is removed with Replace before
                // the name is queried or stored.
                string UserName = System.Text.Encoding.UTF8.GetString(wholeUserName, 0, wholeUserName.Length);

                byte[] passwordData = new byte[16];
                passwordFile.Read(passwordData, 0, passwordData.Length);
                crypto.Decipher(passwordData, passwordData.Length);
                string passwordStringRead = System.Text.Encoding.UTF8.GetString(passwordData, 0, passwordData.Length);

                byte[] groupData = new byte[16];
                passwordFile.Read(groupData, 0, groupData.Length);
                // The group field is not deciphered and its first byte is skipped, so only bytes 1
                // to 15 become text.
                string groupString = System.Text.Encoding.UTF8.GetString(groupData, 1, groupData.Length-1);

                byte[] DoesPasswordExpire = new byte[4];
                passwordFile.Read(DoesPasswordExpire, 0, DoesPasswordExpire.Length);
                // BitConverter uses the machine's byte order, little-endian on x86, so bytes 01 00
                // 00 00 read as 1.
                int doesExpire = BitConverter.ToInt32(DoesPasswordExpire, 0);

                byte[] IsAccountLocked = new byte[4];
                passwordFile.Read(IsAccountLocked, 0, IsAccountLocked.Length);
                int isItLocked = BitConverter.ToInt32(IsAccountLocked, 0);

                byte[] HowManyDays = new byte[4];
                passwordFile.Read(HowManyDays, 0, HowManyDays.Length);
                int HowManyDaysIfSet = BitConverter.ToInt32(HowManyDays, 0);

                byte[] HowManyDaysLeft = new byte[4];
                passwordFile.Read(HowManyDaysLeft, 0, HowManyDaysLeft.Length);
                int HowManyDaysLeftUntilExpire = BitConverter.ToInt32(HowManyDaysLeft, 0);

                byte[] padding = new byte[6];
                passwordFile.Read(padding, 0, padding.Length);

                var lookForExisting = new DatabaseConnect();
                string[] existingUser = lookForExisting.Select("rz_LoginData", "userInfo", "*", "WHERE UserId = '" + MySqlHelper.EscapeString(UserName.Replace("\0", string.Empty)) + "'");
                // Only the first returned entry is checked, and a null or empty one counts as no
                // existing user.
                if (String.IsNullOrEmpty(existingUser[0]))
                {
                    // md5 to encrypt the password
                    using (MD5 md5Hash = MD5.Create())
                    {
                         // Hashes the password after removing NULs and surrounding whitespace, and
                         // the hash is what gets stored as Passwd.
                         passwordStringRead = MD5Generator.GetMd5Hash(md5Hash, passwordStringRead.Replace("\0", String.Empty).Trim());
                        
                    }
                    // convert the days left to a destroy date
                    DateTime expireDateTime= DateTime.Now;
                    // Runs after hashing, so a locked account stores the literal "*LOCKED*"
                    // instead of a hash.
                    if (isItLocked == 1) // is the account locked, if so, lock it
                        passwordStringRead = "*LOCKED*";
                    // With the flag at 1 and 30 days left, the stored date is 30 days from the
                    // run; otherwise it is the current time.
                    if(doesExpire ==1)
                        expireDateTime = expireDateTime.AddDays(HowManyDaysLeftUntilExpire);
                    string expireDate = expireDateTime.ToString("yyyy-MM-dd HH:mm:ss");

                    var writeData = new DatabaseConnect();
                    string insertQuery = "INSERT INTO userInfo (UserID,Passwd,DoesPasswordExpire,HowManyDaysIfSetToExpire,ExpireDate,Role,RazorGroup) VALUES (";
                    insertQuery += "'" + MySqlHelper.EscapeString(UserName.Replace("\0", String.Empty).Trim()) + "', ";
                    insertQuery += "'" + MySqlHelper.EscapeString(passwordStringRead) + "', ";  // encrypted password
                    // The integer fields go in unquoted as read, and Role is always 'User' for
                    // imported rows.
                    insertQuery += doesExpire + ", ";      // doesPasswordExpire
                    insertQuery += HowManyDaysIfSet + ", ";      // dayspasswordExpires 
                    insertQuery += "'" + expireDate + "', ";      // calculated expire date based on how may days to expire	
                    insertQuery += "'User', ";                           // Role
                    insertQuery += "'" + MySqlHelper.EscapeString(groupString.Replace("\0", String.Empty).Trim()) + "')"; // group
                    writeData.Insert("rz_LoginData", insertQuery);

                }
            }
        }

    }
}

/*
 * Covers the add-user form's checks and its insert, update and lock paths, the drop form, the
 * password rules, and the import of a version-5 password file. Each test resets the database with
 * Db.Ready, opens a main-window menu item through Ui.Menu and answers the windows in order. It
 * then reads rz_LoginData.userInfo, whose Passwd column holds the MD5 hex of the password or
 * *LOCKED*. Record builds the binary records the import test writes, in the layout the test
 * expects the importer to read.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Xunit;

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// Local users: adding, updating, locking and dropping them, and importing a version-5
    /// password file.
    /// </summary>
    public class UserTests
    {
        /// <summary>
        /// Uses the same generator the program uses, so expected hashes match the stored ones.
        /// </summary>
        private static string Md5(string text)
        {
            return MD5Generator.GetMd5Hash(MD5.Create(), text);
        }

        /// <summary>
        /// Fills all four fields and clicks done. When a check fails, the caller lists a message
        /// answer next, then the same form again.
        /// </summary>
        private static Ui.Answer FillUser(string user, string password, string repeat, string group)
        {
            return Ui.On<AddNewUser>(f =>
            {
                Ui.Type(f, "userID", user);
                Ui.Type(f, "firstPassword", password);
                Ui.Type(f, "secondPassword", repeat);
                f.razorGroup.Text = group;
                Ui.Click(f, "done");
            });
        }

        [Fact]
        public void AddingAUserStoresTheHashOfAGoodPassword()
        {
            Db.Ready();

            Ui.Run(() => Ui.Menu("AddUserItem"), FillUser("developer1", "Good#Pass1", "Good#Pass1", "developers"));

            // A new user gets no expiry (0 and 0), the User role and the typed group.
            Assert.Equal("developer1|" + Md5("Good#Pass1") + "|0|0|User|developers",
                Db.Rows("SELECT UserID, Passwd, DoesPasswordExpire, HowManyDaysIfSetToExpire, Role, RazorGroup FROM rz_LoginData.userInfo").Single());
        }

        [Fact]
        public void AWeakPasswordAndTwoThatDifferStoreNothingAndSayWhy()
        {
            Db.Ready();

            // The form stays open after each refusal, so the same form is answered again. Cancel
            // finally closes it.
            var messages = Ui.Run(() => Ui.Menu("AddUserItem"),
                FillUser("developer1", "weakpass", "weakpass", "developers"),
                Ui.Message(),
                FillUser("developer1", "Good#Pass1", "Good#Pass2", "developers"),
                Ui.Message(),
                Ui.On<AddNewUser>(f => Ui.Click(f, "cancelThis")));

            Assert.Contains("does not meet password standards", messages[0]);
            Assert.Contains("do not match", messages[1]);
            Assert.Empty(Db.Rows("SELECT UserID FROM rz_LoginData.userInfo"));
        }

        /// <summary>
        /// Only the first case is accepted. Each other case drops one trait of it: seven
        /// characters, eighteen characters, no capital, no digit, or no symbol.
        /// </summary>
        [Theory]
        [InlineData("Good#Pass1", 1)]
        [InlineData("Go#Pas1", 0)]
        [InlineData("Good#Password12345", 0)]
        [InlineData("good#pass1", 0)]
        [InlineData("Good#Passw", 0)]
        [InlineData("GoodPass12", 0)]
        public void PasswordStandards(string password, int valid)
        {
            // checkPassword returns 1 for an accepted password and 0 for a refused one.
            Assert.Equal(valid, new PasswordCheck().checkPassword(password));
        }

        [Fact]
        public void AUserTypedAgainIsUpdatedInPlaceAndCanBeLocked()
        {
            Db.Ready();
            // Users of the Admin group are not in the form's list, so their ID is typed.
            Db.Execute("INSERT INTO rz_LoginData.userInfo (UserID, Passwd, Role, RazorGroup) VALUES ('secondadmin', '" + Md5("Old#Pass1") + "', 'Admin', 'Admin')");

            // A person types the ID and moves on to the password, which asks whether the user is
            // being updated.
            Func<bool, Ui.Answer[]> update = locked => new[]
            {
                Ui.On<AddNewUser>(f =>
                {
                    // Focus moves into the box before the text changes and out of it after. The
                    // form then sees the typed ID as the box is left.
                    ComboBox userID = Ui.Field<ComboBox>(f, "userID");
                    userID.Focus();
                    userID.Text = "secondadmin";
                    Ui.Field<TextBox>(f, "firstPassword").Focus();
                }),
                Ui.Message(DialogResult.Yes),
                Ui.On<AddNewUser>(f =>
                {
                    // When locked, the stored password becomes *LOCKED* instead of the new hash.
                    Ui.Field<CheckBox>(f, "userLocked").Checked = locked;
                    Ui.Type(f, "firstPassword", "New#Pass22");
                    Ui.Type(f, "secondPassword", "New#Pass22");
                    f.razorGroup.Text = "Admin";
                    Ui.Click(f, "done");
                })
            };

            var messages = Ui.Run(() => Ui.Menu("AddUserItem"), update(false));
            Assert.Contains("updating", messages[0]);
            // A single row means the existing user was updated rather than added again.
            Assert.Equal("secondadmin|" + Md5("New#Pass22") + "|Admin", Db.Rows("SELECT UserID, Passwd, RazorGroup FROM rz_LoginData.userInfo").Single());

            Ui.Run(() => Ui.Menu("AddUserItem"), update(true));
            Assert.Equal("secondadmin|*LOCKED*", Db.Rows("SELECT UserID, Passwd FROM rz_LoginData.userInfo").Single());

            // The next form opened adds a new user, not an update.
            Ui.Run(() => Ui.Menu("AddUserItem"), FillUser("developer1", "Good#Pass1", "Good#Pass1", "developers"));
            // The added user gets the User role, and the locked admin is unchanged.
            Assert.Equal(new[] { "developer1|" + Md5("Good#Pass1") + "|User", "secondadmin|*LOCKED*|Admin" },
                Db.Rows("SELECT UserID, Passwd, Role FROM rz_LoginData.userInfo ORDER BY UserID"));

            // An ID typed over one that was being updated, and that no user has, is added.
            Ui.Run(() => Ui.Menu("AddUserItem"), update(false)[0], Ui.Message(DialogResult.Yes), Ui.On<AddNewUser>(f =>
            {
                // After the Yes to updating, the ID is retyped to one no user has. Leaving the box
                // brings no prompt, and the fill then adds developer2.
                ComboBox userID = Ui.Field<ComboBox>(f, "userID");
                userID.Focus();
                userID.Text = "developer2";
                Ui.Field<TextBox>(f, "firstPassword").Focus();
            }), FillUser("developer2", "Good#Pass2", "Good#Pass2", "developers"));
            // Three rows: secondadmin was not renamed, and developer2 was added.
            Assert.Equal(new[] { "developer1|User", "developer2|User", "secondadmin|Admin" },
                Db.Rows("SELECT UserID, Role FROM rz_LoginData.userInfo ORDER BY UserID"));
        }

        [Fact]
        public void ExpiryDaysMustBeANumberAndClearLeavesNoExpiry()
        {
            Db.Ready();

            var messages = Ui.Run(() => Ui.Menu("AddUserItem"),
                Ui.On<AddNewUser>(f =>
                {
                    // Checking expiry with a non-number for days makes the next done click show a
                    // message instead of storing.
                    Ui.Field<CheckBox>(f, "expirePassword").Checked = true;
                    Ui.Type(f, "days", "ten");
                }),
                FillUser("developer1", "Good#Pass1", "Good#Pass1", "developers"),
                Ui.Message(),
                // Clear leaves the form as it opened, with no expiry.
                Ui.On<AddNewUser>(f => Ui.Click(f, "clearThis")),
                FillUser("developer1", "Good#Pass1", "Good#Pass1", "developers"));
            Assert.Contains("expire this password", messages[0]);
            // After clear, the user is stored with no expiry (0 and 0).
            Assert.Equal("developer1|0|0", Db.Rows("SELECT UserID, DoesPasswordExpire, HowManyDaysIfSetToExpire FROM rz_LoginData.userInfo").Single());
        }

        [Fact]
        public void DroppingAUserRemovesItsRow()
        {
            Db.Ready();
            // Two users are present, so the test shows that only the chosen one is removed.
            Db.Execute("INSERT INTO rz_LoginData.userInfo (UserID, Passwd, Role, RazorGroup) VALUES ('developer1', 'x', 'User', 'developers'), ('developer2', 'x', 'User', 'developers')");

            Ui.Run(() => Ui.Menu("DropUserItem"), Ui.On<DropLocalUser>(f =>
            {
                Ui.Field<ComboBox>(f, "UserToDrop").SelectedItem = "developer1";
                Ui.Click(f, "DeleteUser");
            }));

            Assert.Equal("developer2", Db.Rows("SELECT UserID FROM rz_LoginData.userInfo").Single());
        }

        /// <summary>
        /// One record of a version-5 password file.
        /// </summary>
        private static byte[] Record(string user, string password, string group, int expires, int locked, int days, int daysLeft)
        {
            // Layout of the 70 bytes: user at 0, password at 16, a group-length byte at 32 and the
            // group at 33. Four ints in the machine's byte order sit at 48, 52, 56 and 60:
            // expires, locked, days and days left. Bytes 64 to 69 stay zero.
            BlowfishEngine cipher = new BlowfishEngine();
            cipher.Init(true, new KeyParameter(new byte[8]));
            byte[] record = new byte[70];
            System.Text.Encoding.UTF8.GetBytes(user).CopyTo(record, 0);
            System.Text.Encoding.UTF8.GetBytes(password).CopyTo(record, 16);
            // Offsets 0, 8, 16 and 24 make four 8-byte Blowfish blocks. They cover exactly the
            // user and password bytes and leave the rest unencrypted.
            for (int i = 0; i < 32; i += 8)
                cipher.ProcessBlock(record, i, record, i);
            // For "testers" the length byte is 7.
            record[32] = (byte)group.Length;
            System.Text.Encoding.UTF8.GetBytes(group).CopyTo(record, 33);
            BitConverter.GetBytes(expires).CopyTo(record, 48);
            BitConverter.GetBytes(locked).CopyTo(record, 52);
            BitConverter.GetBytes(days).CopyTo(record, 56);
            BitConverter.GetBytes(daysLeft).CopyTo(record, 60);
            return record;
        }

        [Fact]
        public void APasswordFileImportsNewUsersAndLeavesThoseAlreadyPresent()
        {
            Db.Ready();
            string file = Path.Combine(Db.Folder(), "passwd");
            // The two records make a 140-byte file, and the second starts at offset 70.
            File.WriteAllBytes(file, Record("locked01", "Secret#1", "testers", 0, 1, 0, 0)
                .Concat(Record("expire01", "Secret#2", "testers", 1, 0, 30, 12)).ToArray());

            // The only window is the file dialog; the import runs with no further prompt.
            Ui.Run(() => Ui.Menu("ImportPasswordsItem"), Ui.Choose(file));

            // The expiry date is as many days away as the file says are left.
            string inTwelveDays = DateTime.Now.AddDays(12).ToString("yyyy-MM-dd");
            // locked01 has 0 days left, so its expiry date is today. expire01 keeps expiry on,
            // with 30 days.
            Assert.Equal(new[]
            {
                "expire01|" + Md5("Secret#2") + "|1|30|" + inTwelveDays + "|User|testers",
                "locked01|*LOCKED*|0|0|" + DateTime.Now.ToString("yyyy-MM-dd") + "|User|testers"
            }, Db.Rows("SELECT UserID, Passwd, DoesPasswordExpire, HowManyDaysIfSetToExpire, DATE_FORMAT(ExpireDate, '%Y-%m-%d'), Role, RazorGroup FROM rz_LoginData.userInfo ORDER BY UserID"));

            // The changed password reveals whether a second import would overwrite an existing
            // user.
            Db.Execute("UPDATE rz_LoginData.userInfo SET Passwd = 'kept' WHERE UserID = 'expire01'");
            Ui.Run(() => Ui.Menu("ImportPasswordsItem"), Ui.Choose(file));

            // Existing users keep their rows unchanged, and no duplicates appear.
            Assert.Equal(new[] { "expire01|kept", "locked01|*LOCKED*" }, Db.Rows("SELECT UserID, Passwd FROM rz_LoginData.userInfo ORDER BY UserID"));
        }
    }
}

/*
 * Drives the program's entry point through its windows with scripted answers, then checks the
 * stored server location, the database server and the globals the start leaves behind. Start runs
 * Main through Ui.Run, which answers each window in the order given. Each test therefore lists its
 * answers in the exact order the program opens its windows, and a window with no fitting answer,
 * or an answer left unused, fails the test. Each test first sets the registry key, database and
 * globals its path reads, because all of them outlive a single test.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// The program's start, Program.Main, as a user starts it.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Subkey under HKLM where the tests place the server location. The first-start test
        /// deletes it so the program asks for the location; the other tests create it, and their
        /// answers then begin after the location window.
        /// </summary>
        public const string LocationKey = @"Software\WOW6432Node\Example Vendor";

        /// <summary>
        /// Invokes the entry point by reflection with no arguments and returns the texts of the
        /// message boxes answered, in order.
        /// </summary>
        internal static System.Collections.Generic.List<string> Start(params Ui.Answer[] answers)
        {
            return Ui.Run(() => typeof(Globals).Assembly.EntryPoint.Invoke(null, null), answers);
        }

        /// <summary>
        /// One login attempt: fills both fields and clicks log in. It is reused for each attempt a
        /// test makes.
        /// </summary>
        internal static Ui.Answer LogIn(string user, string password)
        {
            return Ui.On<RazorAdminLogin>(f =>
            {
                Ui.Type(f, "UserLogin", user);
                Ui.Type(f, "UserPassword", password);
                Ui.Click(f, "LogInButton");
            });
        }

        /// <summary>
        /// Gives localhost and port 3306, the values the first test later expects in Globals.
        /// </summary>
        private static Ui.Answer AskLocation()
        {
            return Ui.On<AddDatabseConfiguration>(f =>
            {
                f.DatabaseServer.Text = "localhost";
                f.DatabasePortNumber.Text = "3306";
                Ui.Click(f, "DataBaseSet");
            });
        }

        [Fact]
        public void FirstStartAsksTheLocationAndMakesTheAccountTheDatabasesAndTheAdministrator()
        {
            // Passing false lets the delete pass quietly when the key is absent, so the test also
            // runs on a machine that never had it.
            Registry.LocalMachine.DeleteSubKeyTree(LocationKey, false);
            Db.Empty();
            // Statics survive earlier tests in the same process, so they are reset; otherwise the
            // final asserts could pass on values another test left.
            Globals.razorDatabase = null;
            Globals.logInResult = 0;
            bool mainWindowShown = false;

            // Windows come in this order: location, a Yes to a prompt, the database root login,
            // the first admin's password, the login, then the main window. Clicking Exit there
            // ends Main, so Start returns.
            Start(AskLocation(),
                Ui.Message(DialogResult.Yes),
                Ui.On<DatabaseLogin>(f =>
                {
                    f.DatabasePassword.Text = Db.RootPassword;
                    Ui.Click(f, "DatabaseLoginSet");
                }),
                Ui.On<AddNewUser>(f =>
                {
                    Ui.Type(f, "firstPassword", "Admin#2024");
                    Ui.Type(f, "secondPassword", "Admin#2024");
                    Ui.Click(f, "done");
                }),
                LogIn("razoradmin", "Admin#2024"),
                Ui.On<MainWindow>(f =>
                {
                    mainWindowShown = true;
                    Ui.Field<ToolStripMenuItem>(f, "ExitItem").PerformClick();
                }));

            Assert.Equal("localhost", Globals.razorDatabase);
            Assert.Equal("3306", Globals.databasePort);
            Assert.Equal(2, Db.Rows("SELECT Host FROM mysql.user WHERE User = 'razorUser'").Count);
            // The escaped underscore makes LIKE match a literal '_' instead of any character, so
            // only rz_ databases count.
            Assert.Equal(8, Db.Rows("SHOW DATABASES LIKE 'rz\\_%'").Count);
            Assert.Equal(13, Db.Rows("SELECT id FROM rz_CustomConfigurations.attributes WHERE formName = 'standard'").Count);
            // Each read-only rule names a seeded field: a label, or a text pane's title and ':'.
            Assert.Empty(Db.Rows("SELECT theInsensitiveField FROM rz_CustomConfigurations.insensitive WHERE formName = 'standard' AND theInsensitiveField NOT IN " +
                "(SELECT IF(AttributeType = 'TEXT_PANE', CONCAT(MultiLines, ':'), AttributeLabel) FROM rz_CustomConfigurations.attributes WHERE formName = 'standard')"));
            // Rows come back as their columns joined by '|'. The stored password is the MD5 hex of
            // the typed one.
            Assert.Equal("razoradmin|" + MD5Generator.GetMd5Hash(MD5.Create(), "Admin#2024") + "|Admin|Admin",
                Db.Rows("SELECT UserID, Passwd, Role, RazorGroup FROM rz_LoginData.userInfo").Single());
            Assert.False(Globals.forceAdmin);
            Assert.Equal(1, Globals.logInResult);
            Assert.True(mainWindowShown);
        }

        [Fact]
        public void AWrongRootPasswordEndsTheStartWithoutTheAccount()
        {
            Db.Empty();
            Registry.LocalMachine.CreateSubKey(LocationKey + @"\ServerDatabaseLocation").SetValue("ServerDatabase", "localhost");
            Registry.LocalMachine.CreateSubKey(LocationKey + @"\ServerDatabaseLocation").SetValue("databasePort", "3306");

            // The key already holds a location, so the first window is the Yes prompt rather than
            // the location form.
            var messages = Start(Ui.Message(DialogResult.Yes),
                Ui.On<DatabaseLogin>(f =>
                {
                    f.DatabasePassword.Text = "Wrong#123";
                    Ui.Click(f, "DatabaseLoginSet");
                }),
                Ui.Message());

            // messages[0] holds the Yes prompt's text, so the connection error is the second
            // message.
            Assert.Equal("NO CONNECTIONS", messages[1]);
            Assert.Empty(Db.Rows("SELECT Host FROM mysql.user WHERE User = 'razorUser'"));
            Assert.Empty(Db.Rows("SHOW DATABASES LIKE 'rz\\_%'"));
            // Removing the key keeps later tests from starting with this location unless they set
            // it themselves.
            Registry.LocalMachine.DeleteSubKeyTree(LocationKey, false);
        }

        [Fact]
        public void LogInIsRefusedForAWrongPasswordAndForAUserWhoIsNotAdmin()
        {
            Db.Ready();
            Registry.LocalMachine.CreateSubKey(LocationKey + @"\ServerDatabaseLocation").SetValue("ServerDatabase", "localhost");
            Registry.LocalMachine.CreateSubKey(LocationKey + @"\ServerDatabaseLocation").SetValue("databasePort", "3306");
            // Both users share one hash, so the two refusals differ only in password and in role.
            string hash = MD5Generator.GetMd5Hash(MD5.Create(), "Secret#123");
            Db.Execute("INSERT INTO rz_LoginData.userInfo (UserID, Passwd, Role, RazorGroup) VALUES " +
                "('razoradmin', '" + hash + "', 'Admin', 'Admin'), ('plainuser', '" + hash + "', 'User', 'developers')");
            Globals.logInResult = 0;

            // The wrong password is refused, then a correct password for a User role is refused.
            // Cancel ends the start without a login.
            var messages = Start(LogIn("razoradmin", "Wrong#123"),
                Ui.Message(),
                LogIn("plainuser", "Secret#123"),
                Ui.Message(),
                Ui.On<RazorAdminLogin>(f => Ui.Click(f, "LoginCancel")));

            Assert.Contains("incorrect", messages[0]);
            Assert.Contains("not authorized", messages[1]);
            Assert.Equal(0, Globals.logInResult);
            Registry.LocalMachine.DeleteSubKeyTree(LocationKey, false);
        }
    }
}

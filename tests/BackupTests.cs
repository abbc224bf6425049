/*
 * Drives the backup and restore forms against a fresh set of rz_ databases and checks the script
 * files written and the rows a restore brings back. Each test starts from Db.Ready, so databases
 * left by earlier tests are gone. Each one writes into its own new folder from Db.Folder, which is
 * why it can assert the exact list of files there. The first test checks the all-databases script,
 * the second that changing mode discards an earlier destination, and the third that per-database
 * scripts survive a drop and a restore.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// Backing the databases up into scripts and restoring a script.
    /// </summary>
    public class BackupTests
    {
        // The destination box opens the folder dialog when clicked.
        private static void ClickDestination(DatabaseBackup form)
        {
            Ui.Click(Ui.Field<TextBox>(form, "DatabaseStorageLocation"));
        }

        [Fact]
        public void BackingUpAllDatabasesWritesOneScriptOfEveryDatabase()
        {
            Db.Ready();
            // The password holds a single quote, doubled here as SQL requires, so the export has
            // to escape it; the script is later expected to hold it as it\'s, with a backslash.
            Db.Execute("INSERT INTO rz_LoginData.userInfo (UserID, Passwd, Role, RazorGroup) VALUES ('developer1', 'it''s', 'User', 'developers')");
            string folder = Db.Folder();

            var messages = Ui.Run(() => Ui.Menu("BackupItem"),
                Ui.On<DatabaseBackup>(f =>
                {
                    Ui.Field<RadioButton>(f, "AllDatabases").Checked = true;
                    ClickDestination(f);
                }),
                Ui.Choose(folder),
                Ui.On<DatabaseBackup>(f => Ui.Click(f, "DoBackup")),
                Ui.Message());

            Assert.Contains("Backed Up", messages[0]);
            // Exactly one file, AllRazorDatabases.sql, because this mode writes a single script
            // rather than one per database; the folder is new, so no leftover file can satisfy the
            // check.
            Assert.Equal(new[] { "AllRazorDatabases.sql" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            string script = File.ReadAllText(Path.Combine(folder, "AllRazorDatabases.sql"));
            // Every database on the server except the four system schemas must have its CREATE
            // DATABASE line, so completeness is checked against the live server rather than a
            // fixed list.
            foreach (string database in Db.Rows("SHOW DATABASES").Except(new[] { "sys", "mysql", "information_schema", "performance_schema" }))
                Assert.Contains("CREATE DATABASE IF NOT EXISTS `" + database + "`;", script);
            Assert.Contains("'developer1', 'it\\'s'", script);
        }

        /// <summary>
        /// The check box is found by a control name equal to the database name, inside the
        /// RazorOnly form's SingleDatabases group; SelecedComplete then confirms the choice.
        /// </summary>
        private static Ui.Answer Tick(string database)
        {
            return Ui.On<RazorOnly>(f =>
            {
                ((CheckBox)Ui.Field<GroupBox>(f, "SingleDatabases").Controls[database]).Checked = true;
                Ui.Click(f, "SelecedComplete");
            });
        }

        [Fact]
        public void AChangeOfModeAsksTheDestinationAgainAndOnlyTheLastChoiceIsBackedUp()
        {
            Db.Ready();
            string folder = Db.Folder();

            // The answers follow the order in which the program shows its windows: choosing
            // razorOnlyDatabases brings a message first and then the RazorOnly picker, so a
            // message answer sits before each Tick.
            var messages = Ui.Run(() => Ui.Menu("BackupItem"),
                Ui.On<DatabaseBackup>(f => Ui.Field<RadioButton>(f, "razorOnlyDatabases").Checked = true),
                Ui.Message(),
                Tick("rz_LoginData"),
                Ui.On<DatabaseBackup>(ClickDestination),
                Ui.Choose(folder),
                Ui.On<DatabaseBackup>(f =>
                {
                    // Switching to AllDatabases after a destination was chosen discards it, so
                    // DoBackup answers with the "No directory selected" message checked at the end
                    // instead of writing a file.
                    Ui.Field<RadioButton>(f, "AllDatabases").Checked = true;
                    Ui.Click(f, "DoBackup");
                }),
                Ui.Message(),
                Ui.On<DatabaseBackup>(f => Ui.Field<RadioButton>(f, "razorOnlyDatabases").Checked = true),
                Ui.Message(),
                Tick("rz_Licensing"),
                Ui.On<DatabaseBackup>(ClickDestination),
                Ui.Choose(folder),
                Ui.On<DatabaseBackup>(f => Ui.Click(f, "DoBackup")),
                Ui.Message());

            Assert.Contains("No directory selected", messages[1]);
            // Only rz_Licensing.sql exists, so the first pass wrote nothing, and the second pass's
            // tick replaced the earlier rz_LoginData choice instead of adding to it.
            Assert.Equal(new[] { "rz_Licensing.sql" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        }

        [Fact]
        public void ChosenDatabasesBackUpToAFileEachAndARestoreBringsOneBack()
        {
            Db.Ready();
            Db.Execute("INSERT INTO rz_LoginData.userInfo (UserID, Passwd, Role, RazorGroup) VALUES ('developer1', 'hash', 'User', 'developers')");
            // theRazorDatabases is static and outlives a single test; clearing it keeps choices
            // left from an earlier run out of this backup, so exactly two files appear.
            RazorOnly.theRazorDatabases.Clear();
            string folder = Db.Folder();

            Ui.Run(() => Ui.Menu("BackupItem"),
                Ui.On<DatabaseBackup>(f => Ui.Field<RadioButton>(f, "razorOnlyDatabases").Checked = true),
                Ui.Message(),
                Ui.On<RazorOnly>(f =>
                {
                    GroupBox databases = Ui.Field<GroupBox>(f, "SingleDatabases");
                    ((CheckBox)databases.Controls["rz_LoginData"]).Checked = true;
                    ((CheckBox)databases.Controls["rz_Licensing"]).Checked = true;
                    Ui.Click(f, "SelecedComplete");
                }),
                Ui.On<DatabaseBackup>(ClickDestination),
                Ui.Choose(folder),
                Ui.On<DatabaseBackup>(f => Ui.Click(f, "DoBackup")),
                Ui.Message());

            // One script per ticked database, named after it; sorting keeps the check independent
            // of the order in which the directory lists its files.
            Assert.Equal(new[] { "rz_Licensing.sql", "rz_LoginData.sql" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));

            // The table list is taken before the drop, so the restored database can be compared
            // with what existed.
            string[] tables = Db.Rows("SHOW TABLES FROM rz_LoginData").ToArray();
            Db.Execute("DROP DATABASE rz_LoginData");
            string file = Path.Combine(folder, "rz_LoginData.sql");

            // The first RestoreStart comes before any file is chosen and is refused; the file is
            // then picked through the RestoreLocation box, and the second RestoreStart restores
            // it.
            var messages = Ui.Run(() => Ui.Menu("RestoreItem"),
                Ui.On<DatabaseRestore>(f => Ui.Click(f, "RestoreStart")),
                Ui.Message(),
                Ui.On<DatabaseRestore>(f => Ui.Click(Ui.Field<TextBox>(f, "RestoreLocation"))),
                Ui.Choose(file),
                Ui.On<DatabaseRestore>(f => Ui.Click(f, "RestoreStart")),
                Ui.Message());

            Assert.Contains("No file selected", messages[0]);
            Assert.Contains("Restore of rz_LoginData.sql is Complete", messages[1]);
            Assert.Equal(tables, Db.Rows("SHOW TABLES FROM rz_LoginData"));
            // Db.Rows joins the three columns with '|', so this single row shows that the inserted
            // user came back with all its values.
            Assert.Equal("developer1|hash|developers", Db.Rows("SELECT UserID, Passwd, RazorGroup FROM rz_LoginData.userInfo").Single());
        }
    }
}

/*
 * Exercises creating universes, adding groups to them and importing a universe list. Each test
 * opens a main-window menu item through Ui.Menu and answers the forms, the folder or file dialog
 * and any message boxes in turn. Each test resets the database with Db.Ready and works in a fresh
 * folder from Db.Folder. It then checks the git repositories on disk and the rows and tables the
 * program wrote. The group tests insert a universe row directly, so only the group form runs.
 * Whether the directory has a 'D:' segment decides whether per-universe tables are expected.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// Universes and their groups: folders, git repositories and the rows and tables that
    /// describe them.
    /// </summary>
    public class UniverseTests
    {
        /// <summary>
        /// Runs once before any test in the class, so every git call these tests make sees the same
        /// HOME.
        /// </summary>
        static UniverseTests()
        {
            // The code runs git config --global, so git gets a home of its own. No default branch
            // is set there, so git init writes its hint about it on stderr.
            Environment.SetEnvironmentVariable("HOME", Db.Folder());
        }

        /// <summary>
        /// A folder counts as a repository once git init has made its .git subfolder.
        /// </summary>
        private static bool IsRepository(string folder)
        {
            return Directory.Exists(Path.Combine(folder, ".git"));
        }

        /// <summary>
        /// Returns 1 if information_schema lists that table in that schema, otherwise 0.
        /// </summary>
        private static int Tables(string database, string table)
        {
            return Db.Rows("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = '" + database + "' AND TABLE_NAME = '" + table + "'").Count;
        }

        private static void NewUniverse(string directory, bool customFormat, string location = "Alpha")
        {
            // The form is answered twice. The first answer only clicks Browse, which opens the
            // folder dialog that Choose fills. The second fills the rest and clicks install.
            Ui.Run(() => Ui.Menu("NewUniverseItem"),
                Ui.On<newUniverse>(f => Ui.Click(f, "GitLocationBrowse")),
                Ui.Choose(directory),
                Ui.On<newUniverse>(f =>
                {
                    Ui.Type(f, "gitUniverseLocation", location);
                    Ui.Type(f, "gitGroup", "Core");
                    f.gitAdminEmail.Text = "admin@example.com";
                    Ui.Type(f, "IssuePrefixTextBox", "CORE");
                    if (customFormat)
                    {
                        // The custom path needs "customform" to be a known format, which only the
                        // drive-path test inserts first.
                        Ui.Field<RadioButton>(f, "IssuesImportExisting").Checked = true;
                        Ui.Field<ComboBox>(f, "ImportFormats").SelectedItem = "customform";
                    }
                    else
                        Ui.Field<RadioButton>(f, "IssuesStandardAttributes").Checked = true;
                    // These two boxes appear later as the 1s for fileMustChange and
                    // BaseLineIssueRequired in the group's configuration row.
                    Ui.Field<CheckBox>(f, "FilesMustChange").Checked = true;
                    Ui.Field<CheckBox>(f, "BaseLineIssues").Checked = true;
                    Ui.Click(f, "gitInstall");
                }));
        }

        [Fact]
        public void ANewUniverseGetsItsFoldersRepositoriesAndRows()
        {
            Db.Ready();
            string directory = Db.Folder();

            NewUniverse(directory, false);

            // Each repository is a prefix followed by the group name "Core".
            foreach (string repository in new[] { "ISSUES.Core", "VERSIONS.Core", "BASELINES.Core" })
                Assert.True(IsRepository(Path.Combine(directory, "Alpha", repository)), repository);
            // The host row holds this machine's name.
            Assert.Equal(Dns.GetHostName(), Db.Rows("SELECT servers FROM rz_RazorUniverses.razorHosts").Single());
            // The universe is stored as the directory plus "/Alpha", with short name Alpha and
            // type 1; imported universes get type 2.
            Assert.Equal(directory + "/Alpha|Alpha|1", Db.Rows("SELECT universe, universeShortName, type FROM rz_RazorUniverses.universes u JOIN rz_RazorUniverses.razorHosts h ON u.hostID = h.serverID").Single());
            // Only a directory with a drive colon gets the universe's tables.
            Assert.Equal(0, Tables("rz_UniverseAttributes", "Alpha"));
        }

        /// <summary>
        /// The nested case still expects a table rz_UniverseAttributes.Alpha, named after the
        /// location's last segment.
        /// </summary>
        [Theory]
        [InlineData(false, "standard", "Alpha")]
        [InlineData(true, "customform", "nested/Alpha")]
        public void ANewUniverseOnADrivePathGetsItsTables(bool customFormat, string format, string location)
        {
            Db.Ready();
            Db.Execute("INSERT INTO rz_CustomConfigurations.formIndexTable (formName) VALUES ('customform')");
            // The 'D:' segment supplies the drive colon the program needs before it creates the
            // universe's tables.
            string directory = Path.Combine(Db.Folder(), "D:");

            NewUniverse(directory, customFormat, location);

            Assert.True(IsRepository(Path.Combine(directory, location, "ISSUES.Core")));
            // The columns are the group name, its attributes format and its issue prefix.
            Assert.Equal("Core|" + format + "|CORE", Db.Rows("SELECT GroupName, attributesTable, issuePrefix FROM rz_UniverseAttributes.Alpha").Single());
            Assert.Equal(1, Tables("rz_VersionsMapping", "Core"));
            // fileMustChange and BaseLineIssueRequired are 1, attaching issues and custom scripts
            // are 0, and the script source is a single space.
            Assert.Equal("1|0|1|0| ", Db.Rows("SELECT fileMustChange, MustAttachIssue, BaseLineIssueRequired, UseCustomScripts, CustomScriptSource FROM rz_UniverseConfigs.Coreconfiguration").Single());
        }

        /// <summary>
        /// The scope is a radio button name. repositories lists the prefixes that must exist,
        /// attributeRows says whether the Alpha attributes table is made, and versionTables says
        /// whether the group's versions mapping table is made.
        /// </summary>
        [Theory]
        [InlineData("groupComplete", "ISSUES.,VERSIONS.,BASELINES.", 1, 1)]
        [InlineData("groupIssuesOnly", "ISSUES.", 1, 0)]
        [InlineData("groupVersionsAndBaselines", "VERSIONS.,BASELINES.", 0, 1)]
        public void AGroupIsAddedToAUniverseForEachScope(string scope, string repositories, int attributeRows, int versionTables)
        {
            Db.Ready();
            string universe = Path.Combine(Db.Folder(), "D:", "Alpha");
            Directory.CreateDirectory(universe);
            // Inserted with hostID 1, so the form finds Alpha and preselects it.
            Db.Execute("INSERT INTO rz_RazorUniverses.universes (hostID, universe, universeShortName, type) VALUES (1, '" + universe + "', 'Alpha', 1)");

            Ui.Run(() => Ui.Menu("AddGroupItem"), Ui.On<AddGroupToUniverse>(f =>
            {
                Assert.Equal("Alpha", f.groupAddCombo.SelectedItem);
                Ui.Field<RadioButton>(f, scope).Checked = true;
                Ui.Type(f, "gitNewGroup", "Tools");
                Ui.Type(f, "groupOnlyAdminEmail", "admin@example.com");
                Ui.Type(f, "groupOnlyIssuePrefix", "TL");
                Ui.Field<CheckBox>(f, "attachIssue").Checked = true;
                Ui.Click(f, "gitAddNewGroup");
            }));

            // Each of the three prefixes must exist exactly when the case lists it.
            foreach (string prefix in new[] { "ISSUES.", "VERSIONS.", "BASELINES." })
                Assert.Equal(repositories.Split(',').Contains(prefix), IsRepository(Path.Combine(universe, prefix + "Tools")));
            Assert.Equal(attributeRows, Tables("rz_UniverseAttributes", "Alpha"));
            if (attributeRows == 1)
                Assert.Equal("Tools|standard|TL", Db.Rows("SELECT GroupName, attributesTable, issuePrefix FROM rz_UniverseAttributes.Alpha").Single());
            Assert.Equal(versionTables, Tables("rz_VersionsMapping", "Tools"));
            if (versionTables == 1)
                Assert.Equal("0|1|0|0| ", Db.Rows("SELECT fileMustChange, MustAttachIssue, BaseLineIssueRequired, UseCustomScripts, CustomScriptSource FROM rz_UniverseConfigs.Toolsconfiguration").Single());
        }

        [Fact]
        public void AGroupNeedsAScopeAndAPrefixThatFitsAndKeepsItsIssueTypeAfterVersionsOnly()
        {
            Db.Ready();
            string universe = Path.Combine(Db.Folder(), "D:", "Alpha");
            Directory.CreateDirectory(universe);
            Db.Execute("INSERT INTO rz_RazorUniverses.universes (hostID, universe, universeShortName, type) VALUES (1, '" + universe + "', 'Alpha', 1)");

            // First no scope is chosen, then the prefix TOOLS1 is given; both are refused with a
            // message. Cancel then closes the form.
            var messages = Ui.Run(() => Ui.Menu("AddGroupItem"),
                Ui.On<AddGroupToUniverse>(f =>
                {
                    Ui.Type(f, "gitNewGroup", "Tools");
                    Ui.Type(f, "groupOnlyAdminEmail", "admin@example.com");
                    Ui.Click(f, "gitAddNewGroup");
                }),
                Ui.Message(),
                Ui.On<AddGroupToUniverse>(f =>
                {
                    Ui.Field<RadioButton>(f, "groupVersionsAndBaselines").Checked = true;
                    Ui.Field<RadioButton>(f, "groupComplete").Checked = true;
                    // After going through versions-only and back to complete, the custom issue
                    // option must still be enabled.
                    Assert.True(Ui.Field<RadioButton>(f, "groupOnlyCustomize").Enabled);
                    Ui.Type(f, "groupOnlyIssuePrefix", "TOOLS1");
                    Ui.Click(f, "gitAddNewGroup");
                }),
                Ui.Message(),
                Ui.On<AddGroupToUniverse>(f => Ui.Click(f, "cancelNewGroup")));

            Assert.Contains("Complete, Issues Only, or Versions and Baselines", messages[0]);
            Assert.Contains("Issue Prefix", messages[1]);
            // The refusals create no folders and no tables.
            Assert.Empty(Directory.GetDirectories(universe));
            Assert.Equal(0, Tables("rz_UniverseAttributes", "Alpha"));
            Assert.Equal(0, Tables("rz_VersionsMapping", "Tools"));
        }

        [Fact]
        public void AVersion5UniversesListImportsOneHostAndItsUniverses()
        {
            Db.Ready();
            string file = Path.Combine(Db.Folder(), "universes");
            // Two lines share one host and are split by a blank line. The test expects one host
            // row and two universes, with the blank line skipped.
            File.WriteAllText(file, "server1.example.com|/razor/universes/Sales\n\nserver1.example.com|/razor/universes/Support\n");

            Ui.Run(() => Ui.Menu("ImportUniversesItem"),
                Ui.On<ImportRazor5Universes>(f => Ui.Click(f, "ImportUniverseBrowse")),
                Ui.Choose(file),
                Ui.On<ImportRazor5Universes>(f => Ui.Click(f, "UniverseImport")),
                Ui.Message());

            Assert.Equal("server1.example.com", Db.Rows("SELECT servers FROM rz_RazorUniverses.razorHosts").Single());
            // Imported universes get type 2, and the short name is the path's last segment.
            Assert.Equal(new[] { "/razor/universes/Sales|Sales|2", "/razor/universes/Support|Support|2" },
                Db.Rows("SELECT universe, universeShortName, type FROM rz_RazorUniverses.universes u JOIN rz_RazorUniverses.razorHosts h ON u.hostID = h.serverID ORDER BY universe"));
        }
    }
}

/*
 * Imports a hand-written form configuration folder through the ImportConfigurationItem menu and
 * checks the rows it leaves in rz_CustomConfigurations. FormFolder writes the four files the
 * import reads into a new temporary folder. The first test imports that folder twice and expects
 * one set of rows, then checks that the form is offered when a new universe is created. The second
 * test removes the defaults file and expects a refusal with no row written.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// Importing the version-5 configuration files of a form: attributes, insensitive, permissions.
    /// </summary>
    public class ConfigurationTests
    {
        private static string FormFolder()
        {
            string folder = Path.Combine(Db.Folder(), "changeform");
            Directory.CreateDirectory(folder);
            // The defaults file is left empty: only its presence matters here, since its absence
            // is what the second test expects to be refused.
            File.WriteAllText(Path.Combine(folder, "defaults"), "");
            // Fields are tab-separated. The comment line and the blank line produce no row, which
            // is why six attribute rows are expected from eight lines.
            File.WriteAllText(Path.Combine(folder, "attributes"),
                "# Change request form\n" +
                "TEXT_FIELD\tTitle\t\t80\n" +
                "\n" +
                "ONE_OF_MANY\tPriority\tLow,High\n" +
                "STATE\tState\tOpen,Closed\n" +
                "TIME_STAMP\tDue Date:\t%d %b %Y %H:%M\n" +
                "CHECK_BOX\tUrgent\tYes\n" +
                "TEXT_PANE\tTEXT1\tDescription\n");
            File.WriteAllText(Path.Combine(folder, "insensitive"), "State\tClosed\t*\tTitle\n");
            // The second permissions line has only three fields, so its missing e-mail column is
            // expected as an empty string.
            File.WriteAllText(Path.Combine(folder, "permissions"), "Open\tClosed\tadmin\tlead@example.com\nClosed\tOpen\t*\n");
            return folder;
        }

        [Fact]
        public void AFormFolderImportsItsRowsOnceHoweverOftenItIsImported()
        {
            Db.Ready();
            string folder = FormFolder();

            // Importing twice checks that a repeat import of the same folder adds nothing; the
            // exact row lists below would contain duplicates otherwise.
            for (int i = 0; i < 2; i++)
            {
                var messages = Ui.Run(() => Ui.Menu("ImportConfigurationItem"), Ui.Choose(folder), Ui.Message());
                Assert.Equal("Import Complete!", messages[0]);
            }

            // The form's index is read back rather than assumed, because the import assigns it;
            // every expected row embeds it.
            string index = Db.Rows("SELECT `index` FROM rz_CustomConfigurations.formIndexTable WHERE formName = 'changeform'")[0];
            // The expected rows show what the import derives from each line. Labels gain a colon
            // unless they already end in one, as "Due Date:" does, and the %d %b %Y %H:%M format
            // becomes dd MMM yyyy HH:mm. Empty columns read as a single space. Fields sit at x 10
            // starting at y 20, in steps of 30, while TEXT_PANE keeps TEXT1 as its label and sits
            // at 0,0.
            Assert.Equal(new[]
            {
                "changeform|" + index + "|TEXT_FIELD|Title:|80| | |10|20",
                "changeform|" + index + "|ONE_OF_MANY|Priority:|0|Low,High| |10|50",
                "changeform|" + index + "|STATE|State:|0|Open,Closed| |10|80",
                "changeform|" + index + "|TIME_STAMP|Due Date:|0| |dd MMM yyyy HH:mm|10|110",
                "changeform|" + index + "|CHECK_BOX|Urgent:|0| | |10|140",
                "changeform|" + index + "|TEXT_PANE|TEXT1|0|Description| |0|0"
            }, Db.Rows("SELECT formName, formIndex, AttributeType, AttributeLabel, AttributeLength, MultiLines, DateFormat, xLocation, yLocation FROM rz_CustomConfigurations.attributes WHERE formName = 'changeform' ORDER BY id"));
            // The insensitive line's last field, Title, gains the same colon as the label it
            // refers to.
            Assert.Equal(new[] { "changeform|" + index + "|State|Closed|*|Title:" },
                Db.Rows("SELECT formName, formIndex, theAttribute, theValueOrState, theUsersRights, theInsensitiveField FROM rz_CustomConfigurations.insensitive WHERE formName = 'changeform'"));
            Assert.Equal(new[] { "changeform|" + index + "|Open|Closed|admin|lead@example.com", "changeform|" + index + "|Closed|Open|*|" },
                Db.Rows("SELECT formName, formIndex, StateFrom, StateTo, ByWHo, Email FROM rz_CustomConfigurations.permissions WHERE formName = 'changeform' ORDER BY id"));

            // The imported form is offered as a custom format for a new universe.
            Ui.Run(() => Ui.Menu("NewUniverseItem"), Ui.On<newUniverse>(f =>
            {
                // With importing an existing format selected, the imported form's name must be one
                // of the ImportFormats choices; gitInstallCancel closes the form without creating
                // a universe.
                Ui.Field<System.Windows.Forms.RadioButton>(f, "IssuesImportExisting").Checked = true;
                Assert.Contains("changeform", Ui.Field<System.Windows.Forms.ComboBox>(f, "ImportFormats").Items.Cast<string>());
                Ui.Click(f, "gitInstallCancel");
            }));
        }

        [Fact]
        public void AFolderWithoutDefaultsIsRefusedAndWritesNothing()
        {
            Db.Ready();
            string folder = FormFolder();
            // Only defaults is removed and the other three files stay valid, so the refusal can
            // come only from the missing defaults.
            File.Delete(Path.Combine(folder, "defaults"));

            var messages = Ui.Run(() => Ui.Menu("ImportConfigurationItem"), Ui.Choose(folder), Ui.Message());

            Assert.Contains("defaults can not be read", messages[0]);
            // No formIndexTable row for the form shows that the refusal happened before anything
            // was written.
            Assert.Empty(Db.Rows("SELECT formName FROM rz_CustomConfigurations.formIndexTable WHERE formName = 'changeform'"));
        }
    }
}

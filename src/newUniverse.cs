/*
 * Provides the form for creating a new universe. Clicking Install checks the issue prefix and
 * creates the universe folders and the ISSUES., VERSIONS. and BASELINES. folders for the group. It
 * then asks GitUniverseInstall to set up each one, registers this machine and the universe in
 * rz_RazorUniverses, and, for paths containing a colon, creates and fills the attribute, versions
 * and configuration tables. The other handlers fill the path boxes from folder dialogs and switch
 * the format list and script controls on or off. The designer part only lays out and wires the
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.IO;
using System.Linq;
using System.Net;

namespace RazorAdministrationTool
{
    public partial class newUniverse : Form
    {
        /// <summary>
        /// The script browse button and path box start disabled and are switched on by
        /// CustomScriptsEnable_CheckedChanged. The path box is read-only, so it can only be filled
        /// through CustomScriptsBrowse_Click.
        /// </summary>
        public newUniverse()
        {
            InitializeComponent();
            ControlBox = false;
            CustomScriptsBrowse.Enabled = false;
            ScriptLocation.Enabled = false;
            ScriptLocation.ReadOnly = true;
        }


        
        public static string thisFunction;
        public static string oldName;

     
        private void gitInstall_Click(object sender, EventArgs e)
        {
            char slash = Path.DirectorySeparatorChar;
            // Prefixes of eight or more characters are refused before anything touches disk or
            // database, so a rejected prefix leaves no partial universe behind.
            if (IssuePrefixTextBox.Text.Length > 7)
            {
                MessageBox.Show("The Issue Prefix entered is greater than 8 characters. Please Reenter");
                return;
            }

            // The group name is the file part of this path, so Directory is its parent. For
            // example, "C:\repos" + "proj" + "core" creates C:\repos\proj. The group folder itself
            // is not created here.
            FileInfo f = new FileInfo(gitUniverse.Text + "/" + gitUniverseLocation.Text + "/" + gitGroup.Text);
            f.Directory.Create();
            Directory.CreateDirectory(gitUniverse.Text + slash + gitUniverseLocation.Text + slash + "ISSUES." + gitGroup.Text);
            Directory.CreateDirectory(gitUniverse.Text + slash + gitUniverseLocation.Text + slash + "VERSIONS." + gitGroup.Text);
            Directory.CreateDirectory(gitUniverse.Text + slash + gitUniverseLocation.Text + slash + "BASELINES." + gitGroup.Text);

            // Called once per folder prefix, only after all three folders exist.
            GitUniverseInstall gitSetup = new GitUniverseInstall();
            gitSetup.installUniverse(gitUniverse.Text, gitUniverseLocation.Text, gitGroup.Text, gitAdminEmail.Text, "ISSUES.");
            gitSetup.installUniverse(gitUniverse.Text, gitUniverseLocation.Text, gitGroup.Text, gitAdminEmail.Text, "VERSIONS.");
            gitSetup.installUniverse(gitUniverse.Text, gitUniverseLocation.Text, gitGroup.Text, gitAdminEmail.Text, "BASELINES.");

            DatabaseConnect dbConnect = new DatabaseConnect();
            String ServerName = Dns.GetHostName();
            // Looks up this machine's host name in razorHosts; only the servers column is read
            // here.
            String[] hostRows = dbConnect.Select("rz_RazorUniverses", "razorHosts", "servers", "WHERE servers='" + MySqlHelper.EscapeString(ServerName) + "'");

            string sql;
            // A null first entry is taken to mean the host is not listed yet, so it is inserted
            // before the ID lookup below.
            if (hostRows[0] == null) // Add host
            {
                sql = "REPLACE INTO razorHosts (servers) VALUES ('" + MySqlHelper.EscapeString(ServerName) + "')";
                dbConnect.Update("rz_RazorUniverses", sql);
            }
            // update our select to get the right hostID
            hostRows = dbConnect.Select("rz_RazorUniverses", "razorHosts", "serverID", "WHERE servers='" + MySqlHelper.EscapeString(ServerName) + "'");

            // place the new Universe onto our list of universes
            sql = "REPLACE INTO universes (hostID, universe, universeShortName, type) VALUES (";
            // hostRows now comes from the second query, which reads serverID. It must follow the
            // insert above, or a new host would have no ID to read.
            sql += Convert.ToInt32(hostRows[0]) + ", ";
            // add extra forward slash to end of path if  one already doesnt exist
            if (Path.GetDirectoryName(gitUniverse.Text) == null)
            {
                sql += "'" + MySqlHelper.EscapeString(gitUniverse.Text.Replace("\\", "/") + gitUniverseLocation.Text) + "', ";
            }
            else
            {
                sql += "'" + MySqlHelper.EscapeString(gitUniverse.Text.Replace("\\", "/") + "/" + gitUniverseLocation.Text) + "', ";
            }
            sql += "'" + MySqlHelper.EscapeString(gitUniverseLocation.Text) + "', ";
            // The type column is always written as 1 by this form.
            sql += "1 )";

            dbConnect.Update("rz_RazorUniverses", sql);

            // The universes row above is written whatever the path. Everything in this block,
            // meaning all three tables and their rows, is created only when the universe path
            // contains a colon; otherwise the form closes right after the registration.
            if (gitUniverse.Text.Contains(":"))
            {
                //define the columns of our Universe attribute table
                 string dtab = "CREATE TABLE IF NOT EXISTS `" + Path.GetFileName(gitUniverseLocation.Text).Replace("`", "``") + "` (";
                 // The table is named after the last segment of the location text, for example
                 // "a/proj" gives proj, with backticks doubled inside the quoted identifier.
                 dtab += "`universeID` INT(11) NOT NULL AUTO_INCREMENT, ";
                 dtab += "`GroupName` VARCHAR(100) NULL DEFAULT NULL, ";
                 dtab += "`attributesTable` VARCHAR(100) NULL DEFAULT NULL, ";
                 dtab += "`issuePrefix` VARCHAR(10) NULL DEFAULT NULL, ";
                 dtab += "PRIMARY KEY(`universeID`))";
                 dtab += "COMMENT = 'This table points to the issues attribute database, and all the support databses' ";
                 dtab += "COLLATE = 'utf8_general_ci' ";
                 dtab += "ENGINE = InnoDB;";
                 dbConnect.Create( "rz_UniverseAttributes", dtab);
                // add the deffinition to the database
                 sql = "REPLACE INTO `" + Path.GetFileName(gitUniverseLocation.Text).Replace("`", "``") + "`(GroupName, attributesTable, issuePrefix) VALUES ('";
                 // A Standard choice stores the literal 'standard' as attributesTable. Otherwise
                 // the chosen custom format's name is stored; with nothing selected,
                 // Convert.ToString gives an empty string.
                 if (IssuesStandardAttributes.Checked)
                 {
                     sql += MySqlHelper.EscapeString(gitGroup.Text) + "', 'standard', '" + MySqlHelper.EscapeString(IssuePrefixTextBox.Text) + "')";
                 }
                 else
                 {
                     sql += MySqlHelper.EscapeString(gitGroup.Text) + "', '" + MySqlHelper.EscapeString(Convert.ToString(ImportFormats.SelectedItem)) + "', '" + MySqlHelper.EscapeString(IssuePrefixTextBox.Text) + "')";
                 }
                dbConnect.Insert("rz_UniverseAttributes", sql);

                // define columns for our group in the universe
                dtab = "CREATE TABLE IF NOT EXISTS `" + gitGroup.Text.Replace("`", "``") + "` (";
                // Each group gets its own versions-mapping table, named after the group text, in
                // rz_VersionsMapping.
                dtab += "`id` INT(11) NOT NULL AUTO_INCREMENT, ";
                dtab += "`directory` VARCHAR(512) NULL DEFAULT NULL, ";
                dtab += "`fileName` VARCHAR(256) NULL DEFAULT NULL,";
                dtab += "`commitLine` VARCHAR(256) NULL DEFAULT NULL,";
                dtab += "`version` FLOAT NOT NULL DEFAULT 0,";
                dtab += "`fileCheckedOut` TINYINT(1) NOT NULL DEFAULT 0, ";
                dtab += "`CheckedOutTo` VARCHAR(256) NOT NULL DEFAULT 'none', ";
                dtab += "`baselineVersion` FLOAT UNSIGNED NOT NULL DEFAULT 0, ";
                dtab += "`BaseLocation` VARCHAR(256) NULL DEFAULT NULL, ";
                dtab += "`Title` VARCHAR(256) NULL DEFAULT NULL, ";
                dtab += "`IssueNumbers` VARCHAR(256) NULL DEFAULT NULL, ";
                dtab += "`Description` VARCHAR(1024) NULL DEFAULT NULL, ";
                dtab += "`OperationTimeStamp` DATETIME NULL DEFAULT NULL, ";
                dtab += "`fileState` VARCHAR(50) NULL DEFAULT NULL, ";
                dtab += "`fileOperation` VARCHAR(50) NULL DEFAULT NULL, ";
                dtab += "`developer` VARCHAR(128) NULL DEFAULT NULL, ";
                dtab += "PRIMARY KEY(`id`)) ENGINE = InnoDB;";
                dbConnect.Create( "rz_VersionsMapping", dtab);

                // Configration table for operational procedure 
                dtab = "CREATE TABLE IF NOT EXISTS `" + gitGroup.Text.Replace("`", "``") + "configuration` (";
                // The configuration table name is the group name with "configuration" appended,
                // for example core gives coreconfiguration.
                dtab += "`id` INT(11) NOT NULL AUTO_INCREMENT, ";
                dtab += "`fileMustChange` TINYINT(4) NOT NULL, ";
                dtab += "`MustAttachIssue` TINYINT(4) NOT NULL, ";
                dtab += "`BaseLineIssueRequired` TINYINT(4) NOT NULL, ";
                dtab += "`UseCustomScripts` INT(11) NOT NULL, ";
                dtab += "`CustomScriptSource` VARCHAR(256) NULL DEFAULT NULL, ";
                dtab += "PRIMARY KEY (`id`))";
                dtab += "COMMENT = 'This the configuration for each Universe. Each Universe has its own ' ";
                dtab += "COLLATE = 'utf8_general_ci' ";
                dtab += "ENGINE = InnoDB;";
                dbConnect.Create( "rz_UniverseConfigs", dtab);

                // add the deffinition to the database
                sql = "REPLACE INTO `" + gitGroup.Text.Replace("`", "``") + "configuration` (FileMustChange, MustAttachIssue, BaseLineIssueRequired, UseCustomScripts, CustomScriptSource) VALUES (";
                // Each checkbox is stored as a 0/1 flag in the matching column of the
                // configuration row.
                int fileMustChange = 0, mustAttachIssue = 0, baseLineIssueRequired = 0, useCustomScripts = 0;
                // When custom scripts are off, a single space is stored as the script source.
                string customScriptSource = " ";
                if (FilesMustChange.Checked) { fileMustChange = 1; }
                if (MustAttachIssues.Checked) { mustAttachIssue = 1; }
                if (BaseLineIssues.Checked) { baseLineIssueRequired = 1; }
                if (CustomScriptsEnable.Checked) 
                { 
                    useCustomScripts = 1; 
                    // The chosen folder is trimmed and its backslashes made forward slashes,
                    // matching how the universe path is stored above.
                    customScriptSource = ScriptLocation.Text.Trim();
                    customScriptSource = customScriptSource.Replace("\\", "/");
                }
                sql += fileMustChange + ", " + mustAttachIssue + ", " + baseLineIssueRequired + ", " + useCustomScripts + ", '" + MySqlHelper.EscapeString(customScriptSource) +"');" ;
                dbConnect.Insert("rz_UniverseConfigs", sql);
            }
            // The form closes with no result value, so the caller cannot tell Install from Cancel
            // through this form.
            Close();
        }

        private void gitInstallCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to disk or the database.
            Close();
        }

        private void GitLocationBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog GitPathFBDialog = new FolderBrowserDialog();
            // A cancelled dialog leaves the current universe path unchanged.
            if (GitPathFBDialog.ShowDialog() == DialogResult.OK)
                gitUniverse.Text = GitPathFBDialog.SelectedPath;
        }

        private void IssuesImportExisting_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking does nothing, so this early return also stops the handler from running
            // again when it unchecks the button itself below.
            if (!IssuesImportExisting.Checked) { return; }
            ImportFormats.Items.Clear();
            DatabaseConnect dbConnect = new DatabaseConnect();
            // Rows come back as comma-separated strings; nulls are removed before the count check,
            // so an all-null result counts as no formats.
            String[] formRows = dbConnect.Select("rz_CustomConfigurations", "formIndexTable", "*", null);
            formRows = formRows.Where(c => c != null).ToArray();  // remove any nulls fromo returned array
            if (formRows.Length > 0)
            {
                foreach (string item in formRows)
                {
                    string[] indexParts = item.Split(',');
                    // The second comma field is shown as the format name, for example "4,Defects"
                    // adds Defects. A row without a comma would make this index fail.
                    ImportFormats.Items.Add(indexParts[1]);
                }
                ImportFormats.Enabled = true;
            }
            else
            {
                MessageBox.Show("Can not locate any custom formats to assign to this Universe", "No Formats available", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The combo box stays disabled, as set in the designer, so no format can be picked
                // on this path.
                IssuesImportExisting.Checked = false;
            }
            
        }

        private void CustomScriptsEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Turning scripts off also clears the chosen folder, so switching back on starts with
            // an empty path.
            if (!CustomScriptsEnable.Checked) 
            { 
                CustomScriptsBrowse.Enabled = false;
                ScriptLocation.Enabled = false;
                ScriptLocation.Clear();
            } 
            else
            {
                CustomScriptsBrowse.Enabled = true;
                ScriptLocation.Enabled = true;
            }
        }

        private void CustomScriptsBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog CustomScriptFBDialog = new FolderBrowserDialog();
            // This dialog is the only way to fill ScriptLocation, since the box is read-only; a
            // cancelled dialog keeps the previous path.
            if (CustomScriptFBDialog.ShowDialog() == DialogResult.OK)
                ScriptLocation.Text = CustomScriptFBDialog.SelectedPath;
        }
    }
}

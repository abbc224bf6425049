/*
 * Windows Forms dialog that adds a named group to a chosen universe. It creates the group's
 * folders under the universe path and passes each one to gitNewGroupInstallation. When the
 * universe path contains a colon, it also creates and fills MySQL tables for the group. On load,
 * the universe list fills theseUniverses and the combo box, and the combo index picks
 * gitUniverseSelection, which the Install handler reads. The three scope radio buttons decide
 * which folders and tables are made, and their handlers enable or clear the options that depend on
 * them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
//======================================================================================
// ADDGROUPTOUNIVERSE-Window
//
//======================================================================================
namespace RazorAdministrationTool
{
    public class AddGroupToUniverse : Form
    {
        /// <summary>
        /// Full universe path for the current combo selection; the folder paths, the colon test and
        /// the attributes table name all come from it.
        /// </summary>
        private string gitUniverseSelection;
        /// <summary>
        /// Universe paths with nulls removed, kept in the same order as the combo items so that a
        /// combo index points straight into this array.
        /// </summary>
        private string[] theseUniverses;
        private IContainer components;
        private Label groupOnlyUniverseSelectLabel;
        private Label groupOnlyGroupNameLabel;
        private Button gitAddNewGroup;
        private Button cancelNewGroup;
        private TextBox gitNewGroup;
        private FolderBrowserDialog gitNewGroupBrowser;
        private Label groupOnlyTypeLabel;
        private GroupBox groupOnlyGroupBox;
        private RadioButton groupOnlyStandard;
        private RadioButton groupOnlyCustomize;
        private Label groupOnlyAdminEmailLabel;
        private TextBox groupOnlyAdminEmail;
        private Label groupOnlyIssuePrefixLabel;
        private TextBox groupOnlyIssuePrefix;
        public ComboBox groupAddCombo;
        private Label label1;
        private CheckBox changeFiles;
        private CheckBox attachIssue;
        private GroupBox groupBox1;
        private RadioButton groupVersionsAndBaselines;
        private RadioButton groupIssuesOnly;
        private RadioButton groupComplete;
        private Label label2;
        private ComboBox ImportFormats;
        private Label BaseLIneConfigLabel;
        private CheckBox BaseLineAttachIssue;
        private CheckBox CustomScriptsEnable;
        private Button CustomScriptsBrowse;
        private TextBox ScriptLocation;

        /// <summary>
        /// ControlBox is off, so the Install and Cancel buttons are the only built-in ways to close
        /// the dialog.
        /// </summary>
        public AddGroupToUniverse()
        {
            InitializeComponent();
            ControlBox = false;

            // DropDownList stops typed text, so the SelectedIndex read in
            // groupAddCombo_SelectedIndexChanged always comes from a listed universe.
            groupAddCombo.DropDownStyle = ComboBoxStyle.DropDownList;

            // Both issue-type buttons start cleared, so a Standard row is written unless Use
            // Custom Format is chosen.
            groupOnlyStandard.Checked = false;
            groupOnlyStandard.TabStop = false;
            groupOnlyCustomize.Checked = false;
            groupOnlyCustomize.TabStop = false;

            // The script path can only be filled through Browse, and only after Use Custom Scripts
            // is checked.
            CustomScriptsBrowse.Enabled = false;
            ScriptLocation.Enabled = false;
            ScriptLocation.ReadOnly = true;

        }

        //======================================================================================
        // ADDGROUPTOUNIVERSE-gitAddNewGroup_Click
        //
        //======================================================================================
        private void gitAddNewGroup_Click(object sender, EventArgs e)
        {
            // Prefixes of up to five characters pass this check, as the issuePrefix column holds.
            if (groupOnlyIssuePrefix.Text.Length > 5)
            {
                MessageBox.Show("The Issue Prefix entered is greater than 5 charectors. Please Reenter");
                return;
            }

            // Only an exactly empty name is refused; a name of spaces passes and becomes part of
            // the folder and table names.
            if (gitNewGroup.Text == "")
            {
                MessageBox.Show("No group name entered");
                return;
            }

            // A scope must be picked, because the folder and table steps below each depend on one
            // of these three buttons.
            if (!groupComplete.Checked && !groupIssuesOnly.Checked && !groupVersionsAndBaselines.Checked)
            {
                MessageBox.Show("Please select what the group holds: Complete, Issues Only, or Versions and Baselines.");
                return;
            }

            if (groupComplete.Checked)
            {
                // For group Core this creates ISSUES.Core, VERSIONS.Core and BASELINES.Core under
                // the universe path. Directory.CreateDirectory does not fail when a folder already
                // exists.
                Directory.CreateDirectory(gitUniverseSelection + "//ISSUES." + gitNewGroup.Text);
                Directory.CreateDirectory(gitUniverseSelection + "//VERSIONS." + gitNewGroup.Text);
                Directory.CreateDirectory(gitUniverseSelection + "//BASELINES." + gitNewGroup.Text);
                gitNewGroupInstall gitGroupInstall = new gitNewGroupInstall();
                // Each created folder gets its own installation call, with the universe path, the
                // folder name and the administrator email.
                gitGroupInstall.gitNewGroupInstallation(gitUniverseSelection, "ISSUES." + gitNewGroup.Text, groupOnlyAdminEmail.Text);
                gitGroupInstall.gitNewGroupInstallation(gitUniverseSelection, "VERSIONS." + gitNewGroup.Text, groupOnlyAdminEmail.Text);
                gitGroupInstall.gitNewGroupInstallation(gitUniverseSelection, "BASELINES." + gitNewGroup.Text, groupOnlyAdminEmail.Text);
            }

            if (groupIssuesOnly.Checked)
            {
                Directory.CreateDirectory(gitUniverseSelection + "//ISSUES." + gitNewGroup.Text);
                gitNewGroupInstall gitGroupInstall = new gitNewGroupInstall();
                gitGroupInstall.gitNewGroupInstallation(gitUniverseSelection, "ISSUES." + gitNewGroup.Text, groupOnlyAdminEmail.Text);
            }

            if (groupVersionsAndBaselines.Checked)
            {
                Directory.CreateDirectory(gitUniverseSelection + "//VERSIONS." + gitNewGroup.Text);
                Directory.CreateDirectory(gitUniverseSelection + "//BASELINES." + gitNewGroup.Text);
                gitNewGroupInstall gitGroupInstall = new gitNewGroupInstall();
                gitGroupInstall.gitNewGroupInstallation(gitUniverseSelection, "VERSIONS." + gitNewGroup.Text, groupOnlyAdminEmail.Text);
                gitGroupInstall.gitNewGroupInstallation(gitUniverseSelection, "BASELINES." + gitNewGroup.Text, groupOnlyAdminEmail.Text);

            }


            // The host name is escaped with MySqlHelper.EscapeString before it goes into the WHERE
            // text below.
            string machineName = Dns.GetHostName();

            DatabaseConnect dbc = new DatabaseConnect();

            dbc.Select("rz_RazorUniverses", "razorHosts", "serverID", "WHERE servers='" + MySqlHelper.EscapeString(machineName) + "'");



            // All table work below runs only when the selected universe path contains a colon; a
            // path without one gets folders only and then the dialog closes.
            bool isAnException = gitUniverseSelection.Contains(":");

            if (isAnException)
            {

                string strCreate = "";
                string strInsert = "";
                // Two kinds of quoting are used. Identifiers double any backtick (a`b becomes
                // a``b) so they stay inside the backtick quotes. Values go through EscapeString so
                // they stay inside single quotes.
                string groupTable = gitNewGroup.Text.Replace("`", "``");
                string groupValue = MySqlHelper.EscapeString(gitNewGroup.Text);
                string prefixValue = MySqlHelper.EscapeString(groupOnlyIssuePrefix.Text);

                // This runs for Complete and Issues Only.
                if (!groupVersionsAndBaselines.Checked)
                {
                    // The attributes table takes its name from the last part of the universe path,
                    // so D:/repos/Alpha gives the table `Alpha`. IF NOT EXISTS lets later groups
                    // reuse it.
                    strCreate = "CREATE TABLE IF NOT EXISTS `" + Path.GetFileName(gitUniverseSelection).Replace("`", "``") + "` (";
                    strCreate += "`universeID` INT(11) NOT NULL AUTO_INCREMENT, ";
                    strCreate += "`GroupName` VARCHAR(100) NULL DEFAULT NULL, ";
                    strCreate += "`attributesTable` VARCHAR(100) NULL DEFAULT NULL, ";
                    strCreate += "`issuePrefix` VARCHAR(5) NULL DEFAULT NULL, ";
                    strCreate += "PRIMARY KEY(`universeID`)) ";
                    strCreate += "COMMENT = 'This table points to the issues attribute database, and all the support databses' ";
                    strCreate += "COLLATE = 'utf8_general_ci' ";
                    strCreate += "ENGINE = InnoDB;";

                    dbc.Create("rz_UniverseAttributes", strCreate);

                    string universeName = Path.GetFileName(gitUniverseSelection);
                    strInsert = "REPLACE INTO `" + universeName.Replace("`", "``") + "`(GroupName, attributesTable, issuePrefix) VALUES (";

                    // A Standard or unselected issue type stores the word standard. With Use
                    // Custom Format, the chosen import format name is stored instead, and an empty
                    // selection converts to an empty string.
                    if (!groupOnlyCustomize.Checked)
                    {
                        strInsert += "'" + groupValue + "', 'standard', '" + prefixValue + "')";
                    }
                    else
                    {
                        strInsert += "'" + groupValue + "', '" + MySqlHelper.EscapeString(Convert.ToString(ImportFormats.SelectedItem)) + "', '" + prefixValue + "')";
                    }

                    dbc.Insert("rz_UniverseAttributes", strInsert);
                }

                // Runs for Complete and for Versions and Baselines: Issues Only groups get no
                // versions or configuration tables.
                if (!groupIssuesOnly.Checked)
                {
                    //===================================================================
                    //  Configuration Table Creation
                    //

                    strCreate = "CREATE TABLE IF NOT EXISTS `" + groupTable + "` (";
                    strCreate += "`id` INT(11) NOT NULL AUTO_INCREMENT, ";
                    strCreate += "`directory` VARCHAR(512) NULL DEFAULT NULL, ";
                    strCreate += "`fileName` VARCHAR(256) NULL DEFAULT NULL,";
                    strCreate += "`commitLine` VARCHAR(256) NULL DEFAULT NULL,";
                    strCreate += "`version` FLOAT NOT NULL DEFAULT 0,";
                    strCreate += "`fileCheckedOut` TINYINT(1) NOT NULL DEFAULT 0, ";
                    strCreate += "`CheckedOutTo` VARCHAR(256) NOT NULL DEFAULT 'none', ";
                    strCreate += "`baselineVersion` FLOAT UNSIGNED NOT NULL DEFAULT 0, ";
                    strCreate += "`BaseLocation` VARCHAR(256) NULL DEFAULT NULL, ";
                    strCreate += "`Title` VARCHAR(256) NULL DEFAULT NULL, ";
                    strCreate += "`IssueNumbers` VARCHAR(256) NULL DEFAULT NULL, ";
                    strCreate += "`Description` VARCHAR(1024) NULL DEFAULT NULL, ";
                    strCreate += "`OperationTimeStamp` DATETIME NULL DEFAULT NULL, ";
                    strCreate += "`fileState` VARCHAR(50) NULL DEFAULT NULL, ";
                    strCreate += "`fileOperation` VARCHAR(50) NULL DEFAULT NULL, ";
                    strCreate += "`developer` VARCHAR(128) NULL DEFAULT NULL, ";
                    strCreate += "PRIMARY KEY(`id`)) ENGINE = InnoDB;";

                    // The versions table is named exactly after the group, so group Core gets
                    // table `Core`; its settings go to a second table named `Coreconfiguration`.
                    dbc.Create("rz_VersionsMapping", strCreate);

                    strCreate = "CREATE TABLE IF NOT EXISTS `" + groupTable + "configuration` (";
                    strCreate += "`id` INT(11) NOT NULL AUTO_INCREMENT, ";
                    strCreate += "`fileMustChange` TINYINT(4) NOT NULL, ";
                    strCreate += "`MustAttachIssue` TINYINT(4) NOT NULL, ";
                    strCreate += "`BaseLineIssueRequired` TINYINT(4) NOT NULL, ";
                    strCreate += "`UseCustomScripts` INT(11) NOT NULL, ";
                    strCreate += "`CustomScriptSource` VARCHAR(256) NULL DEFAULT NULL, ";
                    strCreate += "PRIMARY KEY (`id`))";
                    strCreate += "COMMENT = 'This the configuration for each Universe. Each Universe has its own ' ";
                    strCreate += "COLLATE = 'utf8_general_ci' ";
                    strCreate += "ENGINE = InnoDB;";

                    dbc.Create("rz_UniverseConfigs", strCreate);



                    // The column order here must match the order of the five values joined onto
                    // this text further down.
                    strInsert = "REPLACE INTO `" + groupTable + "configuration` (FileMustChange, MustAttachIssue,  BaseLineIssueRequired, UseCustomScripts, CustomScriptSource) VALUES (";
                    int fileMustChange = 0;
                    int mustAttachIssue = 0;
                    int baseLineIssueRequired = 0;
                    int useCustomScripts = 0;
                    // Stays a single space when custom scripts are off, so CustomScriptSource is
                    // never NULL.
                    string customScriptSource = " ";

                    if (changeFiles.Checked)
                    {
                        fileMustChange = 1;
                    }

                    if (attachIssue.Checked)
                    {
                        mustAttachIssue = 1;
                    }

                    if (BaseLineAttachIssue.Checked)
                    {
                        baseLineIssueRequired = 1;
                    }

                    if (CustomScriptsEnable.Checked)
                    {
                        useCustomScripts = 1;
                        customScriptSource = this.ScriptLocation.Text.Trim();
                        // Backslashes become forward slashes: a selected folder C:\scripts\core is
                        // stored as C:/scripts/core.
                        customScriptSource = customScriptSource.Replace(@"\", "/");

                    }

                    // Each checked box gives 1. With Files Must Change and custom scripts in C:/s
                    // checked, the values are 1, 0, 0, 1, 'C:/s'.
                    strInsert = strInsert + fileMustChange + ", " + mustAttachIssue + ", " + baseLineIssueRequired + ", " + useCustomScripts + ", '" + MySqlHelper.EscapeString(customScriptSource) + "');";
                    dbc.Insert("rz_UniverseConfigs", strInsert);

                }
            }

            // Reached only after every validation passed and all folder and table steps ran. Each
            // early return above leaves the dialog open for correction.
            Close();

        }

        //======================================================================================
        // ADDGROUPTOUNIVERSE-cancelNewGroup_Click
        //
        //======================================================================================
        private void cancelNewGroup_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void groupOnlyIssuePrefixLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on both check and uncheck but acts only on check. The list is cleared first, so
        /// checking again reloads it instead of adding duplicates.
        /// </summary>
        private void groupOnlyCustomize_CheckedChanged(object sender, EventArgs e)
        {
            if (!groupOnlyCustomize.Checked)
                return;
            ImportFormats.Items.Clear();
            DatabaseConnect dbc = new DatabaseConnect();
            string[] theseNames = dbc.Select("rz_CustomConfigurations", "formIndexTable", "*", null);
            // The returned rows can hold null slots, which are dropped here; an all-null result
            // counts as no formats found.
            theseNames = theseNames.Where(c => c != null).ToArray();
            if (theseNames.Length != 0)
            {
                foreach (string entry in theseNames)
                {
                    // Each row is comma-separated text, and its second field is the format name
                    // shown in the list.
                    string[] fields = entry.Split(',');
                    ImportFormats.Items.Add(fields[1]);
                }

                // The list is enabled only when at least one format was found; otherwise an error
                // box appears and the list keeps its previous state.
                ImportFormats.Enabled = true;
            }
            else
            {
                string message = "Can not locate any custom formats to add to this Group.";
                string caption = "No Custom Formats Found";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons, MessageBoxIcon.Error);

            }

            return;
        }

        private void groupAddCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectIndex = this.groupAddCombo.SelectedIndex;
            // This works because the combo items were added in the same order as the filtered
            // theseUniverses array.
            this.gitUniverseSelection = this.theseUniverses[selectIndex];


        }

        private void gitGetCurrentUniverses(object sender, EventArgs e)
        {
            DatabaseConnect dbc = new DatabaseConnect();
            theseUniverses = dbc.Select("rz_RazorUniverses", "universes", "universe", null);

            // An empty universe list shows as a null first slot, so the dialog reports it and
            // closes before filling the combo.
            if (theseUniverses[0] == null)
            {
                MessageBox.Show("There are no Universes available. Please add the intial universe");
                Close();
                return;
            }

            theseUniverses = theseUniverses.Where(c => c != null).ToArray<string>();
            foreach (string entry in theseUniverses)
            {
                if (entry == null)
                { break; }

                // The combo shows only the last part of each path, such as Alpha for
                // D:/repos/Alpha, while the full path stays in theseUniverses.
                groupAddCombo.Items.Add(Path.GetFileName(entry));
            }

            // Setting the index raises SelectedIndexChanged, which already sets
            // gitUniverseSelection; the next line assigns the same first path again.
            groupAddCombo.SelectedIndex = 0;
            this.gitUniverseSelection = this.theseUniverses[0];
        }

        /// <summary>
        /// CheckedChanged fires on uncheck as well as check, and this handler does not test
        /// Checked, so it also runs when Complete is cleared.
        /// </summary>
        private void groupComplete_CheckedChanged(object sender, EventArgs e)
        {
            changeFiles.Checked = false;
            attachIssue.Checked = false;
            changeFiles.Enabled = true;
            attachIssue.Enabled = true;
            groupOnlyStandard.Enabled = true;
            groupOnlyCustomize.Enabled = true;

            // Any prefix typed under an earlier scope is cleared when the scope changes.
            groupOnlyIssuePrefix.Text = "";
            groupOnlyIssuePrefix.Enabled = true;

        }

        private void groupIssuesOnly_CheckedChanged(object sender, EventArgs e)
        {
            changeFiles.Checked = false;
            attachIssue.Checked = false;
            // Issues Only writes no configuration table, so the version rule boxes are cleared and
            // disabled.
            changeFiles.Enabled = false;
            attachIssue.Enabled = false;
            groupOnlyStandard.Enabled = true;
            groupOnlyCustomize.Enabled = true;

            groupOnlyIssuePrefix.Text = "";
            groupOnlyIssuePrefix.Enabled = true;


        }

        /// <summary>
        /// Versions-only groups write no attributes row, so the issue type and prefix are cleared
        /// and disabled; the other scopes enable them again.
        /// </summary>
        private void groupVersionsAndBaselines_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking Use Custom Format here triggers its handler, which returns at once
            // because the button is no longer checked.
            groupOnlyStandard.Checked = false;
            groupOnlyCustomize.Checked = false;
            groupOnlyStandard.Enabled = false;
            groupOnlyCustomize.Enabled = false;


            changeFiles.Checked = false;
            attachIssue.Checked = false;
            // Version rules stay editable because this scope writes the configuration table.
            changeFiles.Enabled = true;
            attachIssue.Enabled = true;
            groupOnlyStandard.Enabled = false;
            groupOnlyCustomize.Enabled = false;

            groupOnlyIssuePrefix.Text = "";
            groupOnlyIssuePrefix.Enabled = false;
        }

        private void CustomScriptsEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (CustomScriptsEnable.Checked == true)
            {
                CustomScriptsBrowse.Enabled = true;
                ScriptLocation.Enabled = true;
                return;
            }

            // Unchecking clears the path, so a later Install stores the single-space default and
            // no stale folder.
            CustomScriptsBrowse.Enabled = false;
            ScriptLocation.Enabled = false;
            ScriptLocation.Clear();
            return;

        }

        private void CustomScriptsBrowse_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked. A new dialog starts with an empty SelectedPath, so
            // cancelling empties the path box.
            FolderBrowserDialog scriptFolder = new FolderBrowserDialog();
            scriptFolder.ShowDialog();
            this.ScriptLocation.Text = scriptFolder.SelectedPath;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when one exists, then lets the base Form dispose its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. It wires the Install, Cancel, Browse and option
        /// handlers, and hooks Load to gitGetCurrentUniverses so the universe list is read when the
        /// dialog opens. ImportFormats starts disabled until a custom format list loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupOnlyUniverseSelectLabel = new Label();
            this.groupOnlyGroupNameLabel = new Label();
            this.gitAddNewGroup = new Button();
            this.cancelNewGroup = new Button();
            this.gitNewGroup = new TextBox();
            this.gitNewGroupBrowser = new FolderBrowserDialog();
            this.groupOnlyTypeLabel = new Label();
            this.groupOnlyGroupBox = new GroupBox();
            this.groupOnlyStandard = new RadioButton();
            this.groupOnlyCustomize = new RadioButton();
            this.groupOnlyAdminEmailLabel = new Label();
            this.groupOnlyAdminEmail = new TextBox();
            this.groupOnlyIssuePrefixLabel = new Label();
            this.groupOnlyIssuePrefix = new TextBox();
            this.groupAddCombo = new ComboBox();
            this.label1 = new Label();
            this.changeFiles = new CheckBox();
            this.attachIssue = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.groupVersionsAndBaselines = new RadioButton();
            this.groupIssuesOnly = new RadioButton();
            this.groupComplete = new RadioButton();
            this.label2 = new Label();
            this.ImportFormats = new ComboBox();
            this.BaseLIneConfigLabel = new Label();
            this.BaseLineAttachIssue = new CheckBox();
            this.CustomScriptsEnable = new CheckBox();
            this.CustomScriptsBrowse = new Button();
            this.ScriptLocation = new TextBox();
            this.groupOnlyGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // groupOnlyUniverseSelectLabel
            //
            this.groupOnlyUniverseSelectLabel.AutoSize = true;
            this.groupOnlyUniverseSelectLabel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupOnlyUniverseSelectLabel.Location = new Point(12, 18);
            this.groupOnlyUniverseSelectLabel.Name = "groupOnlyUniverseSelectLabel";
            this.groupOnlyUniverseSelectLabel.Size = new Size(153, 16);
            this.groupOnlyUniverseSelectLabel.TabIndex = 0;
            this.groupOnlyUniverseSelectLabel.Text = "GIT Universe Selection";
            //
            // groupOnlyGroupNameLabel
            //
            this.groupOnlyGroupNameLabel.AutoSize = true;
            this.groupOnlyGroupNameLabel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupOnlyGroupNameLabel.Location = new Point(77, 56);
            this.groupOnlyGroupNameLabel.Name = "groupOnlyGroupNameLabel";
            this.groupOnlyGroupNameLabel.Size = new Size(88, 16);
            this.groupOnlyGroupNameLabel.TabIndex = 1;
            this.groupOnlyGroupNameLabel.Text = "Group Name";
            //
            // gitAddNewGroup
            //
            this.gitAddNewGroup.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.gitAddNewGroup.Location = new Point(90, 407);
            this.gitAddNewGroup.Name = "gitAddNewGroup";
            this.gitAddNewGroup.Size = new Size(75, 23);
            this.gitAddNewGroup.TabIndex = 2;
            this.gitAddNewGroup.Text = "Install";
            this.gitAddNewGroup.UseVisualStyleBackColor = true;
            this.gitAddNewGroup.Click += new EventHandler(this.gitAddNewGroup_Click);
            //
            // cancelNewGroup
            //
            this.cancelNewGroup.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cancelNewGroup.Location = new Point(325, 407);
            this.cancelNewGroup.Name = "cancelNewGroup";
            this.cancelNewGroup.Size = new Size(75, 23);
            this.cancelNewGroup.TabIndex = 3;
            this.cancelNewGroup.Text = "Cancel";
            this.cancelNewGroup.UseVisualStyleBackColor = true;
            this.cancelNewGroup.Click += new EventHandler(this.cancelNewGroup_Click);
            //
            // gitNewGroup
            //
            this.gitNewGroup.Location = new Point(182, 52);
            this.gitNewGroup.Name = "gitNewGroup";
            this.gitNewGroup.Size = new Size(150, 20);
            this.gitNewGroup.TabIndex = 5;
            //
            // groupOnlyTypeLabel
            //
            this.groupOnlyTypeLabel.AutoSize = true;
            this.groupOnlyTypeLabel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupOnlyTypeLabel.Location = new Point(47, 91);
            this.groupOnlyTypeLabel.Name = "groupOnlyTypeLabel";
            this.groupOnlyTypeLabel.Size = new Size(118, 16);
            this.groupOnlyTypeLabel.TabIndex = 6;
            this.groupOnlyTypeLabel.Text = "Issue Type Select";
            //
            // groupOnlyGroupBox
            //
            this.groupOnlyGroupBox.Controls.Add(this.groupOnlyStandard);
            this.groupOnlyGroupBox.Controls.Add(this.groupOnlyCustomize);
            this.groupOnlyGroupBox.Location = new Point(182, 78);
            this.groupOnlyGroupBox.Name = "groupOnlyGroupBox";
            this.groupOnlyGroupBox.Size = new Size(244, 29);
            this.groupOnlyGroupBox.TabIndex = 7;
            this.groupOnlyGroupBox.TabStop = false;
            //
            // groupOnlyStandard
            //
            this.groupOnlyStandard.AutoSize = true;
            this.groupOnlyStandard.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupOnlyStandard.Location = new Point(6, 9);
            this.groupOnlyStandard.Name = "groupOnlyStandard";
            this.groupOnlyStandard.Size = new Size(81, 20);
            this.groupOnlyStandard.TabIndex = 0;
            this.groupOnlyStandard.TabStop = true;
            this.groupOnlyStandard.Text = "Standard";
            this.groupOnlyStandard.UseVisualStyleBackColor = true;
            //
            // groupOnlyCustomize
            //
            this.groupOnlyCustomize.AutoSize = true;
            this.groupOnlyCustomize.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupOnlyCustomize.Location = new Point(100, 9);
            this.groupOnlyCustomize.Name = "groupOnlyCustomize";
            this.groupOnlyCustomize.Size = new Size(144, 20);
            this.groupOnlyCustomize.TabIndex = 1;
            this.groupOnlyCustomize.TabStop = true;
            this.groupOnlyCustomize.Text = "Use Custom Format";
            this.groupOnlyCustomize.UseVisualStyleBackColor = true;
            this.groupOnlyCustomize.CheckedChanged += new EventHandler(this.groupOnlyCustomize_CheckedChanged);
            //
            // groupOnlyAdminEmailLabel
            //
            this.groupOnlyAdminEmailLabel.AutoSize = true;
            this.groupOnlyAdminEmailLabel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupOnlyAdminEmailLabel.Location = new Point(23, 335);
            this.groupOnlyAdminEmailLabel.Name = "groupOnlyAdminEmailLabel";
            this.groupOnlyAdminEmailLabel.Size = new Size(142, 16);
            this.groupOnlyAdminEmailLabel.TabIndex = 8;
            this.groupOnlyAdminEmailLabel.Text = "Administrator's Email";
            //
            // groupOnlyAdminEmail
            //
            this.groupOnlyAdminEmail.Location = new Point(182, 331);
            this.groupOnlyAdminEmail.Name = "groupOnlyAdminEmail";
            this.groupOnlyAdminEmail.Size = new Size(244, 20);
            this.groupOnlyAdminEmail.TabIndex = 9;
            //
            // groupOnlyIssuePrefixLabel
            //
            this.groupOnlyIssuePrefixLabel.AutoSize = true;
            this.groupOnlyIssuePrefixLabel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupOnlyIssuePrefixLabel.Location = new Point(83, 366);
            this.groupOnlyIssuePrefixLabel.Name = "groupOnlyIssuePrefixLabel";
            this.groupOnlyIssuePrefixLabel.Size = new Size(82, 16);
            this.groupOnlyIssuePrefixLabel.TabIndex = 10;
            this.groupOnlyIssuePrefixLabel.Text = "Issue Prefix";
            this.groupOnlyIssuePrefixLabel.Click += new EventHandler(this.groupOnlyIssuePrefixLabel_Click);
            //
            // groupOnlyIssuePrefix
            //
            this.groupOnlyIssuePrefix.Location = new Point(182, 362);
            this.groupOnlyIssuePrefix.Name = "groupOnlyIssuePrefix";
            this.groupOnlyIssuePrefix.Size = new Size(100, 20);
            this.groupOnlyIssuePrefix.TabIndex = 11;
            //
            // groupAddCombo
            //
            this.groupAddCombo.FormattingEnabled = true;
            this.groupAddCombo.Location = new Point(182, 18);
            this.groupAddCombo.Name = "groupAddCombo";
            this.groupAddCombo.Size = new Size(166, 21);
            this.groupAddCombo.TabIndex = 1;
            this.groupAddCombo.SelectedIndexChanged += new EventHandler(this.groupAddCombo_SelectedIndexChanged);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(22, 250);
            this.label1.Name = "label1";
            this.label1.Size = new Size(143, 16);
            this.label1.TabIndex = 12;
            this.label1.Text = "Versions Configration";
            //
            // changeFiles
            //
            this.changeFiles.AutoSize = true;
            this.changeFiles.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.changeFiles.Location = new Point(182, 246);
            this.changeFiles.Name = "changeFiles";
            this.changeFiles.Size = new Size(137, 20);
            this.changeFiles.TabIndex = 13;
            this.changeFiles.Text = "Files Must Change";
            this.changeFiles.UseVisualStyleBackColor = true;
            //
            // attachIssue
            //
            this.attachIssue.AutoSize = true;
            this.attachIssue.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.attachIssue.Location = new Point(325, 246);
            this.attachIssue.Name = "attachIssue";
            this.attachIssue.Size = new Size(137, 20);
            this.attachIssue.TabIndex = 14;
            this.attachIssue.Text = "Must Attach Issues";
            this.attachIssue.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.groupVersionsAndBaselines);
            this.groupBox1.Controls.Add(this.groupIssuesOnly);
            this.groupBox1.Controls.Add(this.groupComplete);
            this.groupBox1.Location = new Point(182, 140);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(265, 90);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            //
            // groupVersionsAndBaselines
            //
            this.groupVersionsAndBaselines.AutoSize = true;
            this.groupVersionsAndBaselines.Location = new Point(7, 58);
            this.groupVersionsAndBaselines.Name = "groupVersionsAndBaselines";
            this.groupVersionsAndBaselines.Size = new Size(158, 17);
            this.groupVersionsAndBaselines.TabIndex = 2;
            this.groupVersionsAndBaselines.TabStop = true;
            this.groupVersionsAndBaselines.Text = "Versions and Baselines Only";
            this.groupVersionsAndBaselines.UseVisualStyleBackColor = true;
            this.groupVersionsAndBaselines.CheckedChanged += new EventHandler(this.groupVersionsAndBaselines_CheckedChanged);
            //
            // groupIssuesOnly
            //
            this.groupIssuesOnly.AutoSize = true;
            this.groupIssuesOnly.Location = new Point(7, 35);
            this.groupIssuesOnly.Name = "groupIssuesOnly";
            this.groupIssuesOnly.Size = new Size(79, 17);
            this.groupIssuesOnly.TabIndex = 1;
            this.groupIssuesOnly.TabStop = true;
            this.groupIssuesOnly.Text = "Issues Only";
            this.groupIssuesOnly.UseVisualStyleBackColor = true;
            this.groupIssuesOnly.CheckedChanged += new EventHandler(this.groupIssuesOnly_CheckedChanged);
            //
            // groupComplete
            //
            this.groupComplete.AutoSize = true;
            this.groupComplete.Location = new Point(7, 11);
            this.groupComplete.Name = "groupComplete";
            this.groupComplete.Size = new Size(205, 17);
            this.groupComplete.TabIndex = 0;
            this.groupComplete.TabStop = true;
            this.groupComplete.Text = "Complete (Issues, Versions, Baselines)";
            this.groupComplete.UseVisualStyleBackColor = true;
            this.groupComplete.CheckedChanged += new EventHandler(this.groupComplete_CheckedChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(61, 118);
            this.label2.Name = "label2";
            this.label2.Size = new Size(104, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "Import Formats";
            //
            // ImportFormats
            //
            this.ImportFormats.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ImportFormats.Enabled = false;
            this.ImportFormats.FormattingEnabled = true;
            this.ImportFormats.Location = new Point(182, 113);
            this.ImportFormats.Name = "ImportFormats";
            this.ImportFormats.Size = new Size(198, 21);
            this.ImportFormats.TabIndex = 17;
            //
            // BaseLIneConfigLabel
            //
            this.BaseLIneConfigLabel.AutoSize = true;
            this.BaseLIneConfigLabel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BaseLIneConfigLabel.Location = new Point(47, 281);
            this.BaseLIneConfigLabel.Name = "BaseLIneConfigLabel";
            this.BaseLIneConfigLabel.Size = new Size(118, 16);
            this.BaseLIneConfigLabel.TabIndex = 18;
            this.BaseLIneConfigLabel.Text = "Baselines Config.";
            //
            // BaseLineAttachIssue
            //
            this.BaseLineAttachIssue.AutoSize = true;
            this.BaseLineAttachIssue.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.BaseLineAttachIssue.Location = new Point(182, 279);
            this.BaseLineAttachIssue.Name = "BaseLineAttachIssue";
            this.BaseLineAttachIssue.Size = new Size(230, 20);
            this.BaseLineAttachIssue.TabIndex = 19;
            this.BaseLineAttachIssue.Text = "Select Files Based on Issues Only";
            this.BaseLineAttachIssue.UseVisualStyleBackColor = true;
            //
            // CustomScriptsEnable
            //
            this.CustomScriptsEnable.AutoSize = true;
            this.CustomScriptsEnable.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.CustomScriptsEnable.Location = new Point(40, 305);
            this.CustomScriptsEnable.Name = "CustomScriptsEnable";
            this.CustomScriptsEnable.RightToLeft = RightToLeft.Yes;
            this.CustomScriptsEnable.Size = new Size(156, 20);
            this.CustomScriptsEnable.TabIndex = 20;
            this.CustomScriptsEnable.Text = "Use Custom Scripts  ";
            this.CustomScriptsEnable.UseVisualStyleBackColor = true;
            this.CustomScriptsEnable.CheckedChanged += new EventHandler(this.CustomScriptsEnable_CheckedChanged);
            //
            // CustomScriptsBrowse
            //
            this.CustomScriptsBrowse.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.CustomScriptsBrowse.Location = new Point(207, 302);
            this.CustomScriptsBrowse.Name = "CustomScriptsBrowse";
            this.CustomScriptsBrowse.Size = new Size(75, 23);
            this.CustomScriptsBrowse.TabIndex = 21;
            this.CustomScriptsBrowse.Text = "Browse";
            this.CustomScriptsBrowse.UseVisualStyleBackColor = true;
            this.CustomScriptsBrowse.Click += new EventHandler(this.CustomScriptsBrowse_Click);
            //
            // ScriptLocation
            //
            this.ScriptLocation.Location = new Point(288, 302);
            this.ScriptLocation.Name = "ScriptLocation";
            this.ScriptLocation.Size = new Size(138, 20);
            this.ScriptLocation.TabIndex = 22;
            //
            // AddGroupToUniverse
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(476, 447);
            this.ControlBox = false;
            this.Controls.Add(this.ScriptLocation);
            this.Controls.Add(this.CustomScriptsBrowse);
            this.Controls.Add(this.CustomScriptsEnable);
            this.Controls.Add(this.BaseLineAttachIssue);
            this.Controls.Add(this.BaseLIneConfigLabel);
            this.Controls.Add(this.ImportFormats);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.attachIssue);
            this.Controls.Add(this.changeFiles);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupAddCombo);
            this.Controls.Add(this.groupOnlyIssuePrefix);
            this.Controls.Add(this.groupOnlyIssuePrefixLabel);
            this.Controls.Add(this.groupOnlyAdminEmail);
            this.Controls.Add(this.groupOnlyAdminEmailLabel);
            this.Controls.Add(this.groupOnlyGroupBox);
            this.Controls.Add(this.groupOnlyTypeLabel);
            this.Controls.Add(this.gitNewGroup);
            this.Controls.Add(this.cancelNewGroup);
            this.Controls.Add(this.gitAddNewGroup);
            this.Controls.Add(this.groupOnlyGroupNameLabel);
            this.Controls.Add(this.groupOnlyUniverseSelectLabel);
            this.Name = "AddGroupToUniverse";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AddGroupToUniverse";
            this.Load += new EventHandler(this.gitGetCurrentUniverses);
            this.groupOnlyGroupBox.ResumeLayout(false);
            this.groupOnlyGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

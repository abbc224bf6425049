/*
 * Backs up MySQL databases to .sql files with MySqlBackup, in a mode picked by radio buttons. In
 * the "all" mode DoBackup_Click reads the server's database list, skips four system schemas,
 * exports each other database to its own file beside the chosen target, then joins those files
 * into the target and deletes them. In the individual mode it exports each name in
 * RazorOnly.theRazorDatabases, filled by the RazorOnly dialog that opens when that mode is
 * checked, into a same-named file in the chosen folder. The mode handlers clear, disable or enable
 * the destination box so it is picked in the shape each mode needs.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using MySql.Data.MySqlClient;



namespace RazorAdministrationTool
{
    public class DatabaseBackup : Form
    {
        private IContainer components;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton razorOnlyDatabases;
        private RadioButton AllDatabases;
        private Button DoBackup;
        private Button ExitBackup;
        private TextBox DatabaseStorageLocation;
        private Label label2;
        private SaveFileDialog DatabaseSaveArea;

        public DatabaseBackup()
        {
            InitializeComponent();
            // Both modes start unchecked and the destination box disabled; only the two
            // CheckedChanged handlers enable it, so a mode has to be picked before a destination
            // can be.
            AllDatabases.Checked = false;
            AllDatabases.TabStop = false;

            razorOnlyDatabases.Checked = false;
            razorOnlyDatabases.TabStop = false;
            DatabaseStorageLocation.Enabled = false;
        }

        private void ExitBackup_Click( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// In "all" mode the text becomes a file path inside the chosen folder, otherwise the
        /// folder itself. A change of mode empties it, so it is chosen again in the new shape.
        /// </summary>
        private void DatabaseStorageLocation_Click( object sender, EventArgs e )
        {
            using ( FolderBrowserDialog fbd = new FolderBrowserDialog() )
            {
                // Cancelling the folder picker closes the whole backup form, not only the picker.
                if ( fbd.ShowDialog() == DialogResult.OK )
                {
                    if ( fbd.SelectedPath == null )
                    {
                        MessageBox.Show( "No directory selected", "Please Select a Directory", MessageBoxButtons.OK, MessageBoxIcon.Error );
                        return;
                    }

                    // For example, picking folder D:\Backups in the "all" mode stores
                    // D:\Backups/AllRazorDatabases.sql; DoBackup_Click later takes the folder back
                    // out of it with Path.GetDirectoryName to place the per-database files.
                    if ( AllDatabases.Checked == true )
                        DatabaseStorageLocation.Text = fbd.SelectedPath + "/AllRazorDatabases.sql";
                    else                        
                        DatabaseStorageLocation.Text = fbd.SelectedPath;
                }
                else
                    Close();
            }
        }


        /// <summary>
        /// With neither mode checked the individual branch runs; the box is then still disabled and
        /// empty, so the empty check there stops it. Exceptions from the connection, export or file
        /// steps are not caught, so they skip the completion message and the Close at the end.
        /// </summary>
        private void DoBackup_Click( object sender, EventArgs e )
        {

            if ( AllDatabases.Checked )
            {

                if ( String.IsNullOrEmpty( DatabaseStorageLocation.Text ) )
                {
                    MessageBox.Show( "No directory selected", "Please Select a Directory", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }

                string server = Globals.razorDatabase;
                string username = "razorUser";
                string password = "<db-password>";
                string port = Globals.databasePort;

                // convertzerodatetime makes zero dates read back as DateTime.MinValue instead of
                // throwing while rows are read for export.
                string connectionConfiguration = String.Format( "server={0};port={1};user id={2}; password={3}; charset=utf8; convertzerodatetime=true;", server, port, username, password );

                DataTable Database_Names = new DataTable();

                using ( MySqlConnection conn = new MySqlConnection( connectionConfiguration ) )
                {
                    using ( MySqlCommand cmd = new MySqlCommand() )
                    {
                        // mb exports through cmd, so the USE issued on cmd before each export
                        // decides which database is dumped; the connection is opened and attached
                        // to cmd first.
                        using ( MySqlBackup mb = new MySqlBackup( cmd ) )
                        {
                            conn.Open();
                            cmd.Connection = conn;
                            // SHOW DATABASES returns one column of names, read below as row[0].
                            cmd.CommandText = "show databases;";

                            MySqlDataAdapter adapter = new MySqlDataAdapter( cmd );
                            adapter.Fill( Database_Names );

                            //
                            // get backups for all named databases in the database
                            //
                            foreach ( DataRow row in Database_Names.Rows )
                            {
                                string db = Convert.ToString( row[ 0 ] );

                                // Only these four server schemas are skipped; every other database
                                // is exported, whatever its name. The joining loop below repeats
                                // the same four tests so it opens exactly the files written here.
                                if ( db == "sys" )
                                    continue;
                                if ( db == "performance_schema" )
                                    continue;
                                if ( db == "information_schema" )
                                    continue;
                                if ( db == "mysql" )
                                    continue;

                                // Backticks in the name are doubled so the whole name stays one
                                // quoted identifier.
                                cmd.CommandText = "use `" + db.Replace( "`", "``" ) + "`;";
                                cmd.ExecuteNonQuery();

                                // Each dump then carries its own CREATE DATABASE statement, so it
                                // can recreate the database when restored alone or as part of the
                                // joined file.
                                mb.ExportInfo.AddCreateDatabase = true;
                                // For example, a target of D:\Backups/AllRazorDatabases.sql and
                                // database rz_main give rz_main.sql in D:\Backups; the joining
                                // loop builds the same name and must stay in step with this one.
                                string destFile = Path.Combine( Path.GetDirectoryName( DatabaseStorageLocation.Text ), db ) + ".sql";
                                mb.ExportToFile( destFile );
                            }

                            conn.Close();
                        }
                    }
                }

                //
                // systematically combine all recovered databases to AllRazorDatabases.sql
                //
                using ( FileStream destination = File.Create( DatabaseStorageLocation.Text ) )
                {
                    // File.Create empties any existing combined file first; dumps are appended in
                    // the row order of the database list.
                    foreach ( DataRow row in Database_Names.Rows )
                    {
                        string db = Convert.ToString( row[ 0 ] );

                        if ( db == "sys" )
                            continue;
                        if ( db == "performance_schema" )
                            continue;
                        if ( db == "information_schema" )
                            continue;
                        if ( db == "mysql" )
                            continue;

                        string sourceFile = Path.Combine( Path.GetDirectoryName( DatabaseStorageLocation.Text ), db ) + ".sql";

                        // Each per-database file must exist from the export loop, or OpenRead
                        // throws and the parts not yet copied are left in place.
                        using ( FileStream source = File.OpenRead( sourceFile ) )
                        {
                            source.CopyTo( destination );
                        }

                        // Deleting each part right after copying leaves only the combined file
                        // once the loop ends.
                        File.Delete( sourceFile );
                    }
                }
            }
            else
            {
                if ( String.IsNullOrEmpty( DatabaseStorageLocation.Text ) )
                {
                    MessageBox.Show( "No directory selected", "Please Select a Directory", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }

                string server = Globals.razorDatabase;
                string username = "razorUser";
                string password = "<db-password>";
                string port = Globals.databasePort;

                string connectionConfiguration = String.Format( "server={0};port={1};user id={2}; password={3}; charset=utf8; convertzerodatetime=true;", server, port, username, password );

                using ( MySqlConnection conn = new MySqlConnection( connectionConfiguration ) )
                {
                    using ( MySqlCommand cmd = new MySqlCommand() )
                    {
                        using ( MySqlBackup mb = new MySqlBackup( cmd ) )
                        {
                            conn.Open();
                            cmd.Connection = conn;

                            // The list comes from the RazorOnly dialog; if it is empty, nothing is
                            // exported and the completion message still shows.
                            foreach ( string database in RazorOnly.theRazorDatabases )
                            {
                                cmd.CommandText = "use `" + database.Replace( "`", "``" ) + "`;";
                                cmd.ExecuteNonQuery();
                                mb.ExportInfo.AddCreateDatabase = true;
                                // For example, folder D:\Backups and database rz_main give
                                // D:\Backups/rz_main.sql.
                                string fileName = DatabaseStorageLocation.Text + "/" + database + ".sql";
                                mb.ExportToFile( fileName );
                            }

                            conn.Close();
                        }
                    }
                }
            }

            MessageBox.Show( "All Databases have been Backed Up", "Backup Complete", MessageBoxButtons.OK, MessageBoxIcon.Information );
            Close();
        }

        /// <summary>
        /// This also fires when the radio button is unchecked; switching to "all" returns at once.
        /// </summary>
        private void RazorOnlyDatabases_CheckedChanged( object sender, EventArgs e )
        {
            if ( !razorOnlyDatabases.Checked )
                return;
            DatabaseStorageLocation.Enabled = false;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine( "Use the next panel to naivgate to a directory where the backups are going to be stored. " );
            sb.AppendLine( "This program will overwrite any previous backups stored there." );
            sb.AppendLine( "You can select individual databases or select the all button to back up all databases." );

            // Cancel closes this form without showing the selector.
            if ( MessageBox.Show( sb.ToString(), "Razor Database Backups only", MessageBoxButtons.OKCancel, MessageBoxIcon.Information ) == DialogResult.Cancel )
            {
                Close();
                return;
            }

            // ShowDialog blocks until RazorOnly closes, so its list is final before the
            // destination is enabled and a backup can start.
            using ( RazorOnly rzo = new RazorOnly() )
                rzo.ShowDialog();
            DatabaseStorageLocation.Enabled = true;
        }

        // Fires on check and uncheck, so each change of mode empties the destination.
        private void AllDatabases_CheckedChanged( object sender, EventArgs e )
        {
            DatabaseStorageLocation.Enabled = true;
            DatabaseStorageLocation.Text = "";
        }
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            groupBox1 = new GroupBox();
            razorOnlyDatabases = new RadioButton();
            AllDatabases = new RadioButton();
            DatabaseSaveArea = new SaveFileDialog();
            DoBackup = new Button();
            ExitBackup = new Button();
            DatabaseStorageLocation = new TextBox();
            label2 = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font( "Arial", 9.75F, ( (FontStyle)( ( FontStyle.Bold | FontStyle.Italic ) ) ), GraphicsUnit.Point, ( (byte)( 0 ) ) );
            label1.Location = new System.Drawing.Point( 48, 24 );
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size( 355, 16 );
            label1.TabIndex = 0;
            label1.Text = "Note: This system will only back up the Razor Databases";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add( razorOnlyDatabases );
            groupBox1.Controls.Add( AllDatabases );
            groupBox1.Location = new System.Drawing.Point( 51, 63 );
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size( 330, 90 );
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Database Selection";
            // 
            // razorOnlyDatabases
            // 
            razorOnlyDatabases.AutoSize = true;
            razorOnlyDatabases.Location = new System.Drawing.Point( 7, 54 );
            razorOnlyDatabases.Name = "razorOnlyDatabases";
            razorOnlyDatabases.Size = new System.Drawing.Size( 316, 17 );
            razorOnlyDatabases.TabIndex = 1;
            razorOnlyDatabases.TabStop = true;
            razorOnlyDatabases.Text = "Individual Razor Databases. (Recomended prior to upgrading)";
            razorOnlyDatabases.UseVisualStyleBackColor = true;
            razorOnlyDatabases.CheckedChanged += new EventHandler( RazorOnlyDatabases_CheckedChanged );
            // 
            // AllDatabases
            // 
            AllDatabases.AutoSize = true;
            AllDatabases.Location = new System.Drawing.Point( 7, 20 );
            AllDatabases.Name = "AllDatabases";
            AllDatabases.Size = new System.Drawing.Size( 320, 17 );
            AllDatabases.TabIndex = 0;
            AllDatabases.TabStop = true;
            AllDatabases.Text = "All Razor Databases. (Does NOT Include MariaDB Databases)";
            AllDatabases.UseVisualStyleBackColor = true;
            AllDatabases.CheckedChanged += new EventHandler( AllDatabases_CheckedChanged );
            // 
            // DoBackup
            // 
            DoBackup.Location = new System.Drawing.Point( 58, 199 );
            DoBackup.Name = "DoBackup";
            DoBackup.Size = new System.Drawing.Size( 87, 23 );
            DoBackup.TabIndex = 2;
            DoBackup.Text = "Start Backup";
            DoBackup.UseVisualStyleBackColor = true;
            DoBackup.Click += new EventHandler( DoBackup_Click );
            // 
            // ExitBackup
            // 
            ExitBackup.Location = new System.Drawing.Point( 293, 199 );
            ExitBackup.Name = "ExitBackup";
            ExitBackup.Size = new System.Drawing.Size( 87, 23 );
            ExitBackup.TabIndex = 3;
            ExitBackup.Text = "Cancel";
            ExitBackup.UseVisualStyleBackColor = true;
            ExitBackup.Click += new EventHandler( ExitBackup_Click );
            // 
            // DatabaseStorageLocation
            // 
            DatabaseStorageLocation.Location = new System.Drawing.Point( 145, 159 );
            DatabaseStorageLocation.Name = "DatabaseStorageLocation";
            DatabaseStorageLocation.Size = new System.Drawing.Size( 235, 20 );
            DatabaseStorageLocation.TabIndex = 4;
            DatabaseStorageLocation.Click += new EventHandler( DatabaseStorageLocation_Click );
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point( 51, 159 );
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size( 60, 13 );
            label2.TabIndex = 5;
            label2.Text = "Destination";
            // 
            // DatabaseBackup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size( 455, 259 );
            ControlBox = false;
            Controls.Add( label2 );
            Controls.Add( DatabaseStorageLocation );
            Controls.Add( ExitBackup );
            Controls.Add( DoBackup );
            Controls.Add( groupBox1 );
            Controls.Add( label1 );
            Name = "DatabaseBackup";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Backup Database";
            groupBox1.ResumeLayout( false );
            groupBox1.PerformLayout();
            ResumeLayout( false );
            PerformLayout();

        }
        #endregion
    }
}

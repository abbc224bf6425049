/*
 * Runs a chosen .sql script against the MySQL server with MySqlBackup.ImportFromFile. Clicking the
 * location box opens a file picker that fills it; RestoreStart_Click then connects with the server
 * and port from Globals, imports the whole file, reports completion and closes the form. The
 * connection names no database, so the script has to create or select its own, as dumps written
 * with AddCreateDatabase by DatabaseBackup do.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    public class DatabaseRestore : Form
    {

        private IContainer components;
        private Button RestoreCancel;
        private Button RestoreStart;
        private Label label1;
        private Label label2;
        private TextBox RestoreLocation;
        private Label label3;

        public DatabaseRestore()
        {
            InitializeComponent();
        }

        private void RestoreCancel_Click( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// The server receives whatever statements the chosen script contains, including any
        /// CREATE or DROP DATABASE.
        /// </summary>
        private void RestoreStart_Click( object sender, EventArgs e )
        {
            // Only emptiness is checked; text typed into the box is used as the path as is.
            if ( String.IsNullOrEmpty( RestoreLocation.Text ) )
            {
                MessageBox.Show( "No file selected to restore.", "Please Select a file", MessageBoxButtons.OK, MessageBoxIcon.Error );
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
                        // mb runs the script's statements through cmd, so cmd must hold the open
                        // connection; an error from the server or the file throws out of the
                        // handler, past the message and the Close.
                        cmd.Connection = conn;
                        conn.Open();

                        mb.ImportFromFile( RestoreLocation.Text );
                        conn.Close();
                    }
                }
            }

            // Only the file name, not its folder, is shown in the message and its title.
            MessageBox.Show( "Restore of " + Path.GetFileName( RestoreLocation.Text ) + " is Complete", Path.GetFileName( RestoreLocation.Text ) +
                " is restored", MessageBoxButtons.OK, MessageBoxIcon.Information );
            Close();
        }

        private void DatabaseResoreLocation_Click( object sender, EventArgs e )
        {
            using ( OpenFileDialog ofd = new OpenFileDialog() )
            {
                // The filter lists only .sql files, the form DatabaseBackup writes.
                ofd.Filter = "sql Files (*.sql)|*.sql";
                ofd.Title = "Browse for the backup to restore";

                // Cancelling the picker closes the restore form as well.
                if ( ofd.ShowDialog() == DialogResult.OK )
                {
                    if ( ofd.FileName == null )
                    {
                        MessageBox.Show( "No file selected to restore.", "Please Select a file", MessageBoxButtons.OK, MessageBoxIcon.Error );
                        return;
                    }

                    RestoreLocation.Text = ofd.FileName;
                }
                else
                    Close();
            }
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
            RestoreCancel = new Button();
            RestoreStart = new Button();
            label1 = new Label();
            label2 = new Label();
            RestoreLocation = new TextBox();
            label3 = new Label();
            SuspendLayout();
            // 
            // RestoreCancel
            // 
            RestoreCancel.Location = new System.Drawing.Point( 250, 116 );
            RestoreCancel.Margin = new Padding( 4 );
            RestoreCancel.Name = "RestoreCancel";
            RestoreCancel.Size = new System.Drawing.Size( 100, 28 );
            RestoreCancel.TabIndex = 0;
            RestoreCancel.Text = "Cancel";
            RestoreCancel.UseVisualStyleBackColor = true;
            RestoreCancel.Click += new EventHandler( RestoreCancel_Click );
            // 
            // RestoreStart
            // 
            RestoreStart.Location = new System.Drawing.Point( 16, 116 );
            RestoreStart.Margin = new Padding( 4 );
            RestoreStart.Name = "RestoreStart";
            RestoreStart.Size = new System.Drawing.Size( 120, 28 );
            RestoreStart.TabIndex = 1;
            RestoreStart.Text = "Begin Restore";
            RestoreStart.UseVisualStyleBackColor = true;
            RestoreStart.Click += new EventHandler( RestoreStart_Click );
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font( "Arial", 9.75F, ( (FontStyle)( ( FontStyle.Bold | FontStyle.Italic ) ) ), GraphicsUnit.Point, ( (byte)( 0 ) ) );
            label1.Location = new System.Drawing.Point( 13, 13 );
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size( 363, 16 );
            label1.TabIndex = 2;
            label1.Text = "Note: If you are restoring the entire database from backup";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font( "Arial", 9.75F, ( (FontStyle)( ( FontStyle.Bold | FontStyle.Italic ) ) ), GraphicsUnit.Point, ( (byte)( 0 ) ) );
            label2.Location = new System.Drawing.Point( 13, 29 );
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size( 372, 16 );
            label2.TabIndex = 3;
            label2.Text = "the database will go \"Off-Line\" until the restore is complete";
            // 
            // RestoreLocation
            // 
            RestoreLocation.Location = new System.Drawing.Point( 120, 67 );
            RestoreLocation.Name = "RestoreLocation";
            RestoreLocation.Size = new System.Drawing.Size( 230, 22 );
            RestoreLocation.TabIndex = 4;
            RestoreLocation.Click += new EventHandler( DatabaseResoreLocation_Click );
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font( "Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            label3.Location = new System.Drawing.Point( 13, 72 );
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size( 101, 14 );
            label3.TabIndex = 5;
            label3.Text = "Restore Location";
            // 
            // DatabaseRestore
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size( 389, 172 );
            ControlBox = false;
            Controls.Add( label3 );
            Controls.Add( RestoreLocation );
            Controls.Add( label2 );
            Controls.Add( label1 );
            Controls.Add( RestoreStart );
            Controls.Add( RestoreCancel );
            Font = new Font( "Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            Margin = new Padding( 4 );
            Name = "DatabaseRestore";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Database Restore";
            ResumeLayout( false );
            PerformLayout();
        }
        #endregion
    }
}

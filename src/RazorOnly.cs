/*
 * Lets the user tick Razor databases to back up and leaves the ticked names in the static
 * RazorOnly.theRazorDatabases for DatabaseBackup. The constructor clears that list, reads the
 * server's database list and adds one unticked checkbox, named and labelled with the database, for
 * every name containing "rz_", placing them in columns inside the group. Each box's handler adds
 * or removes its own name without duplicates, and the "all" box ticks or unticks every box, which
 * updates the list the same way. Done closes and keeps the list; Cancel empties it before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    public class RazorOnly : Form
    {
        private IContainer components;

        /// <summary>
        /// Static, so DatabaseBackup reads it after the dialog closes; each opening starts it
        /// empty, as its boxes start unticked.
        /// </summary>
        public static List<string> theRazorDatabases = new List<string>();

        private CheckBox AllRazorDatabases;
        private GroupBox SingleDatabases;
        private Button SelecedComplete;
        private Button SingleDatabasesCancel;
        /// <summary>
        /// Every matching name the constructor found, ticked or not, in database-list order; it
        /// belongs to this dialog instance and is never cleared.
        /// </summary>
        public List<string> theseRazorDatabases = new List<string>();

        public RazorOnly()
        {
            InitializeComponent();
            theRazorDatabases.Clear();


            string server = Globals.razorDatabase;
            string username = "razorUser";
            string password = "<db-password>";
            string port = Globals.databasePort;

            string connectionConfiguration = String.Format( "server={0};port={1};user id={2}; password={3}; charset=utf8; convertzerodatetime=true;", server, port, username, password );

            DataTable Database_Names = new DataTable();
            // Layout in columns: y steps by 20 from 15, and after passing 140 moves to the next
            // column, 245 to the right. This gives 7 rows per column, about 14 boxes before they
            // overflow the group.
            int x = 5;
            int y = 15;
            int step = 20;

            using ( MySqlConnection conn = new MySqlConnection( connectionConfiguration ) )
            {
                using ( MySqlCommand cmd = new MySqlCommand() )
                {
                    using ( MySqlBackup mb = new MySqlBackup( cmd ) )
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandText = "show databases;";

                        MySqlDataAdapter adapter = new MySqlDataAdapter( cmd );
                        adapter.Fill( Database_Names );

                        foreach ( DataRow row in Database_Names.Rows )
                        {
                            string db = Convert.ToString( row[ 0 ] );
                            // Contains matches anywhere in the name and is case-sensitive: rz_main
                            // and old_rz_main are listed, RZ_main is not.
                            if ( db.Contains( "rz_" ) == true )
                            {
                                CheckBox CB = new CheckBox();
                                CB.Text = db;
                                // The box's Name is the exact string the handlers add to and
                                // remove from the static list.
                                CB.Name = db;
                                theseRazorDatabases.Add( db );

                                CB.Location = new System.Drawing.Point( x, y );
                                CB.AutoSize = true;
                                // Boxes start unticked, so attaching the handler here adds nothing
                                // to the list during construction.
                                CB.CheckedChanged += new EventHandler( CheckBox_EventHandler );
                                SingleDatabases.Controls.Add( CB );
                                // Trace: boxes sit at y 15, 35, and so on up to 135; the seventh
                                // moves y to 155, so the eighth starts at x 250, y 15.
                                y += step;
                                if ( y > 140 )
                                {
                                    x += 245;
                                    y = 15;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setting Checked on a box also fires CheckBox_EventHandler for it when its state changes;
        /// the Contains test here and in that handler keep the name from being listed twice, and
        /// Remove of an absent name does nothing.
        /// </summary>
        private void AllRazorDatabases_CheckedChanged( object sender, EventArgs e )
        {
            if ( AllRazorDatabases.Checked == true )
            {
                //
                // walk the control's list and add all checkbox items to array
                //

                foreach ( string db in theseRazorDatabases )
                {
                    // Every CheckBox in the group is one built by the constructor, so this covers
                    // all listed databases.
                    foreach ( var cont in SingleDatabases.Controls.OfType<CheckBox>() )
                    {
                        cont.Checked = true;
                        if ( theRazorDatabases.Contains( cont.Name ) == false )
                            theRazorDatabases.Add( cont.Name );
                    }
                }

            }
            else
            {
                foreach ( string db in theseRazorDatabases )
                {
                    foreach ( var cont in SingleDatabases.Controls.OfType<CheckBox>() )
                    {
                        cont.Checked = false;
                        theRazorDatabases.Remove( cont.Name );
                    }
                }
            }
        }

        /// <summary>
        /// Every box wired to this handler is a CheckBox built by the constructor, so the cast
        /// holds; its Name is the database name.
        /// </summary>
        private void CheckBox_EventHandler( object sender, EventArgs e )
        {
            if ( ( (CheckBox)sender ).Checked )
            {
                if ( theRazorDatabases.Contains( ( (CheckBox)sender ).Name ) == false )
                {
                    theRazorDatabases.Add( ( (CheckBox)sender ).Name );
                }
            }
            else
                theRazorDatabases.Remove( ( (CheckBox)sender ).Name );
        }


        /// <summary>
        /// Cancel drops the boxes ticked here, which each updated the static list straight away.
        /// </summary>
        private void SingleDatabasesCancel_Click( object sender, EventArgs e )
        {
            theRazorDatabases.Clear();
            Close();
        }

        private void SelecedComplete_Click( object sender, EventArgs e )
        {
            // Closing keeps whatever the boxes and the "all" box left in the static list.
            Close();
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
            AllRazorDatabases = new CheckBox();
            SingleDatabases = new GroupBox();
            SelecedComplete = new Button();
            SingleDatabasesCancel = new Button();
            SuspendLayout();
            // 
            // AllRazorDatabases
            // 
            AllRazorDatabases.AutoSize = true;
            AllRazorDatabases.Location = new System.Drawing.Point( 25, 28 );
            AllRazorDatabases.Name = "AllRazorDatabases";
            AllRazorDatabases.Size = new System.Drawing.Size( 154, 20 );
            AllRazorDatabases.TabIndex = 0;
            AllRazorDatabases.Text = "All Razor Databases";
            AllRazorDatabases.UseVisualStyleBackColor = true;
            AllRazorDatabases.CheckedChanged += new EventHandler( AllRazorDatabases_CheckedChanged );
            // 
            // SingleDatabases
            // 
            SingleDatabases.Location = new System.Drawing.Point( 25, 65 );
            SingleDatabases.Name = "SingleDatabases";
            SingleDatabases.Size = new System.Drawing.Size( 467, 167 );
            SingleDatabases.TabIndex = 1;
            SingleDatabases.TabStop = false;
            SingleDatabases.Text = "Select The Razor Databases to Backup";

            // 
            // SelecedComplete
            // 
            SelecedComplete.Location = new System.Drawing.Point( 25, 239 );
            SelecedComplete.Name = "SelecedComplete";
            SelecedComplete.Size = new System.Drawing.Size( 75, 23 );
            SelecedComplete.TabIndex = 2;
            SelecedComplete.Text = "Done";
            SelecedComplete.UseVisualStyleBackColor = true;
            SelecedComplete.Click += new EventHandler( SelecedComplete_Click );
            // 
            // SingleDatabasesCancel
            // 
            SingleDatabasesCancel.Location = new System.Drawing.Point( 416, 238 );
            SingleDatabasesCancel.Name = "SingleDatabasesCancel";
            SingleDatabasesCancel.Size = new System.Drawing.Size( 75, 23 );
            SingleDatabasesCancel.TabIndex = 3;
            SingleDatabasesCancel.Text = "Cancel";
            SingleDatabasesCancel.UseVisualStyleBackColor = true;
            SingleDatabasesCancel.Click += new EventHandler( SingleDatabasesCancel_Click );
            // 
            // RazorOnly
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size( 527, 280 );
            ControlBox = false;
            Controls.Add( SingleDatabasesCancel );
            Controls.Add( SelecedComplete );
            Controls.Add( SingleDatabases );
            Controls.Add( AllRazorDatabases );
            Font = new Font( "Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            Margin = new Padding( 4 );
            Name = "RazorOnly";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Razor Databases Only";
            ResumeLayout( false );
            PerformLayout();

        }
        #endregion
    }
}

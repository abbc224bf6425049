/*
 * Dialog that reads a text file of pipe-separated lines and writes them into the rz_RazorUniverses
 * database. The server name from the first non-empty line is stored in razorHosts and its serverID
 * is looked up, then every non-empty line becomes a row in universes tied to that ID. Browse fills
 * the file name box, Import does the work and closes the form, and Cancel closes it without
 * changes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    public class ImportRazor5Universes : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private Button ImportUniverseBrowse;
        private Button UniverseImport;
        private Button UniverseCancel;
        private Label label1;
        private TextBox universeFileName;

        public ImportRazor5Universes()
        {
            InitializeComponent();
        }

        private void ImportUniverseBrowse_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog browseCommandFile = new OpenFileDialog();
            if (browseCommandFile.ShowDialog() == DialogResult.OK)
            {
                universeFileName.Text = browseCommandFile.FileName;
            }
        }

        /// <summary>
        /// The expected format is shown first, and choosing Cancel there closes the whole form, not
        /// just the message.
        /// </summary>
        private void UniverseImport_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The file must be in the form of:" + Environment.NewLine + "Fully Qualified Server Name" + "'" + '|' + "'" + "FullPath to the Universe" + Environment.NewLine,
                                       "File Format", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                     DialogResult.Cancel)
            {
                Close();
                return;
            }
            if (string.IsNullOrEmpty(universeFileName.Text))
            {
                MessageBox.Show("No file Import file selected", "Forgot to select the file", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Each processed line must hold at least two fields split on '|', or indexing
            // lineParsed[1] throws.
            string[] fileRead = File.ReadAllLines(universeFileName.Text);
            // Zero means no host has been registered yet, so only the first non-empty line's
            // server field is used and the server fields of later lines are never read.
            int importServerId = 0;
            DatabaseConnect send = new DatabaseConnect();
            string mysqlCommand = null;
            foreach (var line in fileRead)
            {
                // Empty lines are skipped, but a line holding only spaces is still split and
                // processed.
                if (line != "")
                {
                    string[] lineParsed = line.Split('|');
                    if (importServerId == 0)
                    {
                        string serverName = MySqlHelper.EscapeString(lineParsed[0]);
                        mysqlCommand = "REPLACE INTO razorHosts (servers) VALUES ('" + serverName + "')";
                        send.Update("rz_RazorUniverses", mysqlCommand);
                        // The host row is written with REPLACE, then its serverID is read back by
                        // name so the universes rows can reference it.
                        importServerId = Convert.ToInt32(send.Select("rz_RazorUniverses", "razorHosts", "serverID", "WHERE servers='" + serverName + "'")[0]);
                    }
                    mysqlCommand = "REPLACE INTO universes (HostID, Universe, UniverseShortName, type) Values(";
                    mysqlCommand += importServerId + ", '";
                    mysqlCommand += MySqlHelper.EscapeString(lineParsed[1]) + "', '";
                    // The short name is the last path segment, e.g. /data/sales.unv gives
                    // sales.unv.
                    string shortName = Path.GetFileName(lineParsed[1]);
                    mysqlCommand += MySqlHelper.EscapeString(shortName) + "', ";
                    mysqlCommand += "2)";
                    send.Insert("rz_RazorUniverses", mysqlCommand);

                }
            }
            Close();

        }

        private void UniverseCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ImportUniverseBrowse = new System.Windows.Forms.Button();
            this.UniverseImport = new System.Windows.Forms.Button();
            this.UniverseCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.universeFileName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ImportUniverseBrowse
            // 
            this.ImportUniverseBrowse.Location = new System.Drawing.Point(13, 14);
            this.ImportUniverseBrowse.Name = "ImportUniverseBrowse";
            this.ImportUniverseBrowse.Size = new System.Drawing.Size(75, 25);
            this.ImportUniverseBrowse.TabIndex = 0;
            this.ImportUniverseBrowse.Text = "Browse";
            this.ImportUniverseBrowse.UseVisualStyleBackColor = true;
            this.ImportUniverseBrowse.Click += new System.EventHandler(this.ImportUniverseBrowse_Click);
            // 
            // UniverseImport
            // 
            this.UniverseImport.Location = new System.Drawing.Point(16, 108);
            this.UniverseImport.Name = "UniverseImport";
            this.UniverseImport.Size = new System.Drawing.Size(75, 25);
            this.UniverseImport.TabIndex = 1;
            this.UniverseImport.Text = "Import";
            this.UniverseImport.UseVisualStyleBackColor = true;
            this.UniverseImport.Click += new System.EventHandler(this.UniverseImport_Click);
            // 
            // UniverseCancel
            // 
            this.UniverseCancel.Location = new System.Drawing.Point(284, 108);
            this.UniverseCancel.Name = "UniverseCancel";
            this.UniverseCancel.Size = new System.Drawing.Size(75, 25);
            this.UniverseCancel.TabIndex = 2;
            this.UniverseCancel.Text = "Cancel";
            this.UniverseCancel.UseVisualStyleBackColor = true;
            this.UniverseCancel.Click += new System.EventHandler(this.UniverseCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "File Location";
            // 
            // universeFileName
            // 
            this.universeFileName.Location = new System.Drawing.Point(86, 58);
            this.universeFileName.Name = "universeFileName";
            this.universeFileName.Size = new System.Drawing.Size(273, 20);
            this.universeFileName.TabIndex = 4;
            // 
            // ImportRazor5Universes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 158);
            this.ControlBox = false;
            this.Controls.Add(this.universeFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UniverseCancel);
            this.Controls.Add(this.UniverseImport);
            this.Controls.Add(this.ImportUniverseBrowse);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ImportRazor5Universes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Razor5 Universes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

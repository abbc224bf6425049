/*
 * Lets an administrator pick an encryption strength and enter a pass key whose UTF-8 size in bits
 * must equal that strength, then stores both in the encryption table of rz_Licensing. Each
 * strength handler clears the key and records the required bits in encryptionLength. The text
 * handler shows the running bit count and locks the box on a match. Install checks the length
 * again, creates the table if needed and then inserts a row or replaces the stored one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RazorAdministrationTool
{
    public partial class ConfigureEncryptionParameters : Form
    {
        /// <summary>
        /// Required key size in bits, set only by the strength handlers; it stays 0 until one of
        /// them runs with its button checked.
        /// </summary>
        int encryptionLength;
        public ConfigureEncryptionParameters()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Counts UTF-8 bytes, so a character outside ASCII adds more than 8 bits: the single
        /// character é alone gives 16.
        /// </summary>
        private void thePassKey_TextChanged(object sender, EventArgs e)
        {
            // Display the current key length in bits
            // n * 8 converts the byte count to a bit count
            // A 3 character key is 24 bits
            KeyCount.Text = (System.Text.Encoding.UTF8.GetByteCount(thePassKey.Text) * 8).ToString();
            int keyBits = System.Text.Encoding.UTF8.GetByteCount(thePassKey.Text) * 8;
            // Check to see if the key length is good
            int requiredBits = 0;
            // requiredBits stays 0 when no strength is checked, so only an empty key can match it.
            if (Encrypt128.Checked)
            {
                requiredBits = 128;
            }

            if (Encrypt192.Checked)
            {
                requiredBits = 192;
            }

            if (Encrypt256.Checked)
            {
                requiredBits = 256;
            }
            // On a match the box becomes disabled and read-only, so typing stops until a strength
            // handler resets it; for example 16 ASCII characters give 128 bits and lock the box
            // under Standard.
            if(keyBits == requiredBits)
            {
                thePassKey.Enabled = false;
                thePassKey.ReadOnly = true;
                thePassKey.BackColor = Color.LightGreen;
                KeyCount.Enabled = false;
            }
        }

        private void EncrytpHelp_Click(object sender, EventArgs e)
        {
            EncryptionHelp help = new EncryptionHelp();
            help.ShowDialog();
        }

        /// <summary>
        /// Each error message returns with the form still open, while every other path, written or
        /// not, ends in Close.
        /// </summary>
        private void EncryptInstall_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(thePassKey.Text))
            {
                MessageBox.Show("The Passkey cannot be empty. Please enter a Passkey", "Pass Key Error",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The key must fill the selected strength exactly, counted in UTF-8 bytes as the box
            // counts it; with no strength selected, encryptionLength is 0 and no key matches.
            if(System.Text.Encoding.UTF8.GetByteCount(thePassKey.Text) * 8 != encryptionLength)
            {
                MessageBox.Show("The Passkey length does not match the selected Encryption Length.", "Passkey Length Error",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // write it to the database
            DatabaseConnect database = new DatabaseConnect();
            // IF NOT EXISTS leaves an existing table and its rows untouched, so this can run on
            // every install.
            string sql = "CREATE TABLE IF NOT EXISTS `encryption` (";
            sql += "`id` INT(11) NOT NULL AUTO_INCREMENT, ";
            sql += "`EncryptionLength` INT(11) NULL DEFAULT NULL, ";
            sql += "`PassPhrase` VARCHAR(512) NULL DEFAULT NULL, ";
            sql += "PRIMARY KEY(`id`)) ";
            sql += "COLLATE = 'utf8_general_ci' ";
            sql += "ENGINE = InnoDB; ";

            database.Create("rz_Licensing", sql);

            // Escapes characters that would otherwise end the single-quoted literal the key is
            // spliced into below.
            string escapedPassKey = MySql.Data.MySqlClient.MySqlHelper.EscapeString(thePassKey.Text);
         
            // check to see if there is an encrytpion prarameter set
            string[] theResults = database.Select("rz_Licensing", "encryption", "*", null);
            // An empty first entry is taken to mean no row is stored yet, so a new row is added
            // and AUTO_INCREMENT picks its id.
            if (string.IsNullOrEmpty(theResults[0]))
            {
                // Enter data
                sql = "REPLACE INTO encryption(EncryptionLength, PassPhrase) VALUES (";
                sql += encryptionLength.ToString() + ", '";
                sql += escapedPassKey + "')";

                database.Insert("rz_Licensing", sql);
            }
            else
            {
                DialogResult updateAnswer = MessageBox.Show("Are you updating the current encryption key?", 
                    "Encryption Key Update Request", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Answering No writes nothing and the form just closes.
                if(updateAnswer == DialogResult.Yes)
                {
                    DialogResult restartAnswer = MessageBox.Show("Note: All servers and clients will have to be restarted to enable this key",
                                            "Encryption Key Update Request", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if(restartAnswer == DialogResult.Cancel)
                    {
                        Close();
                        return;
                    }
                    // The select used *, so the first comma-separated field is the id column from
                    // the table definition; a row starting "3,128," gives id 3.
                    string[] firstRow = theResults[0].Split(',');
                    // REPLACE with the existing id deletes that row and inserts the new values
                    // under the same id, so the stored row is overwritten rather than a second one
                    // added.
                    sql = "REPLACE INTO encryption(id, EncryptionLength, PassPhrase) VALUES (";
                    sql += Convert.ToInt32(firstRow[0]) + ", ";
                    sql += encryptionLength.ToString() + ", '";
                    sql += escapedPassKey + "')";

                    database.Insert("rz_Licensing", sql);
                }
            }
            // close the windoww
            Close();
        }

        private void EncryptCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Unchecking the other two buttons fires their handlers, which this guard makes return at
        /// once; clearing the key fires thePassKey_TextChanged, which sees 0 bits against 128 and
        /// leaves the box unlocked. The designer leaves Encrypt192 and Encrypt256 disabled, so only
        /// this strength can be picked as the form stands.
        /// </summary>
        private void Encrypt128_CheckedChanged(object sender, EventArgs e)
        {
            if (!Encrypt128.Checked)
                return;

            Encrypt192.Checked = false;
            Encrypt256.Checked = false;
            thePassKey.Text = "";
            thePassKey.Enabled = true;
            thePassKey.ReadOnly = false;
            thePassKey.BackColor = Color.White;
            KeyCount.Text = "";
            KeyCount.Enabled = true;
            encryptionLength = 128;
        }

        /// <summary>
        /// Same reset as the Standard handler, with 192 bits required.
        /// </summary>
        private void Encrypt192_CheckedChanged(object sender, EventArgs e)
        {
            if (!Encrypt192.Checked)
                return;

            Encrypt128.Checked = false;
            Encrypt256.Checked = false;
            thePassKey.Text = "";
            thePassKey.Enabled = true;
            thePassKey.ReadOnly = false;
            thePassKey.BackColor = Color.White;
            KeyCount.Text = "";
            KeyCount.Enabled = true;
            encryptionLength = 192;
        }

        /// <summary>
        /// Same reset as the Standard handler, with 256 bits required.
        /// </summary>
        private void Encrypt256_CheckedChanged(object sender, EventArgs e)
        {
            if (!Encrypt256.Checked)
                return;

            Encrypt128.Checked = false;
            Encrypt192.Checked = false;
            thePassKey.Text = "";
            thePassKey.Enabled = true;
            thePassKey.ReadOnly = false;
            thePassKey.BackColor = Color.White;
            KeyCount.Text = "";
            KeyCount.Enabled = true;
            encryptionLength = 256;
        }
    }
}

/*
 * Shows a read-only help text describing the three encryption strengths and the pass key. The
 * constructor fills the text box right after InitializeComponent creates it, and the Close button
 * dismisses the dialog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RazorAdministrationTool
{
    public partial class EncryptionHelp : Form
    {
        public EncryptionHelp()
        {
            InitializeComponent();
            DisplayHelp();
        }

        /// <summary>
        /// Builds the whole text in a StringBuilder and assigns it once; AppendLine ends each line
        /// with Environment.NewLine.
        /// </summary>
        private void DisplayHelp()
        {
            StringBuilder sb = new StringBuilder();
            Font theFont = new Font(EncryptHelp.Font.FontFamily, 10);
            // Append adds no line end, so the empty AppendLine after it only finishes this first
            // sentence and no blank line follows it, unlike the later paragraphs.
            sb.Append("Razor version 6 includes 3 types of encryption.");
            sb.AppendLine("");
            sb.AppendLine("Standard Encryption is 128 bits long and provides");
            sb.AppendLine("the fastest communication between the server and client. It");
            sb.AppendLine("ensures that all data is encrypted to deture snooping on the");
            sb.AppendLine("data communication between the client and server.");
            sb.AppendLine("");
            sb.AppendLine("Enhanced Encryption increases the encryption to 192 bits. Even though");
            sb.AppendLine("there is more calculations occuring, the user will not notice much of");
            sb.AppendLine("a performance hit to client server communications");
            sb.AppendLine("");
            sb.AppendLine("Ultimate Encryption further increases the encryption to 256 bits and ");
            sb.AppendLine("provides the most secure encrtption methods that Razor can work with.");
            sb.AppendLine("The user may notice a slight slow down in response times, however in data");
            sb.AppendLine("critical applications or when data is being transmitted off site this should");
            sb.AppendLine("provide the most secure link between client and server.");
            sb.AppendLine("");
            sb.AppendLine("************** A word about the Encryption Key ****************");
            sb.AppendLine("");
            sb.AppendLine("The Encryption Key is a user provided key that Razor uses to encode and decode the");
            sb.AppendLine("data passing between the client and server. It should be a complicated set of");
            sb.AppendLine("characters using upper case, special characters and numbers. Is should be");
            sb.AppendLine("a totaly meaningless phrase. The entry box for the phrase will turn green and");
            sb.AppendLine("lock once the phrase meets the Encryption type parameters. Once everything is good");
            sb.AppendLine("to go, click on the install button and from that point on all data will be encrypted");
            sb.AppendLine("between the client and server.");
            EncryptHelp.Text = sb.ToString();
            // Leaves the caret at the start of the text with nothing selected.
            EncryptHelp.Select(0, 0);
            // The 9 point font set here replaces the designer's font for the whole box.
            EncryptHelp.Font = new Font("Microsoft Sans Serif", 9);
        }
        /// <summary>
        /// Closing this dialog returns control to the ShowDialog call in the encryption form.
        /// </summary>
        private void EncryptHelpClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Main window of the administration tool, whose menu items each start one task. Most handlers show
 * a modal dialog inside a using block, so the dialog is disposed as soon as it closes and the menu
 * waits until then. The password and configuration imports call importer classes directly instead.
 */
using System;
using System.Windows.Forms;

namespace RazorAdministrationTool
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void NewUniverseItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the user closes the dialog, and nothing it changed is read
            // back here.
            using (newUniverse dialog = new newUniverse())
                dialog.ShowDialog();
        }

        private void AddGroupItem_Click(object sender, EventArgs e)
        {
            using (AddGroupToUniverse dialog = new AddGroupToUniverse())
                dialog.ShowDialog();
        }

        private void ImportUniversesItem_Click(object sender, EventArgs e)
        {
            using (ImportRazor5Universes dialog = new ImportRazor5Universes())
                dialog.ShowDialog();
        }

        private void AddUserItem_Click(object sender, EventArgs e)
        {
            using (AddNewUser dialog = new AddNewUser())
                dialog.ShowDialog();
        }

        private void DropUserItem_Click(object sender, EventArgs e)
        {
            using (DropLocalUser dialog = new DropLocalUser())
                dialog.ShowDialog();
        }

        private void ImportPasswordsItem_Click(object sender, EventArgs e)
        {
            // A password import starts only when a file is chosen with OK; cancelling does
            // nothing.
            using (OpenFileDialog passwordFile = new OpenFileDialog())
            {
                passwordFile.Title = "Browse for the version 5 password file";
                if (passwordFile.ShowDialog() == DialogResult.OK)
                    new ImportRazorPasswords().UpdateRazorPasswordFile(passwordFile.FileName);
            }
        }

        private void AuthorizationItem_Click(object sender, EventArgs e)
        {
            using (SelectAuthorizationSource dialog = new SelectAuthorizationSource())
                dialog.ShowDialog();
        }

        private void EncryptionItem_Click(object sender, EventArgs e)
        {
            using (ConfigureEncryptionParameters dialog = new ConfigureEncryptionParameters())
                dialog.ShowDialog();
        }

        private void ImportConfigurationItem_Click(object sender, EventArgs e)
        {
            // Unlike the other items, this one shows no dialog of its own before calling the
            // importer.
            new ImportConfigurationFiles().importRazor5Files();
        }

        private void BackupItem_Click(object sender, EventArgs e)
        {
            using (DatabaseBackup dialog = new DatabaseBackup())
                dialog.ShowDialog();
        }

        private void RestoreItem_Click(object sender, EventArgs e)
        {
            using (DatabaseRestore dialog = new DatabaseRestore())
                dialog.ShowDialog();
        }

        private void RequestLicensesItem_Click(object sender, EventArgs e)
        {
            using (RequestLicenses dialog = new RequestLicenses())
                dialog.ShowDialog();
        }

        private void ExitItem_Click(object sender, EventArgs e)
        {
            // Closing this form, the one passed to Application.Run in Program, ends the message
            // loop and so the program.
            Close();
        }
    }
}

/*
 * Asks the user for a folder and, if it contains a file named defaults, runs the attributes,
 * insensitives and permissions importers in that order, each given the same folder path, then
 * reports completion; otherwise it shows an error and imports nothing.
 */
using System.IO;
using System.Windows.Forms;

namespace RazorAdministrationTool
{
    internal class ImportConfigurationFiles
    {
        public void importRazor5Files()
        {
            FolderBrowserDialog browsePath = new FolderBrowserDialog
            {
                RootFolder = System.Environment.SpecialFolder.MyComputer
            };

            browsePath.ShowDialog();

            string path = browsePath.SelectedPath;
            string defaults = path + @"/defaults";
            // The defaults file is the marker that the chosen folder is the right one, so none of
            // the importers runs unless it is present.
            if (File.Exists(defaults))
            {
                //Import Attributes
                ImportAttributesFile ImportAttributes = new ImportAttributesFile();
                ImportAttributes.AttributeFileImport(path);

                //Import Insensitives
                ImportInsensitiveFile ImportInsensitive = new ImportInsensitiveFile();
                ImportInsensitive.InsensitiveFileImport(path);

                //Import Permissions
                ImportPermissionsFile ImportPermissions = new ImportPermissionsFile();
                ImportPermissions.PermissionsFileImport(path);

                // This message is reached only after all three importers have returned without
                // throwing.
                MessageBox.Show("Import Complete!", "All files imported", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("The defaults can not be read in the selected directory.\nPlease ensure that the correct directory is selected", "Defaults file not found",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

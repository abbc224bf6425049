/*
 * Reads the permissions file of a chosen form folder and replaces the form's rows in the
 * permissions table. Each row is one state change, with who may make it and an optional email.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    /// <summary>
    /// Imports the version-5 "permissions" file: FROM state, TO state, WHO, and an optional EMAIL.
    /// </summary>
    class ImportPermissionsFile
    {
        public void PermissionsFileImport(string path)
        {
            string formName = ConfigurationFile.FormName(path);
            int formIndex = ConfigurationFile.FormIndex(formName);
            List<DefineThePermissions> permissions = new List<DefineThePermissions>();
            // FROM, TO and WHO are required, and a line with fewer fields throws before any row is
            // deleted. A missing fourth field is stored as an empty string.
            foreach (string[] fields in ConfigurationFile.Entries(path + "/permissions"))
                permissions.Add(new DefineThePermissions(formName, fields[0], fields[1], fields[2], fields.Length > 3 ? fields[3] : ""));

            // Earlier rows for this form index go first, so importing the same file twice leaves
            // one set.
            ConfigurationFile.Clear("permissions", formIndex);
            DatabaseConnect db = new DatabaseConnect();
            foreach (DefineThePermissions permission in permissions)
            {
                db.Execute("rz_CustomConfigurations", "INSERT INTO `permissions` (`formName`, `formIndex`, `StateFrom`, `StateTo`, `ByWHo`, `Email`) " +
                    "VALUES (@formName, @formIndex, @from, @to, @who, @email)",
                    new MySqlParameter("@formName", permission.getTheFormName),
                    new MySqlParameter("@formIndex", formIndex),
                    new MySqlParameter("@from", permission.getTheState),
                    new MySqlParameter("@to", permission.getTheStateTo),
                    new MySqlParameter("@who", permission.getTheWho),
                    new MySqlParameter("@email", permission.getTheEmail));
            }
        }
    }
}

/*
 * Reads the insensitive file of a chosen form folder and replaces that form's rows in the
 * insensitive table with its entries. Each entry holds an attribute, a value or state, the users
 * and the field to make insensitive. Every entry is read before the old rows are deleted.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    /// <summary>
    /// Imports the version-5 "insensitive" file: ATTRIBUTE, VALUE, WHO and the field made
    /// insensitive.
    /// </summary>
    class ImportInsensitiveFile
    {
        public void InsensitiveFileImport(string path)
        {
            string formName = ConfigurationFile.FormName(path);
            int formIndex = ConfigurationFile.FormIndex(formName);
            List<DefineTheInsensitives> insensitives = new List<DefineTheInsensitives>();
            // Each entry needs four fields, and a shorter one throws here, before Clear, so the
            // table keeps its earlier rows. The field name gets a colon, as attribute labels do.
            foreach (string[] fields in ConfigurationFile.Entries(path + "/insensitive"))
                insensitives.Add(new DefineTheInsensitives(formName, fields[0], fields[1], fields[2], ConfigurationFile.WithColon(fields[3])));

            ConfigurationFile.Clear("insensitive", formIndex);
            DatabaseConnect db = new DatabaseConnect();
            foreach (DefineTheInsensitives insensitive in insensitives)
            {
                db.Execute("rz_CustomConfigurations", "INSERT INTO `insensitive` (`formName`, `formIndex`, `theAttribute`, `theValueOrState`, `theUsersRights`, `theInsensitiveField`) " +
                    "VALUES (@formName, @formIndex, @attribute, @value, @rights, @field)",
                    new MySqlParameter("@formName", insensitive.getTheFormName),
                    new MySqlParameter("@formIndex", formIndex),
                    new MySqlParameter("@attribute", insensitive.getTheAttribute),
                    new MySqlParameter("@value", insensitive.getTheValueOrState),
                    new MySqlParameter("@rights", insensitive.getTheUsersRights),
                    new MySqlParameter("@field", insensitive.getTheInsensitiveField));
            }
        }
    }
}

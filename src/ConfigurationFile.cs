using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    /// <summary>
    /// What the three version-5 configuration imports share: the form they define, named after
    /// the chosen folder, and the entries of a file.
    /// </summary>
    static class ConfigurationFile
    {
        public static string FormName(string path)
        {
            return new DirectoryInfo(path).Name;
        }

        /// <summary>
        /// The form's row in formIndexTable, added when missing.
        /// </summary>
        public static int FormIndex(string formName)
        {
            DatabaseConnect db = new DatabaseConnect();
            db.Execute("rz_CustomConfigurations", "INSERT IGNORE INTO `formIndexTable` (`formName`) VALUES (@formName)", new MySqlParameter("@formName", formName));
            return Convert.ToInt32(db.Execute("rz_CustomConfigurations", "SELECT `index` FROM `formIndexTable` WHERE `formName` = @formName", new MySqlParameter("@formName", formName)));
        }

        /// <summary>
        /// Removes the form's rows from the table, so that an import replaces an earlier one.
        /// </summary>
        public static void Clear(string table, int formIndex)
        {
            new DatabaseConnect().Execute("rz_CustomConfigurations", "DELETE FROM `" + table + "` WHERE `formIndex` = @formIndex", new MySqlParameter("@formIndex", formIndex));
        }

        /// <summary>
        /// One entry a line, its fields separated by one or more TABs; empty lines and lines
        /// beginning with '#' are skipped.
        /// </summary>
        public static IEnumerable<string[]> Entries(string file)
        {
            return File.ReadAllLines(file)
                .Where(line => line.Trim().Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(field => field.Trim()).ToArray());
        }

        /// <summary>
        /// Labels and field names carry a trailing ':', as the seeded standard form's do.
        /// </summary>
        public static string WithColon(string label)
        {
            return label.EndsWith(":") ? label : label + ":";
        }
    }
}

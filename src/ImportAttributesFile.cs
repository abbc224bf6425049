/*
 * Reads the attributes file from a chosen form folder and turns each entry into an attribute with
 * its length, value list or date pattern and its place on the form. It then replaces that form's
 * rows in the attributes table with them. All entries are parsed before anything is deleted, so a
 * malformed line that throws leaves the earlier import in place.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    /// <summary>
    /// Imports the version-5 "attributes" file: TYPE, LABEL, then the length, the values, the
    /// pane's title or the date format, as the type needs.
    /// </summary>
    class ImportAttributesFile
    {
        // strftime fields and the .NET patterns that the seeded form uses for them.
        private static readonly Dictionary<string, string> dateFields = new Dictionary<string, string>
        {
            { "%d", "dd" }, { "%m", "MM" }, { "%b", "MMM" }, { "%Y", "yyyy" },
            { "%y", "yy" }, { "%H", "HH" }, { "%M", "mm" }, { "%S", "ss" }
        };

        public void AttributeFileImport(string path)
        {
            string formName = ConfigurationFile.FormName(path);
            int formIndex = ConfigurationFile.FormIndex(formName);
            List<DefineTheAttributes> attributes = new List<DefineTheAttributes>();
            // Fields step down the form in the file's order; text panes sit at 0, 0.
            int yLocation = 20;
            foreach (string[] fields in ConfigurationFile.Entries(path + "/attributes"))
            {
                string type = fields[0];
                string third = fields.Length > 2 ? fields[2] : " ";
                int length = 0;
                string multiLines = " ";
                // For TIME_STAMP the strftime fields become .NET patterns, so "%d/%m/%Y %H:%M"
                // becomes "dd/MM/yyyy HH:mm". The regex matches only the eight keys of dateFields,
                // so the lookup always finds one, and other text passes through unchanged.
                string dateFormat = " ";
                // A TEXT_FIELD entry needs a numeric third field. A missing one leaves the single
                // space, which Convert.ToInt32 rejects with an exception.
                if (type == "TEXT_FIELD")
                    length = Convert.ToInt32(third);
                else if (type == "TIME_STAMP")
                    dateFormat = Regex.Replace(third, "%[dmbYyHMS]", field => dateFields[field.Value]);
                else if (type == "TEXT_PANE" || type == "STATE" || type.Contains("_OF_MANY"))
                    multiLines = third;

                // Text panes keep their label without an added colon and do not advance yLocation.
                if (type == "TEXT_PANE")
                {
                    attributes.Add(new DefineTheAttributes(formName, type, fields[1], length, 0, multiLines, dateFormat, 0, 0));
                }
                else
                {
                    attributes.Add(new DefineTheAttributes(formName, type, ConfigurationFile.WithColon(fields[1]), length, 0, multiLines, dateFormat, 10, yLocation));
                    // Each other field moves the next one 30 down: the first sits at y 20, the
                    // second at 50 and the third at 80.
                    yLocation += 30;
                }
            }

            // Deletes only this form's rows, by the index from FormIndex, before the new rows are
            // inserted in file order.
            ConfigurationFile.Clear("attributes", formIndex);
            DatabaseConnect db = new DatabaseConnect();
            foreach (DefineTheAttributes attribute in attributes)
            {
                db.Execute("rz_CustomConfigurations", "INSERT INTO `attributes` (`formName`, `formIndex`, `AttributeType`, `AttributeLabel`, `AttributeLength`, `AttributeState`, `MultiLines`, `DateFormat`, `xLocation`, `yLocation`) " +
                    "VALUES (@formName, @formIndex, @type, @label, @length, @state, @multiLines, @dateFormat, @x, @y)",
                    new MySqlParameter("@formName", attribute.getTheFormName),
                    new MySqlParameter("@formIndex", formIndex),
                    new MySqlParameter("@type", attribute.getAttributeType),
                    new MySqlParameter("@label", attribute.getAttributeLabel),
                    new MySqlParameter("@length", attribute.getAttributeLength),
                    new MySqlParameter("@state", attribute.getAttributeState),
                    new MySqlParameter("@multiLines", attribute.getMultiLines),
                    new MySqlParameter("@dateFormat", attribute.getDateFormat),
                    new MySqlParameter("@x", attribute.getXLocation),
                    new MySqlParameter("@y", attribute.getYLocation));
            }
        }
    }
}

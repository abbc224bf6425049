// Stand-in for MySqlBackup.NET (not served by the package registry): exports the command's
// current database to an SQL script and runs such a script back, with only the members that
// the backup and restore forms call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace MySql.Data.MySqlClient
{
    public class MySqlBackup : IDisposable
    {
        public class ExportOptions
        {
            /// <summary>
            /// Starts the script with CREATE DATABASE IF NOT EXISTS and a USE of the database.
            /// </summary>
            public bool AddCreateDatabase { get; set; }
        }

        private readonly MySqlCommand command;

        public ExportOptions ExportInfo { get; } = new ExportOptions();

        /// <summary>
        /// The command's connection is read only when an export or import runs.
        /// </summary>
        public MySqlBackup(MySqlCommand cmd)
        {
            command = cmd;
        }

        /// <summary>
        /// Writes the current database, the one the last USE chose: each table's DROP, its own
        /// CREATE statement and INSERTs of all its rows.
        /// </summary>
        public void ExportToFile(string file)
        {
            string database = Convert.ToString(Run("SELECT DATABASE()").ExecuteScalar());
            using (StreamWriter script = new StreamWriter(file, false, new UTF8Encoding(false)))
            {
                if (ExportInfo.AddCreateDatabase)
                {
                    script.WriteLine("CREATE DATABASE IF NOT EXISTS " + Quote(database) + ";");
                    script.WriteLine("USE " + Quote(database) + ";");
                }

                List<string> tables = new List<string>();
                using (MySqlDataReader reader = Run("SHOW FULL TABLES WHERE Table_type = 'BASE TABLE'").ExecuteReader())
                    while (reader.Read())
                        tables.Add(reader.GetString(0));

                foreach (string table in tables)
                {
                    script.WriteLine("DROP TABLE IF EXISTS " + Quote(table) + ";");
                    using (MySqlDataReader reader = Run("SHOW CREATE TABLE " + Quote(table)).ExecuteReader())
                    {
                        reader.Read();
                        script.WriteLine(reader.GetString(1) + ";");
                    }
                    using (MySqlDataReader reader = Run("SELECT * FROM " + Quote(table)).ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string[] values = new string[reader.FieldCount];
                            for (int i = 0; i < values.Length; i++)
                                values[i] = Literal(reader.GetValue(i));
                            script.WriteLine("INSERT INTO " + Quote(table) + " VALUES (" + string.Join(", ", values) + ");");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs every statement of the script on the command's open connection.
        /// </summary>
        public void ImportFromFile(string file)
        {
            new MySqlScript(command.Connection, File.ReadAllText(file)).Execute();
        }

        public void Dispose()
        {
        }

        private MySqlCommand Run(string sql)
        {
            return new MySqlCommand(sql, command.Connection);
        }

        private static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private static string Literal(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            if (value is bool)
                return (bool)value ? "1" : "0";
            if (value is DateTime)
                return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            if (value is byte[])
                return "X'" + BitConverter.ToString((byte[])value).Replace("-", "") + "'";
            TypeCode type = Convert.GetTypeCode(value);
            if (type >= TypeCode.SByte && type <= TypeCode.Decimal)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            return "'" + MySqlHelper.EscapeString(Convert.ToString(value, CultureInfo.InvariantCulture)) + "'";
        }
    }
}

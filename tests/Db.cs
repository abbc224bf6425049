using System;
using System.Collections.Generic;
using System.IO;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// The MariaDB server that .ci/services starts, reached as root to set up and to check.
    /// </summary>
    static class Db
    {
        public const string RootPassword = "rootpassword";

        /// <summary>
        /// Rows of a query, each row's values joined with '|'.
        /// </summary>
        public static List<string> Rows(string sql)
        {
            List<string> rows = new List<string>();
            using (MySqlConnection conn = Open())
            using (MySqlDataReader reader = new MySqlCommand(sql, conn).ExecuteReader())
            {
                while (reader.Read())
                {
                    string[] values = new string[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = reader.IsDBNull(i) ? "NULL" : Convert.ToString(reader.GetValue(i));
                    rows.Add(string.Join("|", values));
                }
            }
            return rows;
        }

        public static void Execute(string sql)
        {
            using (MySqlConnection conn = Open())
                new MySqlCommand(sql, conn).ExecuteNonQuery();
        }

        /// <summary>
        /// An empty server: no rz_ databases and no service account.
        /// </summary>
        public static void Empty()
        {
            Drop();
            Execute("DROP USER IF EXISTS 'razorUser'@'%', 'razorUser'@'localhost'");
            // Pooled connections of the dropped account would still log in.
            MySqlConnection.ClearAllPools();
        }

        /// <summary>
        /// The service account and new databases, as after the program's first start, and
        /// Globals pointing at them.
        /// </summary>
        public static void Ready()
        {
            Globals.razorDatabase = "localhost";
            Globals.databasePort = "3306";
            Globals.forceAdmin = false;
            Globals.updateToExistingUser = 0;
            Drop();
            if (Rows("SELECT User FROM mysql.user WHERE User = 'razorUser'").Count == 0)
            {
                // What TestForBaseUser grants, made here without its dialogs.
                Execute("CREATE USER 'razorUser'@'%' IDENTIFIED BY '<db-password>'");
                Execute("CREATE USER 'razorUser'@'localhost' IDENTIFIED BY '<db-password>'");
                Execute("GRANT SELECT, INSERT, UPDATE, DELETE, CREATE, ALTER, DROP, SHOW DATABASES ON *.* TO 'razorUser'@'%', 'razorUser'@'localhost'");
            }
            new CreateDatabases().CreateAllDatabasesAndTables();
        }

        private static void Drop()
        {
            foreach (string database in Rows("SHOW DATABASES LIKE 'rz\\_%'"))
                Execute("DROP DATABASE `" + database + "`");
        }

        /// <summary>
        /// A new empty folder for a test.
        /// </summary>
        public static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "razor-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static MySqlConnection Open()
        {
            MySqlConnection conn = new MySqlConnection("server=localhost;port=3306;user id=root;password=" + RootPassword + ";SslMode=none");
            conn.Open();
            return conn;
        }
    }
}

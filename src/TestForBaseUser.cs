/*
 * Makes sure the database's shared account exists: a test connection is tried first, and only if
 * it fails is the user asked for the root password, after which a root connection creates that
 * account for any host and for the configured server host and grants it broad rights. Server and
 * port come from Globals, and the static flag is raised only around the test call.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace RazorAdministrationTool
{
    class TestForBaseUser
    {
        /// <summary>
        /// Public and static, so its value is shared by every instance; it is 1 only while
        /// TestConnection runs and 0 otherwise.
        /// </summary>
        public static int testingForBaseUser;
        public int InitialTest()
        {
            testingForBaseUser = 1;
            DatabaseConnect testdb = new DatabaseConnect();
            int testresult = testdb.TestConnection();
            testingForBaseUser = 0;
            if (testresult == 0) // No Connection established
            {
                string caption = "Initial Database Configuration";
                string question, server, host, sslm, rootUName, rootPass, database, port;

                question = "The Master Razor Account is not installed in the database. " + "This account is required for the Server - Client communications." + Environment.NewLine +
                    "Do you want to install it now? " + Environment.NewLine + "" + "Note: You will need the database root password to continue.";
                MessageBoxButtons askbuttons = MessageBoxButtons.YesNo;
                DialogResult result;
                result = MessageBox.Show(question, caption, askbuttons, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                {
                    MessageBox.Show("Closing the Administration Tool as it can not continue without the Master Razor Account.", "Closing the Admin Program", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Application.Exit only asks the message loop to close and does not stop this
                    // method, so execution still reaches the return below.
                    if (Application.MessageLoop)
                    {
                        // WinForms app
                        Application.Exit();
                    }
                    else
                    {
                        // Console app
                        Environment.Exit(1);
                    }
                    return 0;
                }
                server = Globals.razorDatabase;
                port = Globals.databasePort;
                sslm = "Preferred";
                rootUName = "root";
                DatabaseLogin loginWindow = new DatabaseLogin();
                // ShowDialog blocks until the login window closes, so the password text box is
                // read only after the user is done with it.
                loginWindow.ShowDialog();
                rootPass = loginWindow.DatabasePassword.Text;
                // Root connects to the built-in mysql system database, since the statements below
                // need no application database.
                database = "mysql";
                MySqlConnectionStringBuilder connBuilder = new MySqlConnectionStringBuilder();
                connBuilder["server"] = server;
                connBuilder["port"] = port;
                connBuilder["user id"] = rootUName;
                connBuilder["password"] = rootPass;
                connBuilder["database"] = database;
                // "Preferred" uses TLS when the server offers it and falls back to an unencrypted
                // connection otherwise.
                connBuilder["SslMode"] = sslm;
                string connMainStr = connBuilder.ConnectionString;
                MySqlConnection conn = new MySqlConnection(connMainStr);


                try
                {
                    conn.Open();
                }
                catch
                {
                    MessageBox.Show("NO CONNECTIONS");
                    return 0;
                }
                DbCommand cmd = conn.CreateCommand();

                cmd.CommandText = "CREATE USER 'razorUser'@'%' IDENTIFIED BY '<db-password>';";
                cmd.ExecuteNonQuery();
                // EscapeString escapes quotes in the server value so it cannot end the host
                // literal early; for example, db'1 becomes db\'1.
                cmd.CommandText = "CREATE USER 'razorUser'@'" + MySqlHelper.EscapeString(server) + "' IDENTIFIED BY '<db-password>';";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "GRANT SELECT, INSERT, UPDATE, DELETE, CREATE, ALTER, DROP, SHOW DATABASES ON *.* TO 'razorUser'@'%';";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "GRANT SELECT, INSERT, UPDATE, DELETE, CREATE, ALTER, DROP, SHOW DATABASES ON *.* TO 'razorUser'@'" + MySqlHelper.EscapeString(server) + "';";
                cmd.ExecuteNonQuery();
                // Reloads the grant tables so the new account and its rights apply at once.
                cmd.CommandText = "FLUSH PRIVILEGES;";
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            // Returns 1 once the account was found or made, 0 when it was declined or the root
            // connection failed.
            return 1;
        }
    }
}

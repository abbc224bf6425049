/*
 * Starts the program by filling Globals with the database server and port. It then runs each setup
 * step in order and ends early if a step fails.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RazorAdministrationTool
{
    static class Program
    {
        /// <summary>
        /// Finds the database, makes sure the service account, the databases and a first
        /// administrator exist, logs the administrator in, then opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Written by DatabaseLocationInstaller at install time.
            RegistryKey location = Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\Example Vendor\ServerDatabaseLocation");
            // Without the registry key, the server and port come from a dialog and are read after
            // it closes.
            if (location != null)
            {
                Globals.razorDatabase = Convert.ToString(location.GetValue("ServerDatabase"));
                Globals.databasePort = Convert.ToString(location.GetValue("databasePort"));
                location.Close();
            }
            else
            {
                using (AddDatabseConfiguration askLocation = new AddDatabseConfiguration())
                {
                    askLocation.ShowDialog();
                    Globals.razorDatabase = askLocation.DatabaseServer.Text;
                    Globals.databasePort = askLocation.DatabasePortNumber.Text;
                }
            }

            // A result of 0 from InitialTest ends the program before any database is created.
            if (new TestForBaseUser().InitialTest() == 0)
                return;
            new CreateDatabases().CreateAllDatabasesAndTables();

            DatabaseConnect db = new DatabaseConnect();
            // An empty or null first value from the Admin role query means there is no
            // administrator yet, so one must be added first.
            if (string.IsNullOrEmpty(db.Select("rz_LoginData", "userInfo", "Role", "WHERE Role='Admin'")[0]))
            {
                // forceAdmin is true only while this first AddNewUser dialog is open.
                Globals.forceAdmin = true;
                using (AddNewUser firstAdministrator = new AddNewUser())
                    firstAdministrator.ShowDialog();
                Globals.forceAdmin = false;
            }

            using (RazorAdminLogin logIn = new RazorAdminLogin())
                logIn.ShowDialog();
            // Any login result other than 1 exits without opening the main window.
            if (Globals.logInResult != 1)
                return;

            Application.Run(new MainWindow());
        }
    }
}

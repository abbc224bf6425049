/*
 * Runs the installer's custom action through the InstallerHost entry point with Windows
 * Installer-style arguments, then checks the results. The first test checks the registry location
 * that the program's start reads back. The other two check that the chosen Git installer or
 * MariaDB package is launched. Each test ends with an uninstall (/u), so the location key does not
 * carry over into other tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// The installer's custom action, run by the Windows Installer stand-in in stubs/InstallerHost.
    /// </summary>
    public class InstallerTests
    {
        private static void Install(params string[] arguments)
        {
            // Loads the InstallerHost assembly into this process and calls its entry point with
            // the arguments, so the action sees the test's registry and environment variables.
            AppDomain.CurrentDomain.Load("InstallerHost").EntryPoint.Invoke(null, new object[] { arguments });
        }

        private static string[] Wait(string file)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, because the launched process
            // writes its file on its own schedule; the extra 200 ms lets that write finish before
            // the lines are read.
            for (int i = 0; i < 100 && !File.Exists(file); i++)
                Thread.Sleep(100);
            Thread.Sleep(200);
            return File.ReadAllLines(file);
        }

        [Fact]
        public void InstallingRecordsTheLocationThatTheStartReadsAndUninstallingRemovesIt()
        {
            Db.Ready();
            Db.Execute("INSERT INTO rz_LoginData.userInfo (UserID, Passwd, Role, RazorGroup) VALUES ('razoradmin', 'x', 'Admin', 'Admin')");

            Install("/DATABASESERVER=localhost", "/DATABASEPORT=3306", "/INSTALLGIT=0", "/INSTALLMARIADB=0");

            RegistryKey location = Registry.LocalMachine.OpenSubKey(StartTests.LocationKey + @"\ServerDatabaseLocation");
            Assert.Equal("localhost", location.GetValue("ServerDatabase"));
            Assert.Equal("3306", location.GetValue("databasePort"));
            // Clearing both globals, which Db.Ready had set, proves that the start read them back
            // from the registry.
            Globals.razorDatabase = Globals.databasePort = null;
            StartTests.Start(Ui.On<RazorAdminLogin>(f => Ui.Click(f, "LoginCancel")));
            Assert.Equal("localhost", Globals.razorDatabase);
            Assert.Equal("3306", Globals.databasePort);

            Install("/u");

            // Uninstalling removes the whole LocationKey, not just its ServerDatabaseLocation
            // subkey.
            Assert.Null(Registry.LocalMachine.OpenSubKey(StartTests.LocationKey));
        }

        [Fact]
        public void TheChosenGitInstallerRuns()
        {
            string folder = Db.Folder();
            string installer = Path.Combine(folder, "git-installer.sh");
            // The script writes its working directory into "ran", which shows both that it ran and
            // in which folder.
            File.WriteAllText(installer, "#!/bin/sh\npwd > ran\n");
            System.Diagnostics.Process.Start("chmod", "+x " + installer).WaitForExit();

            Ui.Run(() => Install("/DATABASESERVER=localhost", "/DATABASEPORT=3306", "/INSTALLGIT=1", "/INSTALLMARIADB=0"), Ui.Choose(installer));

            Assert.Equal(folder, Wait(Path.Combine(folder, "ran")).Single());
            Install("/u");
        }

        [Fact]
        public void TheChosenMariaDBPackageIsHandedToMsiexec()
        {
            string folder = Db.Folder();
            string package = Path.Combine(folder, "MariaDB 10.11.msi");
            File.WriteAllText(package, "");
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            // Putting the stubs folder first on PATH makes the msiexec found there the one
            // launched; its log is expected to hold the working directory followed by each
            // argument on its own line.
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));

            Ui.Run(() => Install("/DATABASESERVER=localhost", "/DATABASEPORT=3306", "/INSTALLGIT=0", "/INSTALLMARIADB=1"), Ui.Choose(package));

            // The package is passed by file name alone, with its folder as the working directory,
            // and its space stays inside one argument.
            Assert.Equal(new[] { folder, "/i", "MariaDB 10.11.msi", "ADDLOCAL=ALL", "REMOVE=HeidiSQL", "/norestart" }, Wait(Path.Combine(folder, "msiexec.log")));
            Install("/u");
        }
    }
}

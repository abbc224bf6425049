// Stand-in for Windows Installer, a host program that is not here: it runs the program's
// custom action, DatabaseLocationInstaller, as Windows Installer does. Its arguments become the
// installer's Context (/DATABASESERVER=... /DATABASEPORT=... /INSTALLGIT=0|1 /INSTALLMARIADB=0|1);
// on install it calls OnBeforeInstall, Install and OnAfterInstall, with /u OnAfterUninstall.
using System;
using System.Collections;
using System.Configuration.Install;
using System.Linq;
using System.Reflection;
using RazorAdministrationTool;

namespace InstallerHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            DatabaseLocationInstaller installer = new DatabaseLocationInstaller();
            installer.Context = new InstallContext();
            foreach (string arg in args.Where(a => a.Contains("=")))
            {
                string[] property = arg.TrimStart('/', '-').Split(new[] { '=' }, 2);
                installer.Context.Parameters[property[0]] = property[1];
            }

            IDictionary state = new Hashtable();
            if (args.Contains("/u"))
            {
                Call(installer, "OnAfterUninstall", state);
                return;
            }
            Call(installer, "OnBeforeInstall", state);
            installer.Install(state);
            Call(installer, "OnAfterInstall", state);
        }

        /// <summary>
        /// The custom action's steps are protected: Windows Installer calls them from outside.
        /// </summary>
        private static void Call(Installer installer, string step, IDictionary state)
        {
            typeof(Installer).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(installer, new object[] { state });
        }
    }
}

using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;


namespace RazorAdministrationTool
{
    [RunInstaller(true)]
    public class DatabaseLocationInstaller : Installer
    {
        public class Invoker
        {
            public CommonDialog InvokeDialog;
            Thread InvokeThread;
            DialogResult InvokeResult;

            public Invoker(CommonDialog dialog)
            {
                InvokeDialog = dialog;

                InvokeThread
                   = new Thread(new ThreadStart(InvokeMethod));
                InvokeThread.SetApartmentState(ApartmentState.STA);

                InvokeResult = DialogResult.None;
            }

            public DialogResult Invoke()
            {
                InvokeThread.Start();
                InvokeThread.Join();

                return InvokeResult;
            }

            private void InvokeMethod()
            {
                InvokeResult = InvokeDialog.ShowDialog();
            }

        }


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DatabaseLocationInstaller()
        {
            InitializeComponent();
        }

        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
            string installMariaDB = Context.Parameters["INSTALLMARIADB"];
            if (Context.Parameters["INSTALLGIT"].Contains("1"))
            {


                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.InitialDirectory = "C:\\";
                fileDialog.Title = "Browse for Git Install Executable file";
                fileDialog.DefaultExt = "exe";

                Invoker invoker = new Invoker(fileDialog);
                if (DialogResult.OK == invoker.Invoke())
                {
                    string fileLocationAndName = fileDialog.FileName;
                    string fileLocation = System.IO.Path.GetDirectoryName(fileLocationAndName);
                    Process process = new Process() { StartInfo = { FileName = fileLocationAndName, WorkingDirectory = fileLocation } };

                    process.Start();
                    process.WaitForExit();
                }
            }
            if (installMariaDB.Contains("1"))
            {


                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.InitialDirectory = "C:\\";
                fileDialog.Title = "Browse for MariaDB MSI file";
                fileDialog.DefaultExt = "msi";
                Invoker invoker = new Invoker(fileDialog);

                if (DialogResult.OK == invoker.Invoke())
                {
                    string fileLocationAndName = fileDialog.FileName;
                    string fileLocation = System.IO.Path.GetDirectoryName(fileLocationAndName);
                    fileLocationAndName = System.IO.Path.GetFileName(fileLocationAndName);
                    Process process = new Process() { StartInfo = { FileName = "msiexec", WorkingDirectory = fileLocation, Arguments = " /i \"" + fileLocationAndName + "\" ADDLOCAL=ALL REMOVE=HeidiSQL /norestart" } };
                    process.Start();
                }
            }
        }

        protected override void OnAfterInstall(System.Collections.IDictionary savedState)
        {
            string server = Context.Parameters["DATABASESERVER"];
            string port = Context.Parameters["DATABASEPORT"];

            base.OnAfterInstall(savedState);
            RegistryKey key, registryDBLocation;
            key = Registry.LocalMachine.CreateSubKey(@"Software\WOW6432Node\Example Vendor");
            registryDBLocation = Registry.LocalMachine.CreateSubKey(@"Software\WOW6432Node\Example Vendor\ServerDatabaseLocation");
            registryDBLocation.SetValue("ServerDatabase", server);
            registryDBLocation.SetValue("databasePort", port);
            registryDBLocation.Close();
            key.Close();
        }

        protected override void OnAfterUninstall(System.Collections.IDictionary savedState)
        {
            base.OnAfterUninstall(savedState);
            RegistryKey key;
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node", true);
            key.DeleteSubKeyTree("Example Vendor", false);
            key.Close();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion
    }
}

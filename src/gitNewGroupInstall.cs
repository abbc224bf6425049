/*
 * Creates a git repository for a client folder and then sets the global git user email by running
 * the git executable twice through one Process object. Output is captured instead of shown in a
 * console window, and a nonzero exit code from either run is reported in a message box together
 * with git's error text.
 */
namespace RazorAdministrationTool
{
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;
    /// <summary>
    /// Holds no state; each call builds and disposes its own process.
    /// </summary>
    class gitNewGroupInstall
    {
        /// <summary>
        /// Runs git init on existingUniverse/theClient, then sets the global user.email for git. A
        /// failed init shows an error and skips the email step; a failed email step shows one too.
        /// </summary>
        public void gitNewGroupInstallation(string existingUniverse, string theClient, string adminEmail)
        {
            ProcessStartInfo theInfo = new ProcessStartInfo();
            Process theProcess = new Process();
            string strCommand = "";

            // Redirecting the streams requires UseShellExecute to be false, and lets git's error
            // text be read back for the message box.
            theInfo.CreateNoWindow = true;
            theInfo.RedirectStandardError = true;
            theInfo.RedirectStandardOutput = true;
            theInfo.UseShellExecute = false;
            // On Linux the bare name is looked up on the PATH; otherwise a fixed install path is
            // used.
            if (OSType.IsLinux)
                strCommand = "git";
            else
            {
                strCommand = "C:\\\\Program Files\\\\Git\\\\bin\\\\git";
            }
            theInfo.FileName = strCommand;
            // Base "C:/data" and client "client1" give the argument init "C:/data/client1", quoted
            // so a space in either part stays one argument.
            strCommand = " init " + QuoteArgument(existingUniverse + "/" + theClient);
            theInfo.Arguments = strCommand;
            theProcess.StartInfo = theInfo;
            theProcess.Start();
            theProcess.WaitForExit();
            string theErrorList = theProcess.StandardError.ReadToEnd();
            // git writes hints and warnings to stderr as well, so only its exit code tells a failure.
            if (theProcess.ExitCode != 0)
            {
                MessageBox.Show("There was an error when Intitializing the Git Repository." + Environment.NewLine +
                                "Please delete the Directory created and report this error to Razor Support." + Environment.NewLine +
                                theErrorList, "Can not create Git data structure",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                theProcess.Dispose();
                return;
            }
            string theReply = theProcess.StandardOutput.ReadToEnd();
            // theProcess.StartInfo is this same theInfo object, so changing Arguments here is what
            // the second Start runs.
            theInfo.Arguments = " config --global user.email " + QuoteArgument(adminEmail);
            theProcess.Start();
            theProcess.WaitForExit();
            string theError = theProcess.StandardError.ReadToEnd();
            string theOutPut = theProcess.StandardOutput.ReadToEnd();
            if (theProcess.ExitCode != 0)
                MessageBox.Show("There was an error when setting the Git user email." + Environment.NewLine + theError,
                                "Can not set the Git user email", MessageBoxButtons.OK, MessageBoxIcon.Error);
            theProcess.Dispose();
        }

        /// <summary>
        /// Wraps a value in double quotes and backslash-escapes quotes inside it, so a"b becomes
        /// "a\"b"; null or empty comes back unchanged, so nothing is appended for it.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return "\"" + value.Replace("\"", "\\\"") + "\"";
        }
    }
}

/*
 * Runs git twice in a hidden child process: first to initialise a repository at a path built from
 * the directory, location, client and group, then to set the global user email. Each run's exit
 * code decides whether an error box showing its stderr appears. A failed init returns before the
 * email step. One ProcessStartInfo and one Process serve both runs, and only Arguments changes
 * between them.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;


namespace RazorAdministrationTool
{
  class GitUniverseInstall
  {
    public void installUniverse(string theDirectory, string theLocation, string theGroup, string gitAdminEmail, string theClient)
    {

      ProcessStartInfo processInfo = new ProcessStartInfo();
      Process process = new Process();
      string command = null;



      processInfo.CreateNoWindow = true;
      processInfo.RedirectStandardError = true;
      processInfo.RedirectStandardOutput = true;
      processInfo.UseShellExecute = false;

      // Outside Linux a fixed install path is used; on Linux git is looked up on PATH.
      if (OSType.IsLinux == false)
      {
        command = "C:\\\\Program Files\\\\Git\\\\bin\\\\git";
      }
      else
      {
        command = "git";
      }

      processInfo.FileName = command;

      // Client and group are joined with no separator, e.g. "D:/r", "north", "c1", "g1" gives
      // "D:/r/north/c1g1". Double quotes are stripped so the path stays one quoted argument.
      command = " init \"" + (theDirectory + "/" + theLocation + "/" + theClient + theGroup).Replace("\"", "") + "\"";


      processInfo.Arguments = command;
      process.StartInfo = processInfo;
      process.Start();
      process.WaitForExit();
      string errors = process.StandardError.ReadToEnd();
      // git writes hints and warnings to stderr as well, so only its exit code tells a failure.
      if (process.ExitCode != 0)
      {
        MessageBox.Show("There was an error when Intitializing the Git Repository." + Environment.NewLine +
                        "Please delete the Directory created and report this error to Razor Support." + Environment.NewLine
        + errors, "Can not create Git data structure", MessageBoxButtons.OK, MessageBoxIcon.Error);
        process.Dispose();
        return;
      }

      string output = process.StandardOutput.ReadToEnd();

      // Appending "" turns a null email into an empty string before Replace.
      command = " config --global user.email \"" + (gitAdminEmail + "").Replace("\"", "") + "\"";

      processInfo.Arguments = command;

      // processInfo is the object already held by StartInfo, so the new Arguments apply without
      // reassigning it.
      process.Start();
      process.WaitForExit();
      errors = process.StandardError.ReadToEnd();

      output = process.StandardOutput.ReadToEnd();
      if (process.ExitCode != 0)
        MessageBox.Show("There was an error when setting the Git user email." + Environment.NewLine + errors,
                        "Can not set the Git user email", MessageBoxButtons.OK, MessageBoxIcon.Error);
      process.Dispose();
    }
  }
}

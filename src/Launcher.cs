/*
 * Starts the bundled windowless Python interpreter on the lukky.app module with the install
 * folder's launcher.json, then exits without waiting; any failure shows in an error dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class Launcher
{
    [STAThread]
    private static void Main()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        string runtime = Path.Combine(root, "runtime");
        string python = Path.Combine(runtime, "pythonw.exe");
        string configPath = Path.Combine(root, "launcher.json");
        // The config path is quoted so spaces in the install folder stay one argument.
        string arguments = "-m lukky.app --config \"" + configPath + "\"";

        try
        {
            // If either file is missing, the thrown message becomes the dialog text below.
            if (!File.Exists(python) || !File.Exists(configPath))
            {
                throw new FileNotFoundException("Reinstall RalviFen using the Windows setup.");
            }

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = python;
            startInfo.Arguments = arguments;
            startInfo.WorkingDirectory = root;
            // Must be false, or the environment variables set next are not applied.
            startInfo.UseShellExecute = false;
            startInfo.EnvironmentVariables["PYTHONHOME"] = runtime;
            startInfo.EnvironmentVariables["PYTHONPATH"] = Path.Combine(root, "packages");
            // This keeps the user's own site-packages out of the import path.
            startInfo.EnvironmentVariables["PYTHONNOUSERSITE"] = "1";

            // Disposing only releases the process handle; the child keeps running.
            using (Process.Start(startInfo))
            {
            }
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.Message, "RalviFen could not start", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

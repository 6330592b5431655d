using System;
using System.Diagnostics;
using System.IO;

/// <summary>Runs the start program (host.exe under Mono) on an input script, as the README says,
/// and gives back what it printed.</summary>
public static class HostRun
{
    /// <summary>A fresh PlayerPrefs file for a run that starts from a clean save.</summary>
    public static string NewPrefs() { return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt"); }

    public static string Run(string prefs, string script, string args = "", string language = "english")
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string file = Path.Combine(Path.GetTempPath(), "script-" + Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllText(file, script);
        var info = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "host.exe") + "\" --prefs \"" + prefs + "\" " + args + " \"" + file + "\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables["MONO_ENV_OPTIONS"] = "--gc=boehm";
        info.EnvironmentVariables["STEAM_LANGUAGE"] = language;
        using (Process p = Process.Start(info))
        {
            var err = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            File.Delete(file);
            return output + err.Result;
        }
    }
}

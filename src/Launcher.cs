using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

internal class Launcher
{
    [STAThread]
    private static void Main(string[] args)
    {
        var exeRoot = AppDomain.CurrentDomain.BaseDirectory;
        var runtime = Path.Combine(exeRoot, "runtime");
        var assembly = Path.Combine(exeRoot, "app", "GPT3D.dll");

        var startInfo = new ProcessStartInfo(Path.Combine(runtime, "dotnet.exe"));
        // Environment variables on ProcessStartInfo only take effect when UseShellExecute is
        // false, so DOTNET_ROOT would not reach the runtime otherwise.
        startInfo.UseShellExecute = false;
        startInfo.EnvironmentVariables["DOTNET_ROOT"] = runtime;
        startInfo.Arguments = Quote(assembly) + (args.Length == 0 ? "" : " " + string.Join(" ", args.Select(Quote).ToArray()));
        Process.Start(startInfo);
    }

    private static string Quote(string value)
    {
        // Embedded quotes become \" and the backslashes before a quote or the end are doubled, so each
        // value stays one argument, e.g. a"b becomes "a\"b" and e\ becomes "e\\".
        return "\"" + Regex.Replace(value, @"(\\*)(?=""|\z)", "$1$1").Replace("\"", "\\\"") + "\"";
    }
}

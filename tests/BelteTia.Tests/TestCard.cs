using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace BelteTia.Tests
{
    /// <summary>
    /// Writes a card with the DeviceCard stand-in and returns what it printed of what it wrote.
    /// </summary>
    internal static class TestCard
    {
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "BelteTiaTests" + Process.GetCurrentProcess().Id);

        static TestCard()
        {
            // The folders of earlier runs whose process has ended go.
            foreach (string old in Directory.GetDirectories(Path.GetTempPath(), "BelteTiaTests*"))
            {
                int id;
                if (int.TryParse(Path.GetFileName(old).Substring("BelteTiaTests".Length), out id) && !Process.GetProcesses().Any(p => p.Id == id))
                    Directory.Delete(old, true);
            }
        }

        public static string[] Write(string folder, string arguments)
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceCard.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "\"" + folder + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("DeviceCard failed: " + arguments);
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
            }
        }

        public static string NewFolder(string name)
        {
            // One folder per test run, so that runs side by side do not share their cards.
            return Path.Combine(Root, name);
        }
    }
}

/*
 * Runs the setup bootstrapper under mono with a chosen locale and checks which installer file it
 * passes to msiexec. Each run copies the executable into a fresh folder, so the installers it can
 * find are only those the test writes there. A stub msiexec placed first on PATH means the command
 * line appears on standard output, which is what gets compared.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Launchers.Tests
{
    public class BootStrapperTests
    {
        private static string Run(string folder, string language)
        {
            string exe = Path.Combine(folder, "SetupBootStrapper.exe");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetupBootStrapper.exe"), exe, true);
            // The stub folder lies five levels above the test's output directory.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/msiexec"));
            var info = new ProcessStartInfo("mono", $"\"{exe}\"") { UseShellExecute = false, RedirectStandardOutput = true };
            // Prepending puts the stub ahead of any other msiexec on the path.
            info.EnvironmentVariables["PATH"] = stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
            info.EnvironmentVariables["LANG"] = language;
            info.EnvironmentVariables["LC_ALL"] = language;
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        [Fact]
        public void PicksTheInstallerOfTheCultureElseTheEnglishOne()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // With no German installer present, a German locale still yields the English file
                // name; once the German file exists, it is chosen.
                Assert.Equal($"msiexec /i {Path.Combine(folder, "PrivenoConnect.en.msi")}", Run(folder, "de_DE.UTF-8"));
                File.WriteAllText(Path.Combine(folder, "PrivenoConnect.de.msi"), "");
                Assert.Equal($"msiexec /i {Path.Combine(folder, "PrivenoConnect.de.msi")}", Run(folder, "de_DE.UTF-8"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

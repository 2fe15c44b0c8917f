/*
 * Base class that gives each test instance its own folder under the system temp path. The folder
 * is created in the constructor and deleted with its contents in Dispose, which xUnit calls after
 * each test. Tests put files there through Write, copy the sample component library from the build
 * output with CopyLibrary, and start console programs of the build with Run, passing paths inside
 * the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Material.Tests
{
    /// <summary>
    /// A fresh folder per test, holding a copy of the sample component library.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        /// <summary>
        /// A new Guid without dashes for each instance keeps the folders of tests running side by
        /// side apart.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "Material.Tests." + Guid.NewGuid().ToString("N"));

        protected TempFolder()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose() => Directory.Delete(Dir, true);

        protected string CopyLibrary()
        {
            var source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BauteilLibrary");
            var target = Path.Combine(Dir, "BauteilLibrary");
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // The relative part is whatever follows source and its separator, so
                // source/Trinkwasser/X.component is copied to target/Trinkwasser/X.component.
                var copy = Path.Combine(target, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                // File.Copy without overwrite throws if the target exists, so CopyLibrary can run
                // only once per test.
                File.Copy(file, copy);
            }

            return target;
        }

        protected string Write(string name, string text)
        {
            var path = Path.Combine(Dir, name);
            // Names may contain subfolders, such as Rohre/Kupfer.productseries, and those folders
            // are created first.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Runs a console program of the build under mono; gives its exit code and its output.
        /// </summary>
        protected static (int ExitCode, string Output) Run(string exeName, string arguments, string input = "")
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
            var info = new ProcessStartInfo("mono", $"\"{exe}\" {arguments}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true
            };
            using (var process = Process.Start(info))
            {
                // Closing standard input right after writing lets the program see the end of its
                // input instead of waiting for more.
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                // All output is read before waiting, since waiting first could block while the
                // program fills the output pipe.
                var output = process.StandardOutput.ReadToEnd();
                // Waits up to 60 seconds and fails the test if the program is still running by
                // then.
                Assert.True(process.WaitForExit(60000), exeName + " did not end");
                return (process.ExitCode, output);
            }
        }
    }
}

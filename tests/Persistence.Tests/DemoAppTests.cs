/*
 * Runs the persistence demo program as a child process under Mono in a throwaway folder tree and
 * checks its exit code and console output. Run copies the program's input files from the test
 * output folder into that tree, lets the test alter them, starts the program and deletes the tree
 * afterwards. One test expects the colour of a newly made diagram and the colour of one migrated
 * from an old file. The other removes the old file and expects the error report and exit code 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Persistence.Tests
{
    public class DemoAppTests
    {
        // The program reads ..\..\Diagram.pinkmap, Migrations\ and TestData\ from its working folder.
        private static (int ExitCode, string Output) Run(Action<string, string> prepare)
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The working folder sits two levels below root, so ..\..\Diagram.pinkmap resolves to
            // the map copied into root.
            string work = Path.Combine(root, "bin", "Debug");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(work, "Migrations"));
            Directory.CreateDirectory(Path.Combine(work, "TestData"));
            File.Copy(Path.Combine(bin, "Diagram.pinkmap"), Path.Combine(root, "Diagram.pinkmap"));
            foreach (string file in Directory.GetFiles(Path.Combine(bin, "Migrations")))
                File.Copy(file, Path.Combine(work, "Migrations", Path.GetFileName(file)));
            File.Copy(Path.Combine(bin, "TestData", "diagram-0.0.1.xml"), Path.Combine(work, "TestData", "diagram-0.0.1.xml"));
            // Runs after the copies and before the start, so a test can remove or change inputs.
            prepare(root, work);
            try
            {
                var info = new ProcessStartInfo("mono", $"\"{Path.Combine(bin, "Talrovel.PinkPersistence.Demo.App.exe")}\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    WorkingDirectory = work
                };
                // MONO_IOMAP=all lets Mono resolve backslash and mixed-case paths on a
                // case-sensitive file system.
                info.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (var process = Process.Start(info))
                {
                    // Reading all output before WaitForExit keeps the child from blocking on a
                    // full output pipe.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return (process.ExitCode, output);
                }
            }
            finally
            {
                // The tree is deleted recursively even when the start or the read throws.
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void PrintsTheColoursOfTheNewAndOfTheMigratedDiagram()
        {
            var (exitCode, output) = Run((root, work) => { });

            Assert.Equal(0, exitCode);
            // Splitting on both CR and LF and dropping empty entries makes the check independent
            // of the line ending.
            Assert.Equal(new[] { "Farbe: RED", "Farbe: BLUE" }, output.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ReturnsOneWithTheErrorWhenAFileIsMissing()
        {
            var (exitCode, output) = Run((root, work) => File.Delete(Path.Combine(work, "TestData", "diagram-0.0.1.xml")));

            Assert.Equal(1, exitCode);
            // The new diagram is still printed before reading the missing old file fails.
            Assert.Contains("Farbe: RED", output);
            Assert.Contains("- Could not find file", output);
            Assert.Contains("diagram-0.0.1.xml", output);
        }
    }
}

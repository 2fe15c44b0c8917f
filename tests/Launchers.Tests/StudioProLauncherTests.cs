/*
 * Calls the launcher's private static ExtractDpniPathFromAutoload through reflection, feeding it
 * temporary autoload files and checking the folder it returns. The temporary file is deleted even
 * when the call throws.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Launchers.Tests
{
    public class StudioProLauncherTests
    {
        private static string ExtractDpniPath(params string[] autoloadLines)
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(file, autoloadLines);
                var launcher = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SelveRio.exe")).GetType("SelveRio.Program");
                var extract = launcher.GetMethod("ExtractDpniPathFromAutoload", BindingFlags.NonPublic | BindingFlags.Static);
                return (string)extract.Invoke(null, new object[] { file });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TakesTheFolderOfTheLoaderLineAndSkipsComments()
        {
            // Comment lines, empty lines and other DLLs are passed over. The loader line matches
            // despite different case and surrounding spaces, and the result is its folder with a
            // trailing backslash.
            Assert.Equal(@"C:\Talrovel\Dpni\", ExtractDpniPath(
                @"; C:\Old\Talrovel.Dpni.BricsCadLoader.dll",
                "",
                @"C:\Other\Plugin.dll",
                @"  C:\Talrovel\Dpni\talrovel.dpni.bricscadloader.DLL  "));
        }

        [Fact]
        public void FindsNoFolderWithoutTheLoaderLine()
        {
            // A loader line that is commented out does not count, so the result is null.
            Assert.Null(ExtractDpniPath(@"; C:\Talrovel\Dpni\Talrovel.Dpni.BricsCadLoader.dll", @"C:\Other\Plugin.dll"));
        }
    }
}

/*
 * Checks InstallationInfo. The default instance carries fixed installation, licence, colour and
 * module values, and later calls return the same object. An info saved to a file loads back.
 * Broken XML and a missing file both return false and report the exception through an out
 * parameter.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Installation;
using Xunit;

namespace Common.Tests
{
    public class InstallationTests
    {
        [Fact]
        public void DefaultInstanceIsReadFromTheFileBesideTheAssembly()
        {
            var info = InstallationInfo.GetDefaultInstance();

            Assert.Equal("StudioPro", info.Installation.Id);
            Assert.Equal("25.1.3", info.Installation.Version);
            Assert.Equal("SP-Demo", info.License.Id);
            Assert.Equal("#FF336699", info.DesignColor);
            Assert.Equal(new[] { "Nordwerk", "Suedtherm" }, info.Modules.Hersteller.Select(h => h.Name));
            Assert.Equal("dn=15-50", info.Modules.Hersteller[0].Params);
            // Returns the same instance again, not a fresh read.
            Assert.Same(info, InstallationInfo.GetDefaultInstance());
        }

        [Fact]
        public void SavedInfoLoadsBackAndBrokenXmlIsReported()
        {
            var info = new InstallationInfo { DesignColor = "#FF000000" };
            info.Installation.Id = "Dpni";
            info.Modules.Hersteller.Add(new Hersteller { Name = "Nordwerk" });
            var file = Path.GetTempFileName();
            try
            {
                // Any save error becomes the assertion message.
                Assert.True(info.SaveToFile(file, out var saveError), saveError?.ToString());
                Assert.True(InstallationInfo.LoadFromFile(file, out var loaded));
                Assert.Equal("Dpni", loaded.Installation.Id);
                Assert.Equal("Nordwerk", loaded.Modules.Hersteller.Single().Name);
            }
            finally
            {
                File.Delete(file);
            }

            Assert.False(InstallationInfo.Deserialize("<InstallationInfo><Installation>", out var broken, out var exception));
            Assert.Null(broken);
            // Truncated XML gives false, no object and an InvalidOperationException.
            Assert.IsType<InvalidOperationException>(exception);
            // A new GUID name under the temp folder refers to a file that doesn't exist.
            Assert.False(InstallationInfo.LoadFromFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"), out _, out exception));
            Assert.IsType<FileNotFoundException>(exception);
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using Talrovel.Licensing;
using Talrovel.StudioPro.Booter;
using Xunit;

namespace Booter.Tests
{
    /// <summary>
    /// The booter's licence decision (269). Run and HandleLicense need WPF (Keyboard,
    /// MessageBox), which does not run here; GetLicenseType, which decides whether the module is
    /// licensed as full version, runs without it.
    /// </summary>
    [Collection("LicenseFile")]
    public class BooterLicenseTests : IDisposable
    {
        private static LicenseType GetLicenseType(int module, License license) =>
            (LicenseType)typeof(StudioProBooter).GetMethod("GetLicenseType", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { module, license });

        // Keeps the machine's licence file as it was and puts it back afterwards.
        private readonly LicenseCmdletTests _licenseFile = new LicenseCmdletTests();

        public void Dispose()
        {
            _licenseFile.Dispose();
        }

        [Fact]
        public void OnlyTheStudioModuleAsFullVersionQualifies()
        {
            LicenseCmdletTests.WriteLicenseFile("activated");
            LicenseFile.Instance.Load();
            var license = LicenseFile.Instance.Licenses.Single();

            // No qualifying licence, as here where the licence server confirms none: the demo-mode path.
            Assert.False(license.IsValid);
            Assert.Equal(LicenseType.Unbestimmt, GetLicenseType(10, null));
            Assert.Equal(LicenseType.Vollversiona, GetLicenseType(10, license));
            Assert.Equal(LicenseType.Paid, GetLicenseType(3, license));
            Assert.Equal(LicenseType.Unbestimmt, GetLicenseType(11, license));
        }
    }
}

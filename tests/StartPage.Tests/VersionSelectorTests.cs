using Talrovel.VersionSelector.Licenses;
using Xunit;

namespace StartPage.Tests
{
    public class VersionSelectorTests
    {
        // The project's licence code names the version whose list entry is preselected:
        // versions before 20 keep their number, later ones become a year.
        [Theory]
        [InlineData("ABC123-4567-89", "12")]
        [InlineData("ABC215-4567-89", "2021")]
        public void LicenseCodeGivesVersionName(string licenseCode, string versionName)
        {
            Assert.Equal(versionName, new LicenseInfo(licenseCode).VersionName);
        }
    }
}

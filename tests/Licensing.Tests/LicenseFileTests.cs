/*
 * Exercises licence file handling against real files in a fresh folder under the test output
 * directory. Tests write licence XML, load it through LicenseFile and check the parsed fields,
 * load errors, code validation, adding, activation, removal and the stored last-access time. A
 * licence that is read is never valid in these tests, whatever its state. Activation and
 * deactivation fail in the server step, so the only state changes that stick come from Add and
 * Remove. Dispose deletes the folder only if a test created it.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Licensing;
using Xunit;

namespace Licensing.Tests
{
    /// <summary>
    /// Licence loading: the licence file is read, and no licence in it passes the check, because
    /// only the licence server (here a stand-in that refuses) can confirm an activation.
    /// </summary>
    public class LicenseFileTests : IDisposable
    {
        // Well-formed codes (their check matches); the second is bound to its owner.
        private const string Code = "SP-DEMO-3.1-4711-20991231-2-0-10V.3P-1758";
        /// <summary>
        /// This code passes FromCode only together with its owner's name and company, as the
        /// refusal and acceptance tests below show.
        /// </summary>
        private const string BoundCode = "SP-DEMO-3.1-4712-20991231-1-N-10V-BE3C";

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder and file.
        /// </summary>
        private readonly string _folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lic-" + Guid.NewGuid().ToString("N"));
        private string FileName => Path.Combine(_folder, "Talrovel.lic");

        public void Dispose()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        /// <summary>
        /// The folder is created here, so tests that never call Write leave no folder behind.
        /// </summary>
        private LicenseFile Write(string content)
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllText(FileName, content);
            return new LicenseFile(FileName);
        }

        [Fact]
        public void ActivatedLicenceIsReadButNotValid()
        {
            // SystemID is taken from LicenseFile.SystemID, so the record names this machine, yet
            // IsValid below is still false.
            var file = Write($@"<LicenseFile LastAccess=""2026-01-02T08:00:00"">
  <License Code=""{Code}"" Name=""Erika"" Company=""Muster GmbH"" State=""activated"" InstallationDate=""2026-01-01T08:00:00"" SystemID=""{LicenseFile.SystemID}"" Activation=""ABCDEF"" />
</LicenseFile>");

            var license = file.Licenses.Single();
            Assert.Null(file.LoadError);
            Assert.Equal("SP-DEMO", license.Manufacturer);
            Assert.Equal(new Talrovel.Licensing.Version(3, 1), license.Version);
            Assert.Equal(4711UL, license.CustomerID);
            Assert.Equal(new DateTime(2099, 12, 31), license.ExpirationDate);
            Assert.Equal(2, license.UserCount);
            Assert.Equal(LicenseType.Vollversiona, license.Modules.Single(m => m.ID == 10).LicenseType);
            Assert.Equal(LicenseType.Paid, license.Modules.Single(m => m.ID == 3).LicenseType);
            Assert.Equal(LicenseState.activated, license.State);

            // The booter's query: a valid licence of the version with module 10 as full version.
            Assert.False(license.IsValid);
            Assert.DoesNotContain(file.Licenses, l => l.IsValid && l.Version == new Talrovel.Licensing.Version(3, 1)
                                                  && l.Modules.Any(m => m.ID == 10 && m.LicenseType == LicenseType.Vollversiona));
            // For the same manufacturer, version and module, CheckLicense throws rather than
            // returning a result.
            Assert.Throws<LicenseException>(() => file.CheckLicense("SP-DEMO", "3.1", 10));
        }

        [Fact]
        public void MissingFileHoldsNoLicence()
        {
            // A missing file gives an empty list with no load error, unlike the malformed files
            // below, which set one.
            var file = new LicenseFile(FileName);
            Assert.Empty(file.Licenses);
            Assert.Null(file.LoadError);
        }

        /// <summary>
        /// The cases are truncated XML, a wrong root element, a root without LastAccess, a licence
        /// without a code, and a record whose State is "paid" and which lacks Name and Company.
        /// </summary>
        [Theory]
        [InlineData("<LicenseFile LastAccess=\"2026-01-02T08:00:00\"><License Code=")]
        [InlineData("<Licenses LastAccess=\"2026-01-02T08:00:00\" />")]
        [InlineData("<LicenseFile />")]
        [InlineData("<LicenseFile LastAccess=\"2026-01-02T08:00:00\"><License Name=\"x\" Company=\"y\" State=\"free\" InstallationDate=\"2026-01-01T08:00:00\" /></LicenseFile>")]
        [InlineData("<LicenseFile LastAccess=\"2026-01-02T08:00:00\"><License Code=\"" + Code + "\" State=\"paid\" InstallationDate=\"2026-01-01T08:00:00\" /></LicenseFile>")]
        public void UnreadableFileHoldsNoLicence(string content)
        {
            var file = Write(content);
            Assert.Empty(file.Licenses);
            Assert.NotNull(file.LoadError);
        }

        [Fact]
        public void MistypedCodeInFileIsKeptButNotValid()
        {
            // Changing one digit of the customer number breaks the code's check. The record still
            // loads, but IsValid is false.
            var file = Write($@"<LicenseFile LastAccess=""2026-01-02T08:00:00"">
  <License Code=""{Code.Replace("4711", "4717")}"" Name="""" Company="""" State=""free"" InstallationDate=""2026-01-01T08:00:00"" />
</LicenseFile>");
            Assert.False(file.Licenses.Single().IsValid);
        }

        /// <summary>
        /// Every failure gives the same message: a wrong last group, a changed version, a missing
        /// leading group, an impossible month, or a bound code with a different owner name.
        /// </summary>
        [Theory]
        [InlineData("SP-DEMO-3.1-4711-20991231-2-0-10V.3P-1759", "Erika", "Muster GmbH")] // check digit
        [InlineData("SP-DEMO-3.2-4711-20991231-2-0-10V.3P-1758", "Erika", "Muster GmbH")] // changed version
        [InlineData("3.1-4711-20991231-2-0-10V.3P-1758", "Erika", "Muster GmbH")] // group missing
        [InlineData("SP-DEMO-3.1-4711-20991331-2-0-10V.3P-1758", "Erika", "Muster GmbH")] // no date
        [InlineData(BoundCode, "Erika Musterfrau", "Muster GmbH")] // bound to another owner
        public void FromCodeRefusesInvalidCodes(string code, string name, string company)
        {
            var file = new LicenseFile(FileName);
            var e = Assert.Throws<LicenseException>(() => file.FromCode(company, name, code));
            Assert.Equal("Der Lizenzcode ist ungültig.", e.Message);
        }

        [Fact]
        public void BoundCodeAcceptsItsOwnerAndIsStoredUnactivated()
        {
            var file = new LicenseFile(FileName);
            // Surrounding spaces and letter case in company, name and code are tolerated, and
            // ValidateName marks the licence as bound to its owner.
            var license = file.FromCode(" muster gmbh", "Erika Muster ", BoundCode.ToLowerInvariant());
            Assert.True(license.ValidateName);
            // Adding the same code a second time throws, even when it is given in another case.
            file.Add(license);
            Assert.Equal("Diese Lizenz ist bereits eingetragen.",
                Assert.Throws<LicenseException>(() => file.Add(file.FromCode("Muster GmbH", "Erika Muster", BoundCode))).Message);

            // When the file is read again, the code comes back in upper case and the state is
            // free.
            var reread = new LicenseFile(FileName).Licenses.Single();
            Assert.Equal(BoundCode, reread.ToString());
            Assert.Equal(LicenseState.free, reread.State);
            Assert.False(reread.IsValid);
        }

        [Fact]
        public void ActivationIsRefusedAndLeavesTheLicenceUnactivated()
        {
            var file = new LicenseFile(FileName);
            var license = file.FromCode("Muster GmbH", "Erika Muster", BoundCode);
            file.Add(license);

            // Three activation attempts fail in turn: a blank name, a name that does not match the
            // bound owner, and finally the server step.
            Assert.Equal("Bitte geben Sie den Namen an.", Assert.Throws<LicenseException>(() => license.Activate(" ", "Muster GmbH")).Message);
            Assert.Equal("Der Lizenzcode ist ungültig.", Assert.Throws<LicenseException>(() => license.Activate("Max Muster", "Muster GmbH")).Message);
            Assert.Contains("Lizenzserver", Assert.Throws<LicenseException>(() => license.Activate("Erika Muster", "Muster GmbH")).Message);

            // After these refusals the state is free both in memory and in the file read back.
            Assert.Equal(LicenseState.free, license.State);
            Assert.Equal(LicenseState.free, new LicenseFile(FileName).Licenses.Single().State);
        }

        [Fact]
        public void ActivatedLicenceMustBeDeactivatedBeforeRemoval()
        {
            var file = Write($@"<LicenseFile LastAccess=""2026-01-02T08:00:00"">
  <License Code=""{Code}"" Name="""" Company="""" State=""activated"" InstallationDate=""2026-01-01T08:00:00"" SystemID=""{LicenseFile.SystemID}"" Activation=""ABCDEF"" />
  <License Code=""{BoundCode}"" Name=""Erika Muster"" Company=""Muster GmbH"" State=""deactivated"" InstallationDate=""2026-01-01T08:00:00"" />
</LicenseFile>");
            var activated = file.Licenses[0];
            // Removing an activated licence throws, and so does deactivating it, so the licence
            // stays activated and cannot be removed.
            Assert.Throws<LicenseException>(() => file.Remove(activated));
            Assert.Throws<LicenseException>(() => activated.Deactivate()); // the server refuses
            Assert.Equal(LicenseState.activated, activated.State);

            // A deactivated licence is removed without error, leaving only the activated one in
            // the file.
            file.Remove(file.Licenses[1]);
            Assert.Equal(Code, new LicenseFile(FileName).Licenses.Single().ToString());
        }

        [Fact]
        public void ClockSetBackIsKeptInTheFile()
        {
            // A LastAccess a year in the future stands for a clock set back. After Add rewrites
            // the file, the later time is still there rather than the current one.
            var future = DateTime.Now.AddYears(1).ToString("yyyy-MM-ddTHH:mm:ss");
            var file = Write($@"<LicenseFile LastAccess=""{future}"" />");
            file.Add(file.FromCode("", "", Code));
            Assert.Contains($"LastAccess=\"{future}\"", File.ReadAllText(FileName));
        }
    }
}

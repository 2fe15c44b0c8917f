/*
 * Runs the licence cmdlets through a PowerShell host against the machine-wide licence file, which
 * each test rewrites before it calls them. The constructor keeps the file's text, and Dispose
 * writes it back or deletes the file, then reloads LicenseFile.Instance so the in-memory licences
 * match the disk again for the next test. WriteLicenseFile is internal static so other tests in
 * the LicenseFile collection, such as the booter tests, can put the same single licence on disk.
 * Sharing the collection name keeps xUnit from running these file-touching tests in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalHydraPowerShellHost;
using Talrovel.Dli.PowerShell;
using Talrovel.Licensing;
using Xunit;

namespace Booter.Tests
{
    /// <summary>
    /// The licence cmdlets (136) run through the PowerShell host example on the machine's licence
    /// file, made here: no licence passes, since the licence server stand-in refuses every
    /// activation.
    /// </summary>
    [Collection("LicenseFile")]
    public class LicenseCmdletTests : IDisposable
    {
        /// <summary>
        /// Code is the one licence every written file holds; BoundCode is a second code that
        /// New-TalrovelLicense accepts and appends.
        /// </summary>
        private const string Code = "SP-DEMO-3.1-4711-20991231-2-0-10V.3P-1758";
        private const string BoundCode = "SP-DEMO-3.1-4712-20991231-1-N-10V-BE3C";

        /// <summary>
        /// CommonApplicationData is a machine-wide folder, so these tests overwrite the very file
        /// other programs on the machine read.
        /// </summary>
        private static readonly string FileName = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Talrovel", "Licensing", "Talrovel.lic");

        /// <summary>
        /// Null means no file existed before the test, which tells Dispose to delete the file
        /// instead of restoring it.
        /// </summary>
        private readonly string _saved;
        private readonly PowerShellHost _host = new PowerShellHost();

        public LicenseCmdletTests()
        {
            _saved = File.Exists(FileName) ? File.ReadAllText(FileName) : null;
            // Importing the assembly that defines GetTalrovelLicense makes its cmdlets callable by
            // name through Run.
            _host.Import(typeof(GetTalrovelLicense).Assembly);
        }

        public void Dispose()
        {
            if (_saved != null)
                File.WriteAllText(FileName, _saved);
            else if (File.Exists(FileName))
                File.Delete(FileName);
            // Without this reload LicenseFile.Instance would keep the test's licences after the
            // disk copy is restored.
            LicenseFile.Instance.Load();
        }

        internal static void WriteLicenseFile(string state)
        {
            // CreateDirectory leaves an existing folder as it is, so repeated writes within one
            // test need no check.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.WriteAllText(FileName, $@"<LicenseFile LastAccess=""2026-01-02T08:00:00"">
  <License Code=""{Code}"" Name=""Erika Muster"" Company=""Muster GmbH"" State=""{state}"" InstallationDate=""2026-01-01T08:00:00"" SystemID=""0011223344556677"" Activation=""ABCDEF"" />
</LicenseFile>");
        }

        private LicenseContainer[] GetLicenses() => _host.Run("Get-TalrovelLicense").Cast<LicenseContainer>().ToArray();

        [Fact]
        public void GetListsTheLicencesOfTheFileNoneValid()
        {
            // No Load here: the result shows that Get-TalrovelLicense reflects the file just
            // written.
            WriteLicenseFile("activated");

            var license = GetLicenses().Single();

            Assert.Equal(Code, license.LicenseCode);
            Assert.Equal("SP-DEMO", license.Manufacturer);
            Assert.Equal("3.1", license.Version.ToString());
            Assert.Equal(LicenseType.Vollversiona, license.Modules.Single(m => m.ID == 10).LicenseType);
            Assert.Equal(LicenseState.activated, license.State);
            // The file says activated, yet IsValid is false, so the stored state alone does not
            // make a licence valid.
            Assert.False(license.IsValid);
        }

        [Fact]
        public void NewEntersAWellFormedCodeOnceAndRefusesOthers()
        {
            WriteLicenseFile("free");
            LicenseFile.Instance.Load();
            // Builds the named parameters New-TalrovelLicense binds: owner name, company and the
            // code to enter.
            Dictionary<string, object> New(string code) => new Dictionary<string, object> { ["Name"] = "Erika Muster", ["Company"] = "Muster GmbH", ["LicenseCode"] = code };

            var added = (LicenseContainer)_host.Run("New-TalrovelLicense", New(BoundCode)).Single();

            Assert.Equal(LicenseState.free, added.State);
            Assert.False(added.IsValid);
            // The new code is appended after the one already in the file, in that order.
            Assert.Equal(new[] { Code, BoundCode }, GetLicenses().Select(l => l.LicenseCode));
            // Entering Code a second time fails as a duplicate; a code differing from Code only in
            // its last character is refused as invalid.
            Assert.Equal("Diese Lizenz ist bereits eingetragen.", Assert.Throws<LicenseException>(() => _host.Run("New-TalrovelLicense", New(Code))).Message);
            Assert.Equal("Der Lizenzcode ist ungültig.", Assert.Throws<LicenseException>(() => _host.Run("New-TalrovelLicense", New("SP-DEMO-3.1-4711-20991231-2-0-10V.3P-1759"))).Message);
        }

        [Fact]
        public void EnableIsRefusedByTheLicenceServer()
        {
            WriteLicenseFile("free");
            var license = GetLicenses().Single();
            var owner = new Dictionary<string, object> { ["Name"] = "Erika Muster", ["Company"] = "Muster GmbH" };

            // Only the word Lizenzserver is required in the message; the assertion after it shows
            // the refused enable leaves the licence free.
            Assert.Contains("Lizenzserver", Assert.Throws<LicenseException>(() => _host.Run("Enable-TalrovelLicense", owner, license)).Message);

            Assert.Equal(LicenseState.free, GetLicenses().Single().State);
        }

        [Fact]
        public void DisableIsRefusedForAnActivatedLicenceAndLeavesOthers()
        {
            WriteLicenseFile("activated");
            // Disabling an activated licence fails and keeps it activated; a free licence passes
            // through Disable without error and stays free.
            Assert.Contains("Lizenzserver", Assert.Throws<LicenseException>(() => _host.Run("Disable-TalrovelLicense", null, GetLicenses())).Message);
            Assert.Equal(LicenseState.activated, GetLicenses().Single().State);

            WriteLicenseFile("free");
            _host.Run("Disable-TalrovelLicense", null, GetLicenses());
            Assert.Equal(LicenseState.free, GetLicenses().Single().State);
        }

        [Fact]
        public void RemoveTakesOutOnlyALicenceThatIsNotActivated()
        {
            WriteLicenseFile("activated");
            // An activated licence is refused with this message and kept; once the file says
            // deactivated, Remove empties the list.
            Assert.Equal("Die Lizenz ist aktiviert. Bitte deaktivieren Sie sie vor dem Löschen.",
                Assert.Throws<LicenseException>(() => _host.Run("Remove-TalrovelLicense", null, GetLicenses())).Message);
            Assert.Single(GetLicenses());

            WriteLicenseFile("deactivated");
            _host.Run("Remove-TalrovelLicense", null, GetLicenses());
            Assert.Empty(GetLicenses());
        }
    }
}

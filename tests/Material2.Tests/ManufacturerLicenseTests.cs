/*
 * Checks the CSV licence manager of the material folder. One test reads the shipped licence file
 * and asks it per manufacturer id. The other expects ReadLicenseException both for a missing file
 * and for a file with too few columns.
 */
using System;
using System.IO;
using Talrovel.Material.Articles.Persistence.Licensing;
using Xunit;

namespace Material2.Tests
{
    public class ManufacturerLicenseTests
    {
        private static readonly string MaterialPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "material");

        // The per-manufacturer data licences of the material folder.
        [Fact]
        public void Licenses_are_read_and_inactive_manufacturers_have_none()
        {
            // The manager derives the licence file's path from the material folder, so the test
            // never names the file.
            var manager = new CsvLicenseManager(CsvLicenseManager.GetLicensesCsvFilePath(MaterialPath));
            var acme = manager.TryGetLicense("acme");
            Assert.True(acme.ProductImagesVisible);
            Assert.True(acme.DocumentLinksVisible);
            Assert.False(acme.AccessoriesVisible);
            Assert.True(acme.SuccessorsVisible);
            Assert.True(acme.TechnicalDataVisible);
            // A manufacturer without a licence gets null from TryGetLicense and -100 from
            // GetRanking.
            Assert.Null(manager.TryGetLicense("beta"));
            Assert.Equal(-100, manager.GetRanking("beta"));
        }

        [Fact]
        public void A_missing_file_or_wrong_columns_fail_to_load()
        {
            Assert.Throws<ReadLicenseException>(() => new CsvLicenseManager(Path.Combine(MaterialPath, "none.csv")));
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            try
            {
                // The file has only two columns, so loading fails; the cause sits in the inner
                // exception, which is why its message is checked.
                File.WriteAllText(file, "HerstellerId;A1_Aktiv\nacme;1\n");
                var ex = Assert.Throws<ReadLicenseException>(() => new CsvLicenseManager(file));
                Assert.Contains("Wrong number of columns", ex.InnerException.Message);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

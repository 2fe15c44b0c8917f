using System;
using System.IO;
using BricsCadHost;
using Talrovel.Common.Installation;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Dpni.BricsCad;
using Talrovel.Dpni.BricsCadLoader;
using Xunit;

namespace Dpni.Tests
{
    /// <summary>
    /// The plug-in started in BricsCAD: the host loads the loader, whose IExtensionApplication starts the
    /// extension; it reads the installation and the licence, and without a licence that the licence
    /// server confirms every trade stays locked.
    /// </summary>
    public class BricsCadLoaderTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dpni-loader-" + Guid.NewGuid().ToString("N"));

        public BricsCadLoaderTests()
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, Installations.FileName),
                "<Installations LicenseVersion=\"3.1\" ProductId=\"DpniTests\" Version=\"3.1.0\"><InstallationInfo><Installation Id=\"Dpni\" DisplayName=\"DPNI\" /><License Id=\"TV-1\" /></InstallationInfo></Installations>");
            Installations.SetAsDefaultInstance(_folder, true);
        }

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void TheHostStartsTheExtension_WithoutLicenceEveryTradeIsLocked()
        {
            var host = new BricsCadHostExample();
            host.NetLoad(typeof(Bootstrapper).Assembly);
            host.Terminate();

            var extension = new TalrovelBricsCadExtension();
            extension.Initialize();

            Assert.Equal(3, extension.LicenseModes.Count);
            foreach (var trade in new[] { Trade.PotableWater, Trade.WasteWater, Trade.Heating })
                Assert.Equal(LicenseMode.Lock, extension.LicenseModes[trade]);
            Assert.False(extension.AllowMultipleThermalGenerators);
            extension.Terminate();
        }
    }
}

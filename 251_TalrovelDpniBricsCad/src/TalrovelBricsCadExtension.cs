/*
 * The plug-in inside BricsCAD, started by the loader's IExtensionApplication. Initialize reads, once,
 * the installation and the licence of its version: each trade gets the licence mode of its module
 * (LicenseFeature), so an unlicensed trade stays locked. Its panel part (TalrovelBricsCadExtension.Panel.cs:
 * the commands, the main panel and one view model per drawing) hooks into Initialize and Terminate.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Licensing;
using License = Talrovel.Licensing.License;

namespace Talrovel.Dpni.BricsCad
{
    public partial class TalrovelBricsCadExtension
    {
        private InstallationInfo _installationInfo;

        public IReadOnlyDictionary<Trade, LicenseMode> LicenseModes { get; private set; }

        public bool AllowMultipleThermalGenerators { get; private set; }

        public void Initialize()
        {
            OnInitialize();

            // The installation whose licence id is the manufacturer of a valid licence of this
            // version, as the booter chose it before starting BricsCAD.
            var installations = Installations.GetDefaultInstance(true);
            var licenseVersion = installations.LicenseVersion;
            var validLicenses = LicenseFile.Instance.Licenses.Where(l => l.IsValid && l.Version.ToString() == licenseVersion).ToList();
            _installationInfo = installations.InstallationInfo.FirstOrDefault(i => validLicenses.Any(l => l.Manufacturer == i.License.Id))
                                ?? installations.InstallationInfo.FirstOrDefault();
            var license = validLicenses.FirstOrDefault(l => l.Manufacturer == _installationInfo?.License.Id);

            LicenseModes = new Dictionary<Trade, LicenseMode>
            {
                { Trade.PotableWater, GetLicenseMode(license, LicenseFeature.Trinkwasser) },
                { Trade.WasteWater, GetLicenseMode(license, LicenseFeature.Abwasser) },
                { Trade.Heating, GetLicenseMode(license, LicenseFeature.Heizung) }
            };
            AllowMultipleThermalGenerators = GetLicenseType(license, LicenseFeature.Multikessel) == LicenseType.Full;
        }

        public void Terminate()
        {
            OnTerminate();
        }

        /// <summary>The panel part hands this instance to the commands.</summary>
        partial void OnInitialize();

        /// <summary>The panel part closes the drawings' view models.</summary>
        partial void OnTerminate();

        /// <summary>
        /// A full licence of the trade's module unlocks it, a basic one gives the light mode with its
        /// limits; anything else, and no licence at all, locks the trade.
        /// </summary>
        private static LicenseMode GetLicenseMode(License license, LicenseFeature feature)
        {
            switch (GetLicenseType(license, feature))
            {
                case LicenseType.Full:
                    return LicenseMode.Free;
                case LicenseType.Basic:
                    return LicenseMode.Light;
                default:
                    return LicenseMode.Lock;
            }
        }

        private static LicenseType GetLicenseType(License license, LicenseFeature feature)
        {
            return license?.Modules.SingleOrDefault(m => m.ID == (int)feature)?.LicenseType ?? LicenseType.Unbestimmt;
        }
    }
}

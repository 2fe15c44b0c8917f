using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Licensing;
using Version = Talrovel.Licensing.Version;

namespace Talrovel.Studio.Engine.Services.Licensing
{
    /// <summary>
    /// The licence of the running Studio, read from the machine's licence file: the valid licence of
    /// the installed version whose manufacturer is the licence id of one of the installations
    /// (Installations.xml beside the program). Without such a licence every feature is Unbestimmt,
    /// no assortment or material configuration is available and LockLicense throws.
    /// </summary>
    public class LicenseService : ILicenseService
    {
        public LicenseService()
        {
            Installations = Installations.GetDefaultInstance();
            var installationInfos = Installations?.InstallationInfo ?? new List<InstallationInfo>();

            Version version = null;
            var licenseVersion = Installations?.LicenseVersion?.Split('.');
            if (licenseVersion != null && licenseVersion.Length >= 2)
                version = new Version(int.Parse(licenseVersion[0]), int.Parse(licenseVersion[1]));

            CurrentLicense = LicenseFile.Instance.Licenses.FirstOrDefault(l => version != null && l.Version == version && l.IsValid
                                                                               && installationInfos.Any(i => i.License.Id == l.Manufacturer));
            LicensedInstallations = CurrentLicense == null
                ? new InstallationInfo[0]
                : installationInfos.Where(i => i.License.Id == CurrentLicense.Manufacturer).ToArray();
            InstallationInfo = LicensedInstallations.FirstOrDefault() ?? InstallationInfo.GetDefaultInstance();
        }

        public InstallationInfo InstallationInfo { get; }

        public Installations Installations { get; }

        public Talrovel.Licensing.License CurrentLicense { get; }

        /// <summary>The installations the current licence covers.</summary>
        private InstallationInfo[] LicensedInstallations { get; }

        public IEnumerable<string> AvailableAssortmentIds =>
            LicensedInstallations.Select(i => i.GetDerivat()?.Sortiment).Where(s => !string.IsNullOrEmpty(s)).Distinct();

        public IEnumerable<MaterialConfiguration> AvailableMaterialConfigurations =>
            LicensedInstallations.Where(i => i.GetDerivat() != null)
                .SelectMany(i => i.Modules.Hersteller.Select(h => new MaterialConfiguration(i.GetDerivat(), h.Name)));

        public LicenseType GetLicenseType(LicenseFeature feature)
        {
            var modul = CurrentLicense?.Modules.SingleOrDefault(m => m.ID == (int)feature);
            return modul?.LicenseType ?? LicenseType.Unbestimmt;
        }

        public LicenseType GetStudioLicenseType()
        {
            return GetLicenseType(LicenseFeature.Studio);
        }

        /// <summary>
        /// Takes this machine into the users of the current licence (for the Studio module).
        /// </summary>
        /// <exception cref="LicenseException">No valid licence, or all its users are taken.</exception>
        public void LockLicense()
        {
            if (CurrentLicense == null)
                throw new LicenseException("Keine gültige Lizenz gefunden.");
            LicenseFile.Instance.CheckLicense(CurrentLicense.Manufacturer, CurrentLicense.Version.ToString(), (int)LicenseFeature.Studio);
        }

        /// <summary>
        /// Ends the use of the licence by this run. The licence file keeps this machine among the
        /// licence's users (it has no way to give a user back), so there is nothing to write.
        /// </summary>
        public void ReleaseLicense()
        {
        }
    }
}

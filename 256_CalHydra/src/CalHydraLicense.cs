/*
 * The licence of the running CalHydra: the installation of this version whose licence id is the
 * manufacturer of a valid licence in the machine's licence file, and the licence mode of each module.
 * Without such a licence every module is locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Licensing;
using Talrovel.Licensing.Dialogs;
using License = Talrovel.Licensing.License;

namespace CalHydra
{
    public class CalHydraLicense : IDisposable
    {
        private readonly License _license;

        public CalHydraLicense(Installations installations)
        {
            Installations = installations;
            var validLicenses = LicenseFile.Instance.Licenses.Where(l => l.IsValid && l.Version.ToString() == installations.LicenseVersion).ToList();
            InstallationInfo = installations.InstallationInfo.FirstOrDefault(i => validLicenses.Any(l => l.Manufacturer == i.License.Id))
                               ?? installations.InstallationInfo.FirstOrDefault();
            _license = validLicenses.FirstOrDefault(l => l.Manufacturer == InstallationInfo?.License.Id);
        }

        public Installations Installations { get; }

        public InstallationInfo InstallationInfo { get; }

        /// <summary>The material configurations of the installation: its derivat with each of its manufacturers.</summary>
        public IEnumerable<MaterialConfiguration> AvailableMaterialConfigurations =>
            InstallationInfo?.GetDerivat() == null
                ? Enumerable.Empty<MaterialConfiguration>()
                : InstallationInfo.Modules.Hersteller.Select(h => new MaterialConfiguration(InstallationInfo.GetDerivat(), h.Name));

        /// <summary>A valid licence of this version was found.</summary>
        public bool IsLicensed => _license != null;

        /// <summary>
        /// A full licence of the module gives Free, a basic one Light; anything else, and no licence, Lock.
        /// </summary>
        public LicenseMode GetLicenseType(LicenseFeature feature)
        {
            switch (_license?.Modules.SingleOrDefault(m => m.ID == (int)feature)?.LicenseType ?? LicenseType.Unbestimmt)
            {
                case LicenseType.Full:
                    return LicenseMode.Free;
                case LicenseType.Basic:
                    return LicenseMode.Light;
                default:
                    return LicenseMode.Lock;
            }
        }

        public void ShowLicenseManager() => LicenseManager.Execute(null);

        public void Dispose()
        {
        }
    }
}

/*
 * Exposes the current license and its installation data. It tells which LicenseType applies to a
 * given LicenseFeature or to the studio itself, lists the available assortment ids and material
 * configurations, and can lock or release the license.
 */
using System.Collections.Generic;
using Talrovel.Licensing;
using Talrovel.Common.Installation;

namespace Talrovel.Studio.Engine.Services.Licensing
{
    public interface ILicenseService
    {
        InstallationInfo InstallationInfo { get; }
        Installations Installations { get; }
        Talrovel.Licensing.License CurrentLicense { get; }
        LicenseType GetLicenseType(LicenseFeature feature);
        LicenseType GetStudioLicenseType();
        void ReleaseLicense();
        IEnumerable<string> AvailableAssortmentIds { get; }
        IEnumerable<MaterialConfiguration> AvailableMaterialConfigurations { get; }
        void LockLicense();
    }
}

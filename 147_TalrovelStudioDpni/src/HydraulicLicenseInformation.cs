using Talrovel.Licensing;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Licensing;

namespace Talrovel.Studio.Dpni
{
    /// <summary>
    /// What the licence of the running Studio allows in the pipe network trades.
    /// </summary>
    public static class HydraulicLicenseInformation
    {
        /// <summary>
        /// Pipe diameter symbols in floor plans come with the full Studio licence only.
        /// </summary>
        public static bool IsGrundrissPipeDiameterSymboleSupported() =>
            ServiceLocator.Resolve<ILicenseService>().GetStudioLicenseType() == LicenseType.Full;
    }
}

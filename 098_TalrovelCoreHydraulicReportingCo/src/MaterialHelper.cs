/*
 * Returns the Sortiment value taken from GetDerivat on the default InstallationInfo instance, via
 * one static method.
 */
using Talrovel.Common.Installation;

namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public static class MaterialHelper
    {
        public static string GetCurrentAssortment()
        {
            return InstallationInfo.GetDefaultInstance(true).GetDerivat().Sortiment;
        }
    }
}

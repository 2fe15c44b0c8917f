/*
 * Tells whether a flow regulator valve supports a control differential, meaning it can return a
 * flow characteristic curve for that value, which may be null.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class VolumenstromReglerBaseExtensions
    {
        public static bool SupportsRegelDifferenz(this IVolumenstromReglerBase ventil, double? regelDifferenz)
        {
            return ventil.GetVolumenstromKennlinie(regelDifferenz) != null;
        }
    }
}

/*
 * Returns a pump level's maximum delivery head as the largest Förderhöhe among its data points,
 * read as centimetres.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions
{
    public static class IPumpLevelExtension
    {
        public static Länge GetMaxFörderHöhe(this IPumpLevel level)
        {
            return Länge.FromCm(level.DataPoints.Max(d => d.Förderhöhe));
        }
    }
}

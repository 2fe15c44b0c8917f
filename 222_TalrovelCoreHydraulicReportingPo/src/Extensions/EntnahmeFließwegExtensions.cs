using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.Extensions
{
    public static class EntnahmeFließwegExtensions
    {
        /// <summary>
        /// A flushing path is one that a flushing installation draws off; the report lists those apart from the draw-off paths.
        /// </summary>
        public static bool IstSpülfließweg(this IEntnahmeFließweg fließweg) => fließweg is ISpülAnlagenFließweg;
    }
}

using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions
{
    public static partial class EndbauteilUtils
    {
        /// <summary>
        /// The end parts of the given segments in their order: each segment's main part that is
        /// of the asked type, once, however many of its segments are given.
        /// </summary>
        public static TEndbauteil[] GetEndbauteile<TEndbauteil>(this IEnumerable<Einbauteil> einbauteile) where TEndbauteil : IEndbauteil
        {
            return einbauteile.Select(eb => eb.HauptBauteil).OfType<TEndbauteil>().Distinct().ToArray();
        }
    }
}

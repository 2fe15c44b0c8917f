using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Extensions
{
    public static class ThermischeErzeugerExtensions
    {
        /// <summary>
        /// The main components of the given parts that are of the asked generator type, each once.
        /// </summary>
        public static TErzeuger[] GetThermischeErzeugerBauteile<TErzeuger>(this IEnumerable<Einbauteil> einbauteile)
        {
            return einbauteile.Select(eb => eb.HauptBauteil).OfType<TErzeuger>().Distinct().ToArray();
        }
    }
}

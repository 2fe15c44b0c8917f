/*
 * Exposes a drinking-water flow path built from a general flow path, with a pressure stage
 * attached. Its segments are also offered through the drinking-water interface as drinking-water
 * segments.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Fließwege;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    [System.Serializable]
    public abstract class TrinkwasserFließweg : FluidFließweg, ITrinkwasserFließweg
    {
        IEnumerable<TrinkwasserTeilstrecke> ITrinkwasserFließweg.Teilstrecken
        {
            // Cast throws on enumeration if any segment is not a TrinkwasserTeilstrecke, so every
            // segment is expected to be of that type.
            get { return Teilstrecken.Cast<TrinkwasserTeilstrecke>(); }
        }

        /// <summary>
        /// Settable by callers; it is not filled in by the constructor.
        /// </summary>
        public IDruckstufe Druckstufe { get; set; }

        /// <summary>
        /// A draw-off path is named by the water at its draw-off point: a path from the house
        /// connection through a heater to a hot-water point is a PWH path (the validation of the
        /// detection lets a PWH path hold the PWC sections before its heater). A circulation return
        /// ends, as it starts, in circulation water.
        /// </summary>
        public override Common.Domaintypes.Hydraulik.Medium Medium => Teilstrecken.Last().Medium;

        protected TrinkwasserFließweg(Fließweg fließweg) 
            : base(fließweg)
        {
        }
    }
}

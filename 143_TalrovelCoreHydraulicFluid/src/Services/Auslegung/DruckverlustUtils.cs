/*
 * Adds up the pressure loss of a component and of the fittings attached to it. A caller-supplied
 * function finds the segment that holds the component. That segment's design case supplies the
 * hydraulic data. Each matching fitting's loss is then computed from that design case and fluid
 * and summed. Null means the loss could not be determined.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Services.Auslegung
{
    public static class DruckverlustUtils
    {
        /// <summary>
        /// Druckverlust in einem beliebigen Einbauteil der Teilstrecke des Bauteils
        /// </summary>
        public static DruckVerlust? TryGetDruckverlust(this IRohrnetzBauteil bauteil, Func<IRohrnetzBauteil, Teilstrecke> tryGetTeilstreckeVonBauteilFunc)
        {
            var teilstrecke = tryGetTeilstreckeVonBauteilFunc(bauteil);
            if (teilstrecke == null)
                return null;

            var daten = teilstrecke.AuslegungsFall.TryGetHydraulikDaten();
            // Without hydraulic data or a volume flow no loss can be computed, so the result is
            // null rather than zero.
            if (daten?.Volumenstrom == null)
                return null;

            if (teilstrecke.Rohr == null)
                return null;

            // Jedes Einbauteil kann Druckverlust enthalten
            var einbauteile = teilstrecke.Einbauteile
                .Where(eb => ((RohrnetzBauteil) eb).HauptBauteil == bauteil || eb == bauteil)
                .ToArray();
            
            // Starting from zero means a segment with no matching fittings yields zero, not null.
            DruckVerlust druckverlust = DruckVerlust.Zero;
            foreach (var eb in einbauteile)
            {
                druckverlust += teilstrecke.AuslegungsFall.BerechneDruckverlust(daten.Fluid, eb);
            }

            return druckverlust;
        }
    }
}

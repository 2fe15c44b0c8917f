/*
 * Decides per Teilstrecke which ports of its last thermostat valve and its last
 * Rücklaufverschraubung may carry adapters. Inlet and outlet come from the Teilstrecke's design
 * flow direction. One side is always opened and the other is opened only when the Teilstrecke has
 * no consumer. Earlier valves of the same kind are not touched.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken
{
    public class HeizungsVentilAdapterAnschlussErkennungsRegel
    {
        public void UpdateCanHaveAdapters(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                // A thermostat valve that is not a BauteilMitZweiAnschlüssen is skipped.
                if (teilstrecke.Einbauteile.OfType<IThermostatventil>().LastOrDefault() is BauteilMitZweiAnschlüssen letztesVentil)
                {
                    var ventilEingangsAnschluss = letztesVentil.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);
                    var ventilAusgangsAnschluss = letztesVentil.GetAnderenAnschluss(ventilEingangsAnschluss);
                    ventilEingangsAnschluss.CanHaveAdapters = true;
                    // For the thermostat valve the inlet always allows adapters; the consumer side
                    // allows them only when there is no consumer.
                    ventilAusgangsAnschluss.CanHaveAdapters = teilstrecke.TryGetVerbraucher() == null;
                }

                if (teilstrecke.Einbauteile.OfType<Rücklaufverschraubung>().LastOrDefault() is Rücklaufverschraubung rvs)
                {
                    var ventilEingangsAnschluss = rvs.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);
                    var ventilAusgangsAnschluss = rvs.GetAnderenAnschluss(ventilEingangsAnschluss);
                    ventilAusgangsAnschluss.CanHaveAdapters = true;
                    // Mirrored for the Rücklaufverschraubung: the outlet always allows adapters,
                    // and the inlet only when there is no consumer.
                    ventilEingangsAnschluss.CanHaveAdapters = teilstrecke.TryGetVerbraucher() == null;
                }
            }
        }
    }
}

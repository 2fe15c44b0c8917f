/*
 * Computes the total heat loss of a set of circulation circuits for use in the circulation design.
 * It counts each segment of the circuits' ring supply and supply lines once and stores each
 * segment's loss as a result on that segment's data for the operating case. Segments without a
 * pipe take their loss from the supplied dictionary, while segments with a pipe have it calculated
 * by the heat-loss service at their design temperature.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Core.Hydraulic.Fluid.Teilstrecken;
    using Core.Hydraulic.Services.Auslegung;
    using Core.Hydraulic.Teilstrecken;
    using Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Contracts;

    public class ZirkulationsVerlusteBerechnungsRegelNachDin : IZirkulationsVerlusteBerechnungsRegel
    {
        private readonly IWärmeVerlusteBerechnungsService _wärmeVerlusteBerechnungsService;

        public ZirkulationsVerlusteBerechnungsRegelNachDin(IWärmeVerlusteBerechnungsService wärmeVerlusteBerechnungsService)
        {
            this._wärmeVerlusteBerechnungsService = wärmeVerlusteBerechnungsService;
        }

        public virtual Leistung BerechneZirkulationsKreisVerluste(IEnumerable<ITrinkwasserZirkulationsKreis> zirkulationsKreise, BetriebsFall betriebsFall, IDictionary<FluidTeilstrecke, Leistung> teilstreckenWärmeverluste)
        {
            var gesamtWärmeverluste = new Leistung();

            // Union removes duplicates within one circuit, and Distinct removes segments shared by
            // several circuits, so no loss is counted twice.
            var alleTeilstrecken = zirkulationsKreise.SelectMany(zirkulationsKreis => zirkulationsKreis.RingVorlauf.Union(zirkulationsKreis.Vorlauf)).Distinct().ToArray();
            foreach (FluidTeilstrecke teilstrecke in alleTeilstrecken)
            {
                Leistung teilstreckenWärmeVerlust;
                if (teilstrecke.Rohr == null)
                {
                    // The dictionary indexer throws KeyNotFoundException if a segment without a
                    // pipe has no precomputed loss.
                    teilstreckenWärmeVerlust = teilstreckenWärmeverluste[teilstrecke];
                }
                else
                {
                    // AuslegungsTemperatur must have a value. The PwhZirkulation case counts
                    // losses with Default, and every other case counts them with OnlyNegative.
                    teilstreckenWärmeVerlust = this._wärmeVerlusteBerechnungsService.BerechneWärmeVerluste(teilstrecke, teilstrecke.AuslegungsTemperatur.Value, betriebsFall == BetriebsFall.PwhZirkulation ? AnzurechnendeWärmeVerluste.Default : AnzurechnendeWärmeVerluste.OnlyNegative);
                }

                teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).AddErgebnis(new WärmeVerlustFürZirkulationsAuslegungNachDin(teilstreckenWärmeVerlust));

                gesamtWärmeverluste += teilstreckenWärmeVerlust;
            }
            // With no segments, the default-constructed Leistung is returned.
            return gesamtWärmeverluste;
        }
    }
}

/*
 * Computes, for one operating case, the heat loss and temperatures of drinking-water pipe segments
 * and stores them on each segment's data for that case. One path asks the injected heat-loss
 * service for the loss from inlet temperature and volume flow, records it as an effective heat
 * loss and derives the outlet temperature from it. Another path derives the loss back from inlet
 * and outlet temperatures that are already set. For a ring, segments are processed in array order
 * so each outlet temperature becomes the next inlet, and the pass-through segment's outlet
 * temperature comes from combining its own stream with the ring's returning stream.
 */
#nullable enable
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik
{
    public class TeilstreckenTemperaturBerechnungsRegel
    {
        /// <summary>
        /// Supplies the loss of a single segment; it is called only from the first method, and
        /// through it by the ring calculation.
        /// </summary>
        private readonly IWärmeVerlusteBerechnungsService _wärmeVerlusteBerechnungsService;

        public TeilstreckenTemperaturBerechnungsRegel(IWärmeVerlusteBerechnungsService wärmeVerlusteBerechnungsService)
        {
            _wärmeVerlusteBerechnungsService = wärmeVerlusteBerechnungsService;
        }


        /// <summary>
        /// Requires inlet temperature and volume flow to be set for the given operating case, since
        /// both are read through Value. The single loss value returned by the service is both
        /// stored as a result and fed to the outlet-temperature calculation, so the two stay
        /// consistent.
        /// </summary>
        public void BerechneUndSetzeTeilstreckenWärmeVerlustUndAusgangsTemperatur(TrinkwasserTeilstrecke teilstrecke
            , TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen
            , BetriebsFall zirkulationsBetriebsFall)
        {
            var trinkwasserDaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall)
                .GetTrinkwasserDaten();

            // The heat-loss service knows no duct: all losses of the pipe count in every operating case.
            var wärmeverlust = _wärmeVerlusteBerechnungsService.BerechneWärmeVerluste(Wasser.Fluid, teilstrecke,
                trinkwasserDaten.EingangsTemperatur.Value,
                trinkwasserDaten.Volumenstrom.Value,
                AnzurechnendeWärmeVerluste.Default);

            teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall)
                .AddErgebnis(new WärmeVerlustEffektiv(wärmeverlust));


            // Writes the outlet temperature into the data of the same operating case that the
            // inlet temperature and flow were read from.
            teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().AusgangsTemperatur =
                WärmeVerlusteBerechnungsService.BerechneLeitungsAusgangsTemperatur(trinkwasserDaten.Volumenstrom.Value, wärmeverlust, trinkwasserDaten.EingangsTemperatur.Value);
        }

        /// <summary>
        /// Berechne und Setze Teilstrecken Wärmeverlust der Trinkwasser-Teilstrecke anhand von Eingangs- und Ausgangstemperaturen.
        /// </summary>
        public void BerechneUndSetzeTeilstreckenWärmeVerlustAnhandTemperaturen(TrinkwasserTeilstrecke teilstrecke
            , BetriebsFall zirkulationsBetriebsFall)
        {
            var trinkwasserDaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall)
                .GetTrinkwasserDaten();

            // Min and max order the two temperatures so the conversion is always called with the
            // lower temperature first, whichever end is warmer; the sign is restored below.
            var minTemperatur = Temperatur.FromGradC(Math.Min(trinkwasserDaten.EingangsTemperatur.Value.InGradC, trinkwasserDaten.AusgangsTemperatur.Value.InGradC));
            var maxTemperatur = Temperatur.FromGradC(Math.Max(trinkwasserDaten.EingangsTemperatur.Value.InGradC, trinkwasserDaten.AusgangsTemperatur.Value.InGradC));
            var wärmeverlust = Wasser.Fluid.ConvertVolumenstromToLeistung(trinkwasserDaten.Volumenstrom.Value, minTemperatur, maxTemperatur);

            // A positive value means heat given off. Inlet 60 °C with outlet 55 °C keeps the
            // value. Inlet 50 °C with outlet 52 °C means the water gained heat, so the value is
            // negated. Equal temperatures leave it unchanged.
            if (trinkwasserDaten.EingangsTemperatur.Value.InGradC < trinkwasserDaten.AusgangsTemperatur.Value.InGradC)
            {
                wärmeverlust *= -1d;
            }

            teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall)
                .AddErgebnis(new WärmeVerlustEffektiv(wärmeverlust));
        }


        /// <summary>
        /// Precondition: the pass-through segment's inlet temperature and the volume flows of all
        /// segments are set, and the ring array is not empty, because Last() throws on an empty
        /// array.
        /// </summary>
        public void BerechneRingTeilstreckenTemperaturen(TrinkwasserTeilstrecke durchgangsTeilstrecke,
            TrinkwasserTeilstrecke[] ringTeilstrecken, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, BetriebsFall zirkulationsBetriebsFall)
        {
            var eingangsTemperatur = durchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten()
                .EingangsTemperatur;

            // Order matters because each ring segment takes the previous outlet as its inlet. For
            // example, 60 °C entering the first segment and leaving at 58 °C makes 58 °C the
            // second segment's inlet.
            foreach (var ringTeilstrecke in ringTeilstrecken)
            {
                ringTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten()
                    .EingangsTemperatur = eingangsTemperatur;

                BerechneUndSetzeTeilstreckenWärmeVerlustUndAusgangsTemperatur(ringTeilstrecke, teilstreckenTypSpezifischeOptionen,
                    zirkulationsBetriebsFall);

                eingangsTemperatur = ringTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten()
                    .AusgangsTemperatur;
            }

            // The pass-through stream at its inlet temperature and the last ring segment's stream
            // at its outlet temperature are added, and the temperature of the sum becomes the
            // pass-through outlet. No loss is computed here for the pass-through segment itself.
            var startFlow = new Fluidstrom(Wasser.Fluid, durchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().Volumenstrom.Value,
                durchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().EingangsTemperatur.Value);

            var secondFlow = new Fluidstrom(Wasser.Fluid, ringTeilstrecken.Last().GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall)
                .GetTrinkwasserDaten().Volumenstrom.Value,
                ringTeilstrecken.Last().GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().AusgangsTemperatur.Value);


            durchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().AusgangsTemperatur =
                (startFlow + secondFlow).Temperatur;
        }
    }
}

/*
 * Computes flow temperatures along an inliner pipe made of an inner tube and the outer segments
 * around it, optionally with ring segments attached. Both public methods turn each segment into an
 * InlinerSection via CreateInlinerSection, pass them in reverse order to
 * InlinerTemperatureCalculator.Calculate and work on the per-segment profiles it returns, keyed by
 * TeilstreckenId. BerechneTeilstreckenTemperaturen writes inlet and outlet temperatures back onto
 * the segments, while BerechneDetailliertenTeilstreckenTemperaturVerlauf only returns the
 * profiles. Segments with attached ring segments get a callback that runs the ring temperature
 * rule, so segment data is also written while the calculator runs.
 */
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Contracts;
using Talrovel.Common.Physics.InlinerBerechnung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Common.Physics.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Messages.Services;
using Talrovel.Common.DomainTypes.Globalization;
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik
{
    public class InlinerTemperaturverlaufBerechnungRegel : IInlinerTemperaturverlaufBerechnungRegel
    {
        /// <summary>
        /// Supplies the material layers and ambient temperature for each segment's section.
        /// </summary>
        private readonly IWärmeVerlusteBerechnungsService _wärmeVerlusteBerechnungsService;

        private readonly TeilstreckenTemperaturBerechnungsRegel _teilstreckenTemperaturBerechnungsRegel;

        /// <summary>
        /// Both dependencies are stored as given, without null checks.
        /// </summary>
        public InlinerTemperaturverlaufBerechnungRegel(IWärmeVerlusteBerechnungsService wärmeVerlusteBerechnungsService, TeilstreckenTemperaturBerechnungsRegel teilstreckenTemperaturBerechnungsRegel)
        {
            _wärmeVerlusteBerechnungsService = wärmeVerlusteBerechnungsService;
            _teilstreckenTemperaturBerechnungsRegel = teilstreckenTemperaturBerechnungsRegel;
        }

        /// <summary>
        /// Berechnet die Strömungstemperaturen von Teilstrecken mit Hilfe einer InTime Methode.
        /// </summary>
        /// <param name="inlinerTeilstrecken">Inlinerrohr-Teilstrecken, für welche die Berechnung durchgeführt werden soll.</param>
        /// <param name="ringleitungsTeilstrecken">Teilstrecken innerhalb der Inlinerrohr-Schlaufe, welche im Gegenstrom verlaufen.</param>
        /// <param name="startTemperatur">Temperatur am Beginn des Inlinerrohres</param>
        [SuppressMessage("Maintainability", "S1168:Empty arrays and collections should be returned instead of null", Justification = "They are not empty, because they are filled with inline rohr sections!")]
        public void BerechneTeilstreckenTemperaturen(IEnumerable<TrinkwasserTeilstrecke> inlinerTeilstrecken,
         Dictionary<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> ringleitungsTeilstrecken,
         Temperatur startTemperatur,
          TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
          BetriebsFall zirkulationsBetriebsFall)
        {
            // Materialized once so that Last, Select and the write-back loop all see the same
            // array in the same order.
            inlinerTeilstrecken = inlinerTeilstrecken.ToArray();
            // The last segment is treated as the inner tube; an empty sequence throws here.
            var inlinerInnenRohrTeilstrecke = inlinerTeilstrecken.Last();
            // After Reverse the calculator receives the inner tube first, while the write-back
            // loop below runs in the original order.
            var inlinerSections = inlinerTeilstrecken.Select(ts => CreateInlinerSection(ts, inlinerInnenRohrTeilstrecke, ringleitungsTeilstrecken, teilstreckenTypSpezifischeOptionen, zirkulationsBetriebsFall)).Reverse().ToArray();

            try
            {
                // The start temperature goes in as degrees Celsius; the result maps each
                // TeilstreckenId to a list of length/temperature pairs.
                var wärmeverlaufProInlinerTeilstrecke = InlinerTemperatureCalculator.Calculate(inlinerSections, startTemperatur.InGradC);

                Temperatur? eingangsTemperatur = null;
                foreach (var ts in inlinerTeilstrecken)
                {
                    // The first segment keeps the inlet temperature it already has; each later one
                    // takes the outlet of the one before, so for segments A then B, B's inlet is
                    // set to A's outlet.
                    if (eingangsTemperatur != null)
                        ts.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().EingangsTemperatur = eingangsTemperatur;

                    var wärmeverlauf = wärmeverlaufProInlinerTeilstrecke[ts.TeilstreckenId];
                    // The outlet is the temperature of the last point in the segment's profile.
                    ts.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().AusgangsTemperatur = wärmeverlauf.Last().Value;
                    eingangsTemperatur = ts.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().AusgangsTemperatur;
                }
            }
            catch (InvalidInlinerLengthsException e)
            {
                // Both lengths are formatted in metres for the localized message.
                var message = DitaTextFactory.InlinerLaengeUngueltig(e.InlinerRohrLänge.GetGlobalDisplayStringInM(), e.HüllRohrLänge.GetGlobalDisplayStringInM());
                // The length error is reported against all inliner segments at once, wrapped as a
                // fatal service error.
                throw new FatalServiceException(new[] { new InvalidTeilstreckenException(inlinerTeilstrecken, message) });
            }
        }

        /// <summary>
        /// Builds the same sections as BerechneTeilstreckenTemperaturen but returns the full
        /// profiles without writing outlet temperatures back; the start value comes from the first
        /// segment's EingangsTemperatur, which must already be set, and
        /// InvalidInlinerLengthsException is not translated here.
        /// </summary>
        [SuppressMessage("Maintainability", "S1168:Empty arrays and collections should be returned instead of null", Justification = "They are not empty, because they are filled with inline rohr sections!")]
        public IDictionary<string, IList<KeyValuePair<Länge, Temperatur>>> BerechneDetailliertenTeilstreckenTemperaturVerlauf(IEnumerable<TrinkwasserTeilstrecke> inlinerTeilstrecken,
            Dictionary<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> ringleitungsTeilstrecken,
            TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
            BetriebsFall zirkulationsBetriebsFall)
        {
            inlinerTeilstrecken = inlinerTeilstrecken.ToArray();
            var inlinerInnenRohrTeilstrecke = inlinerTeilstrecken.Last();
            var inlinerSections = inlinerTeilstrecken.Select(ts => CreateInlinerSection(ts, inlinerInnenRohrTeilstrecke, ringleitungsTeilstrecken, teilstreckenTypSpezifischeOptionen, zirkulationsBetriebsFall)).Reverse().ToArray();
            return InlinerTemperatureCalculator.Calculate(inlinerSections, inlinerTeilstrecken.First().GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().EingangsTemperatur.Value.InGradC);
        }

        /// <summary>
        /// Maps one segment to the calculator's geometry and flow input; the inner tube gets no
        /// insulation layer and zero ambient temperature.
        /// </summary>
        private InlinerSection CreateInlinerSection(TrinkwasserTeilstrecke teilstrecke, TrinkwasserTeilstrecke inlinerInnenRohrTeilstrecke, Dictionary<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> ringleitungsTeilstrecken, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, BetriebsFall zirkulationsBetriebsFall)
        {
            var isInlinerInnenrohr = teilstrecke == inlinerInnenRohrTeilstrecke;
            // Only the material layers and the ambient temperature of these loss data are used
            // below.
            var wärmeverlustDaten = _wärmeVerlusteBerechnungsService.CreateThermischeVerlustDaten(teilstrecke, Temperatur.Zero);

            // SingleOrDefault throws if a pipe has more than one insulation layer; with none, the
            // section gets zero outer diameter and zero conductivity.
            var dämmSchicht = wärmeverlustDaten.RohrMaterialSchichten.SingleOrDefault(schicht => schicht.IstDämmSchicht);
            if (isInlinerInnenrohr)
                dämmSchicht = null;
            // The outer diameter is twice the insulation's outer radius, e.g. inner radius 15 mm
            // plus 10 mm thickness gives 50 mm.
            var outerInlinerTubeDiameter = dämmSchicht != null ? Durchmesser.From(dämmSchicht.InnenRadius + dämmSchicht.Wanddicke) * 2 : Durchmesser.Zero;
            var lambdaInlinerTube = dämmSchicht?.Lambda ?? Wärmeleitfähigkeit.Zero;
            // For an outer segment the remaining width is the annulus, e.g. 40 mm inner diameter
            // minus a 20 mm inner tube outside diameter gives 20 mm.
            var innerSurfaceDiameter = isInlinerInnenrohr ? teilstrecke.Rohr.Innendurchmesser : teilstrecke.Rohr.Innendurchmesser - inlinerInnenRohrTeilstrecke.Rohr.Aussendurchmesser;
            // The volume flow must be set on the segment; the last argument is a callback only for
            // segments that are keys in ringleitungsTeilstrecken and null for all others.
            var inlinerSection = new InlinerSection(
                teilstrecke.TeilstreckenId,
                outerInlinerTubeDiameter,
                teilstrecke.Rohr.Aussendurchmesser,
                innerSurfaceDiameter,
                teilstrecke.Rohr.Innendurchmesser,
                teilstrecke.Rohr.MittlereWärmeleitfähigkeitRohr,
                lambdaInlinerTube,
                teilstrecke.Länge,
                isInlinerInnenrohr ? Temperatur.Zero : wärmeverlustDaten.UmgebungsTemperatur,
                teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().MittlereFließGeschwindigkeit,
                teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().Volumenstrom.Value,
                ringleitungsTeilstrecken.ContainsKey(teilstrecke) ? eingangsTemperatur => BerechneAusgangsTemperatur(teilstrecke, ringleitungsTeilstrecken, eingangsTemperatur, teilstreckenTypSpezifischeOptionen, zirkulationsBetriebsFall) : (Func<Temperatur, Temperatur>)null);
            return inlinerSection;
        }

        /// <summary>
        /// Stores the given inlet on the pass-through segment before the ring rule runs on it and
        /// its ring segments, then returns the outlet temperature the rule leaves on that segment,
        /// which must be set by then.
        /// </summary>
        private Temperatur BerechneAusgangsTemperatur(TrinkwasserTeilstrecke durchgangsTeilstrecke, Dictionary<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> ringleitungsTeilstrecken, Temperatur eingangsTemperatur, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, BetriebsFall zirkulationsBetriebsFall)
        {
            durchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().EingangsTemperatur = eingangsTemperatur;

            _teilstreckenTemperaturBerechnungsRegel.BerechneRingTeilstreckenTemperaturen(durchgangsTeilstrecke, ringleitungsTeilstrecken[durchgangsTeilstrecke], teilstreckenTypSpezifischeOptionen, zirkulationsBetriebsFall);
            return durchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().AusgangsTemperatur.Value;
        }
    }

}

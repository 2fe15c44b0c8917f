/*
 * Computes signed pressure losses for a ring main when sizing it. The summed flow of each section
 * comes with a direction, and that direction is written onto the section first. The flow rule then
 * turns the summed flows into peak flows, which are stored on each section's AuslegungsFall.
 * Reducers and branch fittings are sized next, and the signed loss is then computed for each
 * section from that state. The order matters because every step after the first reads data that an
 * earlier step wrote onto the sections. An optional, property-injected logger adds one
 * semicolon-separated row per call.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Microsoft.Practices.Unity;
using static Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlustExtensions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    /// <summary>
    /// Druckverlust Berechnung von Ringleitungen als Auslegung.
    /// </summary>
    internal class AuslegungsRingleitungsDruckverlustBerechnungsRegel
        : RingleitungsDruckverlustBerechnungsRegel
    {
        /// <summary>
        /// Collaborators set once by the constructor and never reassigned; the constructor does not
        /// check them for null.
        /// </summary>
        private readonly IRingleitungsVolumenstromBerechnungsRegel _ringleitungsVolumenstromBerechnungsRegel;
        private readonly TeilstreckenAdapterErmittlungsRegel _teilstreckenAdapterErmittlungsRegel;
        private readonly VerzweigungsBauteilAnschlussSituationErmittlungsRegel _verzweigungsBauteilAnschlussSituationErmittlungsRegel;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuslegungsRingleitungsDruckverlustBerechnungsRegel"/> class.
        /// </summary>
        /// <param name="ringleitungsVolumenstromBerechnungsRegel">The ringleitungs volumenstrom berechnungs regel.</param>
        /// <param name="teilstreckenAdapterErmittlungsRegel">The teilstrecken adapter ermittlung regel.</param>
        /// <param name="verzweigungsBauteilAnschlussSituationErmittlungsRegel">The verzweigungs bauteil anschluss situation ermittlung regel.</param>
        public AuslegungsRingleitungsDruckverlustBerechnungsRegel(
            IRingleitungsVolumenstromBerechnungsRegel ringleitungsVolumenstromBerechnungsRegel,
            TeilstreckenAdapterErmittlungsRegel teilstreckenAdapterErmittlungsRegel,
            VerzweigungsBauteilAnschlussSituationErmittlungsRegel verzweigungsBauteilAnschlussSituationErmittlungsRegel)
        {
            _ringleitungsVolumenstromBerechnungsRegel = ringleitungsVolumenstromBerechnungsRegel;
            _teilstreckenAdapterErmittlungsRegel = teilstreckenAdapterErmittlungsRegel;
            _verzweigungsBauteilAnschlussSituationErmittlungsRegel = verzweigungsBauteilAnschlussSituationErmittlungsRegel;
        }

        /// <inheritdoc/>
        public override IDictionary<Teilstrecke, DruckVerlust> BerechneDruckverluste(
            Ringleitung ringleitung,
            IDictionary<Teilstrecke,GerichteterVolumenstrom> summenVolumenstromVerteilung,
            IRohrfolgeErmittler rohrfolgeErmittler,
            BetriebsFall betriebsFall,
            Verhältnis nutzungsArtenFaktor,
            int maxHydrantenTypS,
            int maxHydrantenTypF)
        {
            // The direction is written onto the section objects themselves, so it persists after
            // this call and every later step receives sections that already carry it.
            foreach (KeyValuePair<Teilstrecke, GerichteterVolumenstrom> keyValue in summenVolumenstromVerteilung)
            {
                keyValue.Key.AuslegungsFall.Fließrichtung = keyValue.Value.Fließrichtung;
                keyValue.Key.AuslegungsFließrichtung = keyValue.Value.Fließrichtung;
            }

            // The flow rule takes only flow magnitudes keyed by section, so the direction is
            // dropped here.
            var summenVolumenströme = summenVolumenstromVerteilung.ToDictionary(
                keyValue => keyValue.Key, keyValue => keyValue.Value.Volumenstrom);

            //Berechne Spitzenvolumenstrom
            var spitzenVolumenströme = _ringleitungsVolumenstromBerechnungsRegel.BerechneVolumenstrom(
                ringleitung, summenVolumenströme, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
            // Only sections returned by the flow rule get a new result and design flow. Sections
            // missing from it keep their previous values, and they are also absent from the
            // returned losses.
            foreach (KeyValuePair<Teilstrecke, ITeilstreckenVolumenstromDetails> keyValue in spitzenVolumenströme)
            {
                keyValue.Key.AuslegungsFall.AddErgebnis(keyValue.Value);
                keyValue.Key.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom = keyValue.Value.AuslegungsVolumenstrom;
            }

            //DimensioniereReduzierStücke
            DimensioniereReduzierUndVerzweigungsStücke(rohrfolgeErmittler, ringleitung, BetriebsFall.Auslegung);

            //Druckverluste berechnen
            var druckverluste = spitzenVolumenströme.ToDictionary(keyValue => keyValue.Key,
                                                                  keyValue =>BerechneVorzeichenBehaftetenDruckverlust(keyValue.Key, keyValue.Key.AuslegungsFall, ringleitung));

            // Logging runs last, so it sees the finished losses, and it never changes the result.
            LoggeVolumenströmeUndDruckVerlust(ringleitung, summenVolumenstromVerteilung, spitzenVolumenströme, druckverluste);

            // The keys are exactly those of the peak-flow dictionary, not necessarily those of the
            // input distribution.
            return druckverluste;
        }

        /// <summary>
        /// Reducers are set on every ring section first. Connection situations for branch fittings
        /// are then determined on the ring, its adjacent sections and the inlet section.
        /// </summary>
        protected void DimensioniereReduzierUndVerzweigungsStücke(
            IRohrfolgeErmittler rohrfolgeErmittler, 
            Ringleitung ringleitung, 
            BetriebsFall betriebsFall)
        {
            _teilstreckenAdapterErmittlungsRegel.SetzeTeilstreckenReduzierStücke(
                rohrfolgeErmittler, ringleitung.AlleTeilstrecken);

            // Only the out array is used; the sequence the extension returns is never enumerated
            // here.
            TrinkwasserTeilstrecke[] ringUndAngrenzendeTeilstrecken;
            ringleitung.BerechneRingUndAngrenzendeTeilstrecken(out ringUndAngrenzendeTeilstrecken);

            var teilstreckenFürVerzweigungsBauteileBerechnung = ringUndAngrenzendeTeilstrecken.ToList();
            // The extension leaves out the inlet and outlet sections. The inlet is added back only
            // when it has a pipe, and the outlet always stays out.
            if (ringleitung.EingangsTeilstrecke.Rohr != null)
            {
                teilstreckenFürVerzweigungsBauteileBerechnung.Add(ringleitung.EingangsTeilstrecke);
            }

            _verzweigungsBauteilAnschlussSituationErmittlungsRegel.ErmittleAnschlussSituationen(
                teilstreckenFürVerzweigungsBauteileBerechnung, betriebsFall);
        }

        /// <summary>
        /// Set by Unity property injection; if it is left null, logging is skipped.
        /// </summary>
        [Dependency]
        internal Logger.IAuslegungsLoggerFactory AuslegungsLoggerFactory { get; set; }

        #region Logging

        private void LoggeVolumenströmeUndDruckVerlust(Ringleitung ringleitung, 
            IDictionary<Teilstrecke, GerichteterVolumenstrom> summenVolumenströme,
            IDictionary<Teilstrecke, ITeilstreckenVolumenstromDetails> spitzenVolumenströme,
            IDictionary<Teilstrecke, DruckVerlust> druckverluste)
        {
            // A missing factory or a dummy logger means no output at all.
            if (AuslegungsLoggerFactory == null)
                return;

            var logger = AuslegungsLoggerFactory.GetCurrentLogger();
            if (logger is Logger.DummyBackTrackLogging)
                return;

            // Copied to a list so that IndexOf yields each section's column index; a section
            // outside AlleTeilstrecken gets -1.
            var ringTeilstrecken = new List<Teilstrecke>(ringleitung.AlleTeilstrecken);

            // True only when LineCounter is 1, so the through-section line and the column heading
            // are written at that point alone; every other call adds just a data row.
            if (logger.LineCounter + 1 == 2)
            {
                logger.WriteLine(string.Format("DurchgangsTeilstrecke: {0} ({1})",
                    ringTeilstrecken.IndexOf(ringleitung.DurchgangsTeilstrecke),
                    ringleitung.DurchgangsTeilstrecke.TeilstreckenId));

                var trDefinition = new System.Text.StringBuilder();
                // The heading has two leading cells, then nine cells per section, the last of them
                // empty as a separator.
                trDefinition.Append("\"#\";\"Delta (hPa)\";");
                // The heading and the data rows iterate the same key collection, so their columns
                // line up within one call.
                foreach (var teilstrecke in summenVolumenströme.Keys)
                {
                    var index = ringTeilstrecken.IndexOf(teilstrecke);
                    trDefinition.Append($"\"Index({index})\";" +
                                        $"\"DN({index})\";" +
                                        $"\"Richtung({index})\";" +
                                        $"\"Eingang({index})\";" +
                                        $"\"Ausgang({index})\";" +
                                        $"\"Summe l/s ({index})\";" +
                                        $"\"Auslegung l/s ({index})\";" +
                                        $"\"Druck hPa ({index})\";" +
                                        $";");
                }
                logger.WriteLine(trDefinition.ToString());
            }

            var tr = new System.Text.StringBuilder();
            // The first cell is the row number. The second is the sum of all signed losses in hPa,
            // to four decimals.
            tr.Append($"{logger.LineCounter + 1};" +
                      $"{druckverluste.Values.Sum().InHPa:F4};");
            foreach (var teilstrecke in summenVolumenströme.Keys)
            {
                // For VonStartNachEnde the flow runs from StartNode to EndNode, so ausgang is EndNode and
                // eingang is StartNode; any other direction swaps them.
                var ausgang = summenVolumenströme[teilstrecke].Fließrichtung == Fließrichtung.VonStartNachEnde ?
                    teilstrecke.EndNode :
                    teilstrecke.StartNode;
                var eingang = summenVolumenströme[teilstrecke].Fließrichtung == Fließrichtung.VonStartNachEnde ?
                    teilstrecke.StartNode :
                    teilstrecke.EndNode;

                // Lists the other drinking-water sections at the ausgang node, skipping this
                // section and sections of other types.
                var eingangsIndex = ausgang.Teilstrecken.Where(
                    ts => ts != teilstrecke && ts.Merkmale.TeilstreckenTypAusZeichnung?.EnumTyp == TeilstreckenTyp.TeilstreckenTypGewerk.Trinkwasser)
                    .Select(ts => ringTeilstrecken.IndexOf(ts));
                // Joined with commas and later written as a ="…" formula, so a spreadsheet keeps
                // the list as text, for example ="3,7".
                string eingangIndexText = string.Join(",", eingangsIndex);

                var ausgangsIndex = eingang.Teilstrecken.Where(
                    ts => ts != teilstrecke && ts.Merkmale.TeilstreckenTypAusZeichnung?.EnumTyp == TeilstreckenTyp.TeilstreckenTypGewerk.Trinkwasser)
                    .Select(ts => ringTeilstrecken.IndexOf(ts));
                string ausgangIndexText = string.Join(",", ausgangsIndex);

                // This sign is applied to both logged flows, so they carry the direction. The
                // pressure loss is already signed and is logged unchanged.
                int vorzeichen = RingleitungsDruckverlustBerechnungsRegel.GetVorzeichenVonFließrichtung(summenVolumenströme[teilstrecke].Fließrichtung);

                // Produces nine cells, matching the heading; the closing =" " fills the empty
                // separator column.
                var teilstreckenLogging =
                    "\"" + teilstrecke.TeilstreckenId + "\";" +
                    $"\"DN {teilstrecke.Rohr.Nennweite}\";" +
                    $"\"{summenVolumenströme[teilstrecke].Fließrichtung}\";" +
                    $"=\"{eingangIndexText}\";" +
                    $"=\"{ausgangIndexText}\";" +
                    $"{(summenVolumenströme[teilstrecke].Volumenstrom.InLtrProSek * vorzeichen):F3};" +
                    $"{(spitzenVolumenströme[teilstrecke].AuslegungsVolumenstrom.InLtrProSek * vorzeichen):F3};" +
                    $"{druckverluste[teilstrecke].InHPa:F3};" +
                    "=\" \";";
                tr.Append(teilstreckenLogging);
            }
            // Each call writes exactly one data row.
            logger.WriteLine(tr.ToString());
        }

        #endregion Logging
    }
}

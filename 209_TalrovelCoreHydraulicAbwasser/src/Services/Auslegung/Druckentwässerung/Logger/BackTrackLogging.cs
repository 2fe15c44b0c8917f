/*
 * Writes the trace of the dimensioning backtracking search to an injected ILogger, using the
 * logger's indentation to show nesting. The search calls the BackTrackLoggingBase overrides in
 * stages: input details of flow paths and segments first, then each valid partial solution and
 * each backtrack reason, and finally the summary in LoggeErgebnis or the complete solutions in
 * LoggeLösung. The instance keeps counting state for its whole lifetime: the partial-solution
 * counter, a per-constraint backtrack counter, and the inherited LineCounter, which goes up once
 * per written line. Every Indent and Unindent is paired within a method except in LoggeErgebnis,
 * which leaves the logger one level shallower than on entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Logger;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger
{
    /// <summary>
    /// Erweiterter Log-Writer, der sich speziell auf den DimensionierungsService bezieht.
    /// </summary>
    internal class BackTrackLogging : BackTrackLoggingBase
    {
        #region Private Felder

        /// <summary>
        /// The only output sink; every write, indent and dispose is forwarded to it.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Maps each constraint id passed to LoggeBackTrackGrund to the number of backtracks it
        /// caused; it is never cleared, so counts add up across all calls on this instance.
        /// </summary>
        private readonly Dictionary<string, int> _backtrackingZähler = new Dictionary<string, int>();

        #endregion

        #region Ct.

        public BackTrackLogging(ILogger logger)
        {
            _logger = logger;
        }

        #endregion

        #region Private Methoden

        /// <summary>
        /// Yields 0 for a constraint that has not backtracked yet, so callers need no key check.
        /// </summary>
        private int GetBackTrackCount(string constraintName)
        {
            if (_backtrackingZähler.TryGetValue(constraintName, out int backTrackCount))
                return backTrackCount;

            return 0;
        }

        /// <summary>
        /// The first backtrack for a constraint stores 1 and later ones add 1; the value is written
        /// back because the out variable is a local copy of the stored int.
        /// </summary>
        private void IncrementBackTrackCount(string constraintName)
        {
            if (_backtrackingZähler.TryGetValue(constraintName, out int backTrackCount))
            {
                backTrackCount++;
            }
            else
            {
                backTrackCount = 1;
            }
            _backtrackingZähler[constraintName] = backTrackCount;
        }

        /// <summary>
        /// Sum over all constraints, 0 when none was recorded; for example, counts A=3 and B=2 give
        /// 5.
        /// </summary>
        private int GetTotalBackTrackCount()
        {
            return _backtrackingZähler.Values.Sum();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Index über alle gefundenen Lösungen
        /// </summary>
        private int TeilLösungsZähler { get; set; }

        /// <summary>
        /// Zugriff auf den nackten Logger.
        /// </summary>
        public ILogger Logger => _logger;

        #endregion

        #region Implementation von BackTrackLoggingBase

        /// <summary>
        /// All output passes through here, so LineCounter counts exactly the lines sent to the
        /// logger.
        /// </summary>
        private void LoggerWriteLine(string format, params object[] arguments)
        {
            LineCounter++;
            Logger.WriteLine(format, arguments);
        }

        private void Indent()
        {
            Logger.Indent();
        }

        private void Unindent()
        {
            Logger.Unindent();
        }

        /// <summary>
        /// Materializes the sequence once so that the three passes below share one array instead of
        /// enumerating the source three times.
        /// </summary>
        internal override void LoggeFließwegUndTeilstreckenDetails(IEnumerable<IDruckentwässerungsFließweg> fließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
        {
            var fließwegeArray = fließwege as IDruckentwässerungsFließweg[] ?? fließwege.ToArray();

            LoggeVolumenströme(fließwegeArray);
            LoggeVerfügbareNennweiten(fließwegeArray, verfügbareTeilstreckenRohre);
            LoggeVerfügbareRohrreibungsDruckdifferenz(fließwegeArray);
        }
       
        /// <summary>
        /// Same as the flow-path variant, but without the pressure pass, because bare segment
        /// sequences carry no available pressure or length.
        /// </summary>
        internal override void LoggeTeilstreckenDetails(IEnumerable<Teilstrecke>[] teilstreckenFolgen, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
        {
            LoggeVolumenströme(teilstreckenFolgen);
            LoggeVerfügbareNennweiten(teilstreckenFolgen, verfügbareTeilstreckenRohre);
        }

        /// <summary>
        /// Prints a header, then one block per flow path, with that path's segments indented one
        /// level deeper than its name.
        /// </summary>
        private void LoggeVolumenströme(IEnumerable<IDruckentwässerungsFließweg> fließwege)
        {
            LoggerWriteLine("Volumenströme pro Fließweg und Teilstrecke:");
            Indent();
            foreach (var fließweg in fließwege)
            {
                LoggerWriteLine(fließweg.GetNameUndId() + ": ");
                Indent();

                LoggeVolumenströme(fließweg.Teilstrecken);
                Unindent();
            }
            Unindent();
        }

        private void LoggeVolumenströme(IEnumerable<Teilstrecke>[] teilstreckenFolgen)
        {
            LoggerWriteLine("Volumenströme pro Teilstreckenfolge:");
            Indent();
            foreach (var teilstreckenFolge in teilstreckenFolgen)
            {
                LoggerWriteLine("Teilstreckenfolge: ");
                Indent();
                
                LoggeVolumenströme(teilstreckenFolge);
                Unindent();
            }
            Unindent();
        }

        /// <summary>
        /// Writes no header and changes no indentation; the caller sets the level. It reads
        /// Volumenstrom.Value, so the design volume flow has to be set on every segment.
        /// </summary>
        private void LoggeVolumenströme(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                // F2 rounds to two decimals, for example 1.236 l/s is printed as "1.24".
                LoggerWriteLine("Teilstrecke: {0}. Auslegung: {1:F2} l/s.",
                                teilstrecke.GetNameUndId(),
                                teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().Volumenstrom.Value.InLtrProSek);
            }
        }
      
        /// <summary>
        /// Unlike the volume-flow pass, each flow path is printed on a single line prefixed with
        /// its name and id.
        /// </summary>
        private void LoggeVerfügbareNennweiten(IEnumerable<IDruckentwässerungsFließweg> fließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
        {
            LoggerWriteLine("Verfügbare Nennweiten pro Fließweg und Teilstrecke:");
            Indent();
            foreach (var fließWeg in fließwege)
            {
                LoggeVerfügbareNennweiten(fließWeg.Teilstrecken, verfügbareTeilstreckenRohre, fließWeg.GetNameUndId() + ": ");
            }
            Unindent();
        }

        private void LoggeVerfügbareNennweiten(IEnumerable<Teilstrecke>[] teilstreckenFolgen, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
        {
            LoggerWriteLine("Verfügbare Nennweiten pro Teilstreckenfolge:");
            Indent();
            foreach (var fließwegTeilstrecken in teilstreckenFolgen)
            {
                LoggeVerfügbareNennweiten(fließwegTeilstrecken, verfügbareTeilstreckenRohre, "Teilstreckenfolge: ");
            }
            Unindent();
        }

        /// <summary>
        /// Builds one line: the prefix, then for each segment its label, a colon and its available
        /// nominal widths, each followed by a comma. A segment missing from the dictionary is still
        /// printed, with an empty list.
        /// </summary>
        private void LoggeVerfügbareNennweiten(IEnumerable<Teilstrecke> teilstrecken, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, string zeilenAnfang)
        {
            var carriageReturnSb = new StringBuilder();
            carriageReturnSb.Append(zeilenAnfang);

            foreach (var teilstrecke in teilstrecken)
            {
                StringBuilder sb = new StringBuilder();
                if (verfügbareTeilstreckenRohre.TryGetValue(teilstrecke, out var verfügbareRohre))
                {
                    foreach (var verfügbaresRohr in verfügbareRohre)
                    {
                        sb.Append(verfügbaresRohr.Nennweite + ",");
                    }
                }
                // The trailing comma after the last width and the space between segments are kept
                // as they are.
                carriageReturnSb.Append($"{teilstrecke.GetNameUndId()}:{sb} ");
            }
            // CarrigeReturns in Debuggingconsolen nicht mit ToString ausgeben
            LoggerWriteLine(carriageReturnSb.ToString());
        }
        
        /// <summary>
        /// Prints each path's available pressure in total and per metre of path length; for
        /// example, 120 hPa over 40 m gives "120.0 hPa == 3.0 hPa/m".
        /// </summary>
        private void LoggeVerfügbareRohrreibungsDruckdifferenz(IEnumerable<IDruckentwässerungsFließweg> fließwege)
        {
            LoggerWriteLine("Verfügbare Rohrreibungsdruckdifferenz pro Fließweg:");
            Indent();
            foreach (var fließWeg in fließwege)
            {
                var carriageReturnSb = new StringBuilder();

                carriageReturnSb.Append(fließWeg.GetNameUndId() + ": ");
                carriageReturnSb.Append($"{fließWeg.VerfügbarerDruck.Value.InHPa:F1} hPa " +
                                        $"== {fließWeg.VerfügbarerDruck.Value.InHPa / fließWeg.Länge.InMeter:F1} hPa/m");

                // CarrigeReturns in Debuggingconsolen nicht mit ToString ausgeben
                LoggerWriteLine(carriageReturnSb.ToString());
            }
            Unindent();
        }
        
        /// <summary>
        /// Prints the full solution over all flow paths, then the number of valid partial
        /// solutions, the total number of backtracks and the count for each constraint.
        /// </summary>
        internal override void LoggeErgebnis(DimensionierungsFließweg[] dimensionierungsFließwegCollection)
        {
            // This step makes the method end one level shallower than on entry; the two Indent
            // calls below are matched by only two of the three following Unindent calls.
            Unindent();
            LoggerWriteLine("****** Fazit Dimensionierung:");

            Indent();
            Indent();

            LoggeGesamtLösung(dimensionierungsFließwegCollection);

            Unindent();

            LoggerWriteLine("Gültige Teillösungen: {0}", TeilLösungsZähler);

            LoggerWriteLine("Insgesamt verworfen: {0}", GetTotalBackTrackCount());

            LoggerWriteLine("Verworfen nach Constraint-Typ:");
            Indent();
            // Constraints appear in dictionary enumeration order, which is not sorted.
            foreach (var constraintId in _backtrackingZähler.Keys)
            {
                LoggerWriteLine("{0}: {1}", constraintId, GetBackTrackCount(constraintId));
            }
            Unindent();

            Unindent();

            LoggerWriteLine("****** Ende Dimensionierung");
        }

        /// <summary>
        /// Passing a null node together with true makes the worker print every flow path
        /// completely, with no "Teillösung n:" label line.
        /// </summary>
        private void LoggeGesamtLösung(DimensionierungsFließweg[] dimensionierungsFließwege)
        {
            Indent();

            LoggeTeilLösung(dimensionierungsFließwege, null, true);

            Unindent();
        }

        /// <summary>
        /// The counter goes up before printing, so the first partial solution is labelled 1. The
        /// Unindent and Indent pair prints one level shallower than the search's current level and
        /// then restores it.
        /// </summary>
        internal override void LoggeTeilLösung(DimensionierungsFließweg[] dimensionierungsFließwege, ITeilLösungsKnoten teilLösungsKnoten)
        {
            TeilLösungsZähler++;
            Unindent();

            LoggeTeilLösung(dimensionierungsFließwege, teilLösungsKnoten, false);

            Indent();
        }

        /// <summary>
        /// With ausgabeAllerFließwege false, the method prints the label, then walks the flow paths
        /// until the node's current one. It prints only that path, up to and including the current
        /// segment, and stops there, so later paths are not visited. With true and no node, every
        /// path and every segment is printed.
        /// </summary>
        private void LoggeTeilLösung(DimensionierungsFließweg[] dimensionierungsFließwege, ITeilLösungsKnoten teilLösungsKnoten, bool ausgabeAllerFließwege)
        {
            var lösungsBezeichnung = $"Teillösung {TeilLösungsZähler}: ";

            if (!ausgabeAllerFließwege)
            {
                LoggerWriteLine(lösungsBezeichnung);
            }

            // A root node has no partial solution yet, so only the label line is written.
            if (teilLösungsKnoten == null || !teilLösungsKnoten.IstRoot)
            {
                foreach (var dimensionierungsFließweg in dimensionierungsFließwege)
                {
                    // With a null node the comparison is false for every path, so paths are
                    // printed only in all-paths mode.
                    var istAktuellerFließweg = teilLösungsKnoten?.AktuellerDimensionierungsFließweg == dimensionierungsFließweg;

                    if (istAktuellerFließweg || ausgabeAllerFließwege)
                    {
                        var sbDruckverluste = new StringBuilder();

                        var teilstrekenZähler = 0;
                        DimensionierungsTeilstrecke letzteTeilstrecke = null;
                        foreach (var dimensionierungsTeilstrecke in dimensionierungsFließweg.Teilstrecken)
                        {
                            letzteTeilstrecke = dimensionierungsTeilstrecke;

                            var teilstrecke = dimensionierungsTeilstrecke.Teilstrecke;
                            teilstrekenZähler++;

                            // Zeige den Druckverlust aller RohrInstallationen, die den Fließweg bis hier
                            // hin durchlaufen, als Aufsummierung an.
                            var teilstreckenDruckverlust = teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().RohrDimensionierungsDruckverluste;

                            sbDruckverluste.Append(BerechneTeilstreckenDetails(teilstrecke, teilstrekenZähler, teilstreckenDruckverlust, dimensionierungsFließweg.Fließweg.Medium));

                            // Cutting the list at the current segment makes "TSn/m" show how far
                            // the search got, for example TS3/7 after the third of seven segments.
                            if (istAktuellerFließweg && teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke == dimensionierungsTeilstrecke)
                                break;
                        }

                        // hier interessiert die nachträgliche Ausgabe der neu berechneten GetDruckentwässerungsDesBetriebsFall
                        var druckverlust = dimensionierungsFließweg.SummiereRohrDimensionierungsDruckverlusteInklusiveTeilstrecke(letzteTeilstrecke);
                        // Only the current flow path gets the current segment's id inserted after
                        // the segment fraction.
                        var debugAktuelleTeilStrecke =
                            istAktuellerFließweg ? " " + teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.TeilstreckenId + ", "
                                                 : "";

                        var verfügbarerDruck = dimensionierungsFließweg.Fließweg.VerfügbarerDruck.Value;

                        // The line has the form "path, TSn/m, [id, ]Verlust=…, Verfügbar=…,
                        // DNs(DV): " followed by the per-segment details.
                        var lösungsSchritte =
                            $"{dimensionierungsFließweg.Fließweg.GetNameUndId()}, " +
                            $"TS{teilstrekenZähler}/{dimensionierungsFließweg.Teilstrecken.Length}, " +
                            $"{debugAktuelleTeilStrecke}" +
                            $"Verlust={druckverlust.InHPa:F1} hPa, " +
                            $"Verfügbar={verfügbarerDruck.InHPa:F1} hPa, " +
                            $"DNs(DV): {sbDruckverluste}";

                        // The target flow pressure is computed for every printed path but is
                        // appended only in all-paths mode.
                        var zielFließdruck = dimensionierungsFließweg.Fließweg.BerechneSollFließdruck();
                        var fließdruck = $". Fließdruck={zielFließdruck.InHPa:F1} hPa";

                        // In partial mode the label is repeated in front of the details, although
                        // it was already written on its own line above.
                        if (ausgabeAllerFließwege)
                            LoggerWriteLine(lösungsSchritte + fließdruck);
                        else
                        {
                            LoggerWriteLine(lösungsBezeichnung + lösungsSchritte);
                        }
                    }

                    if (istAktuellerFließweg)
                        break;
                }
            }
        }

        /// <summary>
        /// Returns "n:DN(friction/rest/branch zeta/reducer zeta);", where rest is the segment's
        /// total dimensioning loss minus the pipe-friction loss. For example, a total of 5.0 hPa
        /// with 3.2 hPa friction gives "(3.2/1.8/…)".
        /// </summary>
        private string BerechneTeilstreckenDetails(Teilstrecke teilstrecke, int teilstreckenCounter, DruckVerlust teilstreckenDruckverlust, Medium? fließwegMedium)
        {
            // Berechne die aufsummierten Zeta-Werte als Nachricht nach, damit diese
            // auch in OOMAPE-Seiten verwendet bzw. angezeigt werden können.

            var betriebsFallDaten = teilstrecke.AuslegungsFall;

            // Only fittings of type Reduzierstück count toward this zeta sum, each evaluated for
            // the segment's flow direction.
            var zetaValSumme = teilstrecke.Einbauteile
                                          .OfType<Reduzierstück>()
                                          .Sum(r => r.GetZetaWert(betriebsFallDaten.Fließrichtung));

            var druckverlustRohrreibung = betriebsFallDaten.GetDruckentwässerungsSollDaten().DruckVerlustAusRohrreibung;
            var druckVerlustD12V1 = teilstreckenDruckverlust - druckverlustRohrreibung;

            // Die Beschreibung ist auf max. 4 Stellen begrenzt. Deshalb kann es etwas abweichen.
            return $"{teilstreckenCounter}:{teilstrecke.Rohr.Nennweite}" +
                   $"({druckverlustRohrreibung.InHPa:F1}" +
                   $"/{druckVerlustD12V1.InHPa:F1}" +
                   // eigentlich nur RDT und RUT benötigen die Zeta-Werte
                   $"/{betriebsFallDaten.GetDruckentwässerungsSollDaten().ZetaWerteAusVerzweigungsSegmenten.Value:F1}" +
                   $"/{zetaValSumme.Value:F1});";
        }

        /// <summary>
        /// Gibt Details, von den bisher summiert berechneten Druckverlusten wieder.
        /// Die Summe ist demzufolge nur positiv, wenn die zu berechnende Lösung endgültig ist.
        /// </summary>
        public override void LoggeFließwegDruckverluste(IEnumerable<IDruckentwässerungsFließweg> fließwege)
        {
            // Unlike the partial-solution output, every segment of each path is printed, so the
            // fraction is always TSm/m. The loss shown is the running sum of the segment losses.
            foreach (var fließWeg in fließwege)
            {
                var sbDruckverluste = new StringBuilder();

                var tsCounter = 0;
                // The sum starts from zero, so a path without segments prints a loss of 0.0 hPa.
                DruckVerlust summeDruckVerluste = DruckVerlust.Zero;
                foreach (var talrovelBaseTs in fließWeg.Teilstrecken)
                {
                    var teilstrecke = talrovelBaseTs;

                    var fixedBetriebsFallDaten = teilstrecke.AuslegungsFall;

                    tsCounter++;
                    // Zeige den Druckverlust aller RohrInstallationen, die den Fließweg bis hier
                    // hin durchlaufen, als Aufsummierung an.
                    var teilstreckenDruckverlust = fixedBetriebsFallDaten.GetDruckentwässerungsSollDaten().RohrDimensionierungsDruckverluste;

                    sbDruckverluste.Append($"{BerechneTeilstreckenDetails(teilstrecke, tsCounter, teilstreckenDruckverlust, fließWeg.Medium)}");

                    // aufsummierte Details
                    summeDruckVerluste += teilstreckenDruckverlust;
                }

                var verfügbarerDruck = fließWeg.VerfügbarerDruck.Value;

                // Teilstrecken is enumerated a second time by Count() for the denominator.
                var lösungsSchritte =
                    $"{fließWeg.GetNameUndId()}, " +
                    $"TS{tsCounter}" +
                    $"/{fließWeg.Teilstrecken.Count()}, " +
                    $"Verlust={summeDruckVerluste.InHPa:F1} hPa, " +
                    $"Verfügbar={verfügbarerDruck.InHPa:F1} hPa, " +
                    $"DNs(DV): {sbDruckverluste}";

                var zielFließdruck = fließWeg.BerechneSollFließdruck();
                var fließdruck = $". Fließdruck={zielFließdruck.InHPa:F1} hPa";

                LoggerWriteLine(lösungsSchritte + fließdruck);
            }
        }

        /// <summary>
        /// The option header is printed only before the solution with running number 1. The
        /// underpressure option is negated before printing, so a value of -20 hPa is shown as "20".
        /// </summary>
        public override void LoggeLösung(VollständigeLösung lösung, bool detailedOutput = false)
        {
            if (lösung.LaufendeNummer == 1)
            {
                LoggerWriteLine("Eingestellte Optionen:");
                LoggerWriteLine($"Minimale Abweichung: {-lösung.DimensionierungsParameter.MaxDruckUnterschreitungsOption.InHPa:F0} hPa");
                LoggerWriteLine($"Maximale Abweichung: {lösung.DimensionierungsParameter.MaxDruckÜberschreitungsOption.InHPa:F0} hPa");
                LoggerWriteLine("");
            }

            // GetDescription returns the summary and passes further text out through log; that
            // text goes on the next line, indented with spaces.
            LoggerWriteLine("Lösung " + lösung.GetDescription(out string log));
            LoggerWriteLine("       " + log);
            LoggerWriteLine($"Ermittelt mit minimaler Abweichung von max. {-lösung.DimensionierungsParameter.MaxDruckUnterschreitungAktuell.InHPa:F0} hPa");

            
            // Detailed mode prints every path with per-segment losses and the pipes still
            // available; otherwise each path gets one compact line with its nominal-width
            // distribution.
            if (detailedOutput)
            {
                LoggeTeilLösung(lösung.DimensionierungsFließwege, null, true);
                LoggerWriteLine($"Noch verfügbare Rohre:");
                LoggeVerfügbareRohre(lösung);
            }
            else
                LoggeNennweitenVerteilung(lösung);
         
            LoggerWriteLine("");
        }

        private void LoggeVerfügbareRohre(VollständigeLösung lösung)
        {
            foreach (var dimensionierungsFließweg in lösung.DimensionierungsFließwege)
            {
                var str = LoggeVerfügbareRohre(dimensionierungsFließweg);
                LoggerWriteLine(str);
            }
        }

        /// <summary>
        /// Builds "path, segment: DNx(a,b,c)" for each segment, using the ToString of the path and
        /// segment objects; the list in parentheses holds the remaining available widths.
        /// </summary>
        private string LoggeVerfügbareRohre(DimensionierungsFließweg fließweg)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append($"{fließweg.Fließweg}");
          
            foreach (var dimensionierungsTeilstrecke in fließweg.Teilstrecken)
            {
                var str = string.Join(",", dimensionierungsTeilstrecke.VerfügbareRohre.Select(r => r.Nennweite));
                sb.Append($", {dimensionierungsTeilstrecke}: DN{dimensionierungsTeilstrecke.Rohr.Nennweite}({str})");
            }

            return sb.ToString();
        }

        private void LoggeNennweitenVerteilung(VollständigeLösung lösung)
        {
            foreach (var dimensionierungsFließweg in lösung.DimensionierungsFließwege)
            {
                var str = LoggeNennweitenVerteilung(dimensionierungsFließweg);
                LoggerWriteLine(str);
            }
        }

        /// <summary>
        /// Builds "path: Restdruck=… hPa, n:DNx, …" using the segment numbers from Merkmale.
        /// </summary>
        private string LoggeNennweitenVerteilung(DimensionierungsFließweg fließweg)
        {
            StringBuilder sb = new StringBuilder();

            var restDruck = fließweg.Fließweg.BerechneSollFließdruck();
            // The custom format "###.0" drops a leading zero and pads to width 5, so 12.34 becomes
            // " 12.3" and 0.5 becomes "   .5".
            var restDruckString = $"{restDruck.InHPa,5:###.0}";

            sb.Append($"{fließweg.Fließweg}: Restdruck={restDruckString} hPa");

            foreach (var dimensionierungsTeilstrecke in fließweg.Teilstrecken)
            {
                var tsString = dimensionierungsTeilstrecke.Teilstrecke.Merkmale.TeilstreckenNummer;
                sb.Append($", {tsString}:DN{dimensionierungsTeilstrecke.Rohr.Nennweite}");
            }

            return sb.ToString();
        }

        /// <summary>
        /// BackTrack-Logging mit optinalen Fließweg- und Teilstrecken-Parameter.
        /// </summary>
        /// <param name="teilLösungsKnoten"></param>
        /// <param name="constraintId"></param>
        /// <param name="format"></param>
        /// <param name="arguments"></param>
        internal override void LoggeBackTrackGrund(ITeilLösungsKnoten teilLösungsKnoten, string constraintId, string format, params object[] arguments)
        {
            // die jeweiligen Ursachen-Zähler erhöhen
            IncrementBackTrackCount(constraintId);

            // The counter is raised before writing. The constraint id becomes part of the format
            // string itself, so any braces in it would be read as placeholders.
            WriteLine(teilLösungsKnoten, $"BackTrack wegen {constraintId} {format}", arguments);
        }

        /// <summary>
        /// Prefixes the message with "path(id);position(TSnumber);DNx: ", where position is the
        /// zero-based index plus one. For example, index 2 on segment number 7 with DN 50 gives
        /// "…;3(TS7);DN50: ". The DN part is left out while the segment has no pipe.
        /// </summary>
        internal override void WriteLine(ITeilLösungsKnoten teilLösungsKnoten, string format, params object[] arguments)
        {
            var nennweite = teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.Rohr != null ? $";DN{teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.Rohr.Nennweite}" : String.Empty;

            var tsPrefix = teilLösungsKnoten.AktuellerDimensionierungsFließweg.Fließweg.GetNameUndId() + ";" +
                           $"{teilLösungsKnoten.IndexDerTeilstreckeImFließweg + 1}" +
                           $"(TS{teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.Merkmale.TeilstreckenNummer})" +
                           $"{nennweite}" + ": ";

            WriteLine(tsPrefix + format, arguments);
        }

        /// <summary>
        /// Prefix "TSn;DNx: " built from the segment number and the nominal width of the pipe
        /// already assigned to the segment.
        /// </summary>
        internal override void WriteLine(DimensionierungsTeilstrecke teilstrecke, string format, params object[] arguments)
        {
            var tsPrefix = $"TS{teilstrecke.Teilstrecke.Merkmale.TeilstreckenNummer};" +
                           $"DN{teilstrecke.Teilstrecke.Rohr.Nennweite}: ";

            WriteLine(tsPrefix + format, arguments);
        }

        /// <summary>
        /// Disposing this object disposes the wrapped logger as well; the null-conditional call
        /// skips a logger that is absent.
        /// </summary>
        public override void Dispose()
        {
            _logger?.Dispose();
        }

        /// <summary>
        /// Every WriteLine overload ends here, so all of them are counted in LineCounter.
        /// </summary>
        public override void WriteLine(string format, params object[] arguments)
        {
            LoggerWriteLine(format, arguments);
        }

        /// <summary>
        /// Gibt die reservierten und momentan noch verfügbaren Druckverluste pro Fließweg aus.
        /// </summary>
        /// <param name="proFließwegReservierteDruckverluste"></param>
        /// <param name="druckverlusteVonNachträglichAusgelegtenBauteilen"></param>
        public override void LoggeReservierteDrücke(IDictionary<IDruckentwässerungsFließweg, DruckVerlust> proFließwegReservierteDruckverluste, IDictionary<IDruckentwässerungsFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen)
        {
            WriteLine("Reservierte Drücke pro Fließweg:");
            // Each path gets one line with its reserved loss, then the current loss if one is
            // known, then its target flow pressure.
            foreach (var kvps in proFließwegReservierteDruckverluste)
            {
                var fließweg = kvps.Key;
                var fließdruck = fließweg.BerechneSollFließdruck();
                var fließdruckText = $"Fließdruck: {fließdruck.InHPa:F1} hPa. ";

                var aktuellString = string.Empty;
                // The second dictionary may be null or lack the path; in both cases the "Aktuell"
                // part is left out.
                if (druckverlusteVonNachträglichAusgelegtenBauteilen != null)
                {
                    if (druckverlusteVonNachträglichAusgelegtenBauteilen.TryGetValue(fließweg, out DruckVerlust druckVerlust))
                    {
                        aktuellString = $"Aktuell: {druckVerlust.InHPa:F1} hPa. ";
                    }
                }

                WriteLine("{0}: Reserviert: {1:F1} hPa. {2}{3}", fließweg.GetNameUndId(), kvps.Value.InHPa, aktuellString, fließdruckText);
            }
        }

        #endregion
    }
}

/*
 * Decides, during a search over partial sizing solutions, at which earlier node to stop when a
 * section of a flow path cannot be sized. Each predicate built here is applied to partial-solution
 * nodes, and the root node is handled separately. A predicate snapshots the path's sections and
 * their current pipes when it is created. It then compares the loss of those pipes over a stretch
 * of sections with the smallest loss reachable when pipe sizes never grow downstream. Losses come
 * from fitting a pipe to a section for a moment and restoring it afterwards. Results are written
 * back to the flow path: either a range of sections that get maximal pipes, or a mark that the
 * path cannot be sized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;
using DruckVerlust = Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    internal class BacktrackMethoden
    {
        /// <summary>
        /// Used only when the first section of a path is reached and the missing pressure cannot be
        /// recovered; see the index-zero branch below.
        /// </summary>
        private readonly IDimensionierbareFließwegeErmittlungsRegel _dimensionierbareFließwegeErmittlungsRegel;

        public BacktrackMethoden(IDimensionierbareFließwegeErmittlungsRegel dimensionierbareFließwegeErmittlungsRegel)
        {
            _dimensionierbareFließwegeErmittlungsRegel = dimensionierbareFließwegeErmittlungsRegel;
        }


        public Predicate<ITeilLösungsKnoten> GetPredicateFürBacktrackBisFehlenderDruckErzeugtWerdenKann(IDimensionierungsFließweg fließweg, int indexVonStartTeilstrecke, DruckVerlust fehlenderDruck, bool nurDruckverlusteAusRohrreibungBerücksichtigen, BackTrackLoggingBase logger, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // The section list and the pipe of each section are snapshotted now. Later pipe
            // changes on the path do not alter which pipes count as chosen, and every call of the
            // returned predicate shares this snapshot.
            var startFließwegTeilstrecken = new List<Teilstrecke>(fließweg.FluidFließweg.Teilstrecken);
            var zuletztGewählteRohre = startFließwegTeilstrecken.ToDictionary(teilstrecke => teilstrecke, teilstrecke => teilstrecke.Rohr);
            return (teilLösung) => BackTrackBisFehlenderDruckErzeugtWerdenKann(fließweg, indexVonStartTeilstrecke, teilLösung, fehlenderDruck, startFließwegTeilstrecken, zuletztGewählteRohre, nurDruckverlusteAusRohrreibungBerücksichtigen, logger, imTrinkwasserDimensionierungsOptionen);
        }

        /// <summary>
        /// Returns true for the node to stop at. A stop needs the saving (chosen loss minus minimal
        /// loss over sections index..startIndex) to cover fehlenderDruck. Example: chosen 180 hPa,
        /// minimal 120 hPa, missing 50 hPa gives a saving of 60, which is at least 50, so this node
        /// qualifies.
        /// </summary>
        private bool BackTrackBisFehlenderDruckErzeugtWerdenKann(IDimensionierungsFließweg fließweg, int startIndex, ITeilLösungsKnoten teilLösung, DruckVerlust fehlenderDruck, IList<Teilstrecke> startFließwegTeilstrecken, IDictionary<Teilstrecke, IRohr> zuletztGewählteRohre, bool nurDruckverlusteAusRohrreibungBerücksichtigen, BackTrackLoggingBase logger, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // Reset on every evaluation so a range from an earlier node never lingers; only the
            // many-flow-paths branch below sets them again.
            fließweg.StartTeilstreckenMitMaximalemRohr = -1;
            fließweg.EndeTeilstreckenMitMaximalemRohr = -1;

            if (teilLösung.IstRoot)
                return false;

            var aktuelleTeilstrecke = teilLösung.AktuelleDimensionierungsTeilstrecke;

            // Position is taken from the snapshot. Nodes whose section is not in it, or lies at or
            // after the starting section, return false, so only upstream sections qualify.
            var index = startFließwegTeilstrecken.IndexOf(aktuelleTeilstrecke.Teilstrecke);
            if (index < 0 || index >= startIndex)
                return false;

            // Both sums cover index..startIndex inclusive. The minimal sum (true) caps the first
            // section at the predecessor's current pipe.
            var druckVerlustFürGewählteTeilstreckenKombination = BerechneDruckVerlustFürTeilstreckenSequenz(fließweg, index, startIndex, zuletztGewählteRohre, nurDruckverlusteAusRohrreibungBerücksichtigen);
            var minimalerDruckVerlustFürGewählteTeilstreckenKombination = BerechneMinimalenDruckVerlustFürTeilstreckenSequenz(fließweg, index, startIndex, nurDruckverlusteAusRohrreibungBerücksichtigen, true);
            if (druckVerlustFürGewählteTeilstreckenKombination - minimalerDruckVerlustFürGewählteTeilstreckenKombination >= fehlenderDruck && aktuelleTeilstrecke.VerfügbareRohre.Any())
            {
                // The neighbours are null at the ends of the path. They feed the floor-section
                // test and the pipe cap below.
                var nachfolgendeTeilstrecke = index + 1 <= fließweg.Teilstrecken.Length - 1 ? fließweg.Teilstrecken[index + 1] : null;
                var vorgängerTeilstrecke = index > 0 ? fließweg.Teilstrecken[index - 1] : null;

                var backtrackAufGrößtesVerfügbareRohrAnStockwerksteigungVorgängerTeilstrecke = false;
                // Special case when the current or the following section counts as a floor
                // section.
                if (IstStockwerksTeilstrecke(aktuelleTeilstrecke) || IstStockwerksTeilstrecke(nachfolgendeTeilstrecke))
                {
                    // Applies only near the end of the snapshot: index above half the count and
                    // index at least count − 2. With 10 sections only index 8 or 9 pass. The
                    // minimal loss must also be under 100 hPa.
                    if (vorgängerTeilstrecke != null && index > startFließwegTeilstrecken.Count / 2 && index + 3 > startFließwegTeilstrecken.Count &&
                        minimalerDruckVerlustFürGewählteTeilstreckenKombination < DruckVerlust.FromHPa(100))
                    {
                        int maximaleNennweite;
                        // Nominal-size ceiling: 12 for a Trinkwasser-type section up to 2 m long,
                        // 15 if it is longer, 20 otherwise. This test uses TeilstreckenTyp, not
                        // the type from the drawing.
                        if (TrinkwasserTeilstreckenTypen.IstTrinkwasserTeilstrecke(aktuelleTeilstrecke?.Teilstrecke, false))
                        {
                            maximaleNennweite = aktuelleTeilstrecke.Teilstrecke.Länge <= Talrovel.Common.Domaintypes.Geometrie.Länge.FromMeter(2)
                                ? 12
                                : 15;
                        }
                        else if (TrinkwasserTeilstreckenTypen.IstTrinkwasserTeilstrecke(aktuelleTeilstrecke?.Teilstrecke, true))
                        {
                            maximaleNennweite = 20;
                        }
                        else
                        {
                            maximaleNennweite = 20;
                        }

                        // Takes the last available pipe in list order within the ceiling. If there
                        // is none, the section cannot be held to the ceiling, and the flag sends
                        // the search to the predecessor.
                        var stockwerksteigungMaxRohr = aktuelleTeilstrecke.VerfügbareRohre.LastOrDefault(r => r.Nennweite <= maximaleNennweite);
                        backtrackAufGrößtesVerfügbareRohrAnStockwerksteigungVorgängerTeilstrecke = stockwerksteigungMaxRohr == null;
                        if (!backtrackAufGrößtesVerfügbareRohrAnStockwerksteigungVorgängerTeilstrecke)
                        {
                            var rohr = vorgängerTeilstrecke.Rohr;
                            // The ceiling pipe is capped at the predecessor's pipe so sizes do not
                            // grow downstream. The minimal loss is then recomputed with that pipe
                            // as the first reference.
                            if (stockwerksteigungMaxRohr.Nennweite > rohr.Nennweite)
                                stockwerksteigungMaxRohr = rohr;
                            minimalerDruckVerlustFürGewählteTeilstreckenKombination = BerechneMinimalenDruckVerlustFürRohreKleinerGleichReferenzRohr(fließweg, index, startIndex, nurDruckverlusteAusRohrreibungBerücksichtigen, stockwerksteigungMaxRohr);
                            if (druckVerlustFürGewählteTeilstreckenKombination - minimalerDruckVerlustFürGewählteTeilstreckenKombination >= fehlenderDruck)
                            {
                                // Excess is the saving beyond the missing pressure, logged in hPa;
                                // with the numbers above, 60 − 50 = 10 hPa.
                                var überschüssig = druckVerlustFürGewählteTeilstreckenKombination - minimalerDruckVerlustFürGewählteTeilstreckenKombination - fehlenderDruck;
                                logger.WriteLine(teilLösung,
                                    $"Backtrack Fließweg {fließweg}: Teilstrecke {GetTeilstreckenBeschreibung(aktuelleTeilstrecke)} (); " +
                                    $"weiter mit Rohren <= DN{maximaleNennweite}, überschüssig={überschüssig.InHPa:F2} hPa");
                                return true;
                            }

                            // Even the capped sizes leave too little saving, so this node is
                            // skipped in favour of the predecessor.
                            backtrackAufGrößtesVerfügbareRohrAnStockwerksteigungVorgängerTeilstrecke = true;
                        }
                    }
                }

                // The flag is only set when a predecessor exists, so index > 0. After logging,
                // control reaches the final return false, and the predicate moves on to an earlier
                // node.
                if (backtrackAufGrößtesVerfügbareRohrAnStockwerksteigungVorgängerTeilstrecke)
                {
                    logger.WriteLine(teilLösung,
                        $"Backtrack Fließweg {fließweg}: ignoriere Teilstrecke {GetTeilstreckenBeschreibung(aktuelleTeilstrecke)} (); " +
                        "weiter mit vorhergehender Teilstrecke " + GetTeilstreckenBeschreibung(vorgängerTeilstrecke));
                }
                else
                {
                    // Sections carried by more than 15 flow paths (AnzahlFließwege) also get a
                    // range of sections marked for maximal pipes.
                    const int limitDerVerfügbaarenRohrauswahl = 15;
                    if (aktuelleTeilstrecke.AnzahlFließwege > limitDerVerfügbaarenRohrauswahl)
                    {
                        var indexMinimum = startFließwegTeilstrecken.Count;
                        // indexMinimum is the snapshot length. indexMaximum counts the leading
                        // sections of the path's current list that are still in the snapshot, and
                        // it bounds the range.
                        var indexMaximum = fließweg.FluidFließweg.Teilstrecken.TakeWhile(startFließwegTeilstrecken.Contains).Count();
                        // The range starts at the current section when the next one is a floor
                        // section and this is not the first; otherwise it starts at the following
                        // section.
                        var aktuelleAuswahlTeilstrecke = IstStockwerksTeilstrecke(nachfolgendeTeilstrecke) && index > 0
                            ? index
                            : index + 1;
                        if (aktuelleAuswahlTeilstrecke < indexMaximum)
                        {
                            // The range end is the smaller of the halfway point to startIndex and
                            // a bound that scales with snapshot length. Example: count 20,
                            // startIndex 15, index 5 gives 5+5=10 versus 5+(int)(4/50·20)=6, so
                            // the end is 6; it is then clamped to indexMaximum − 1.
                            var letzteBackTrackFähigeTeilstrecke = Math.Min(index + (int)((startIndex - index) / 2d), index + (int)((indexMinimum - 1 - startIndex) / 50d * indexMinimum));
                            if (letzteBackTrackFähigeTeilstrecke >= indexMaximum)
                            {
                                letzteBackTrackFähigeTeilstrecke = indexMaximum - 1;
                            }

                            if (letzteBackTrackFähigeTeilstrecke > aktuelleAuswahlTeilstrecke)
                            {
                                // The range is shortened to end just before the first section
                                // carried by 15 or fewer flow paths.
                                for (int i = aktuelleAuswahlTeilstrecke + 1; i <= letzteBackTrackFähigeTeilstrecke; i++)
                                {
                                    if (fließweg.Teilstrecken[i].AnzahlFließwege <= limitDerVerfügbaarenRohrauswahl)
                                    {
                                        letzteBackTrackFähigeTeilstrecke = i - 1;
                                        break;
                                    }
                                }
                            }

                            // An empty range is stored as −1 for both bounds, meaning no range.
                            if (letzteBackTrackFähigeTeilstrecke < aktuelleAuswahlTeilstrecke)
                            {
                                aktuelleAuswahlTeilstrecke = -1;
                                letzteBackTrackFähigeTeilstrecke = -1;
                            }

                            fließweg.StartTeilstreckenMitMaximalemRohr = aktuelleAuswahlTeilstrecke;
                            fließweg.EndeTeilstreckenMitMaximalemRohr = letzteBackTrackFähigeTeilstrecke;
                            if (aktuelleAuswahlTeilstrecke >= 0)
                            {
                                // Bounds are logged 1-based.
                                logger.WriteLine($"Fließweg {fließweg}: wähle maximale Rohre für alle Teilstrecken in " +
                                                 $"[{fließweg.StartTeilstreckenMitMaximalemRohr + 1}, {fließweg.EndeTeilstreckenMitMaximalemRohr + 1}]");
                            }
                        }
                    }

                    // Stop at this node whether or not a range was set.
                    return true;
                }
            }

            // Reached at the first section of the path without a stop above; every later index
            // keeps searching.
            if (index == 0)
            {
                // The path gets another chance only when full losses are counted and the first
                // section can be sized and has pipes.
                if (!nurDruckverlusteAusRohrreibungBerücksichtigen && !aktuelleTeilstrecke.IstNichtDimensionierbar && aktuelleTeilstrecke.VerfügbareRohre.Any())
                {
                    // Minimal loss over the whole path, with no cap on the first section (false).
                    var minimalerDruckverlust = BerechneMinimalenDruckVerlustFürTeilstreckenSequenz(fließweg, 0, fließweg.Teilstrecken.Length - 1, nurDruckverlusteAusRohrreibungBerücksichtigen, false);

                    // If the available friction pressure difference exceeds that minimum plus the
                    // reserved loss, the path can still be sized, so stop without marking it.
                    if (fließweg.FluidFließweg.VerfügbareRohrreibungsDruckdifferenz > Talrovel.Common.Domaintypes.Thermodynamik.Druck.Zero + minimalerDruckverlust + fließweg.ReservierterDruckVerlust)
                    {
                        return true;
                    }
                }

                // Otherwise the path is marked as not sizeable, and the search still stops here.
                _dimensionierbareFließwegeErmittlungsRegel.MarkiereFließwegAlsNichtDimensionierbar(fließweg, imTrinkwasserDimensionierungsOptionen);
                return true;
            }

            return false;
        }

        private static string GetTeilstreckenBeschreibung(DimensionierungsTeilstrecke ts)
        {
            // Log label: section number, id, medium and type.
            return $"{ts.Merkmale.TeilstreckenNummer},{ts.TeilstreckenId},{ts.Medium}-{ts.Merkmale.TeilstreckenTyp}";
        }

        private static bool IstStockwerksTeilstrecke(DimensionierungsTeilstrecke teilstrecke)
        {
            // Judged by the type from the drawing; a null section is never a floor section.
            return teilstrecke != null && (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Trinkwasser.StockwerksLeitung || teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Trinkwasser.StockwerksVerteilungsLeitung);
        }

        private static bool IstTeilstreckeVonTyp(DimensionierungsTeilstrecke teilstrecke, TeilstreckenTyp typ)
        {
            return teilstrecke != null && teilstrecke.Merkmale.TeilstreckenTyp == typ;
        }

        /// <summary>
        /// Adds each section's loss using its snapshot pipe and passes the predecessor's snapshot
        /// pipe so size-dependent parts fit. The first section in the range gets the section before
        /// it as predecessor, or none at the start of the path. A section missing from the
        /// dictionary throws KeyNotFoundException.
        /// </summary>
        private DruckVerlust BerechneDruckVerlustFürTeilstreckenSequenz(IDimensionierungsFließweg fließweg, int indexErsteTeilstrecke, int endIndex, IDictionary<Teilstrecke, IRohr> teilstreckenRohre,
            bool nurDruckverlusteAusRohrreibungBerücksichtigen)
        {
            var druckVerlust = DruckVerlust.Zero;
            Teilstrecke vorgängerTeilstrecke = indexErsteTeilstrecke > 0 ? fließweg.Teilstrecken[indexErsteTeilstrecke - 1].Teilstrecke : null;
            for (int i = indexErsteTeilstrecke; i <= endIndex; i++)
            {
                var teilstrecke = fließweg.Teilstrecken[i];
                var ausgewähltesRohr = teilstreckenRohre[teilstrecke.Teilstrecke];
                var vorgängerRohr = vorgängerTeilstrecke != null ? teilstreckenRohre[vorgängerTeilstrecke] : null;
                druckVerlust += GetDimensionierungsDruckverluste(fließweg.RohrOptions, teilstrecke, ausgewähltesRohr, vorgängerRohr, nurDruckverlusteAusRohrreibungBerücksichtigen);
                vorgängerTeilstrecke = teilstrecke.Teilstrecke;
            }

            return druckVerlust;
        }

        public static DruckVerlust BerechneMinimalenDruckVerlustFürTeilstreckenSequenz(IDimensionierungsFließweg fließweg, int indexErsteTeilstrecke, int indexLetzteTeilstrecke,
            bool nurDruckverlusteAusRohrreibungBerücksichtigen, bool berücksichtigeVorgängerRohr)
        {
            // The predecessor's current pipe becomes the reference only when requested and the
            // range does not start the path.
            var referenzRohr = berücksichtigeVorgängerRohr && indexErsteTeilstrecke > 0 ? fließweg.Teilstrecken[indexErsteTeilstrecke - 1].Rohr : null;
            return BerechneMinimalenDruckVerlustFürRohreKleinerGleichReferenzRohr(fließweg, indexErsteTeilstrecke, indexLetzteTeilstrecke, nurDruckverlusteAusRohrreibungBerücksichtigen, referenzRohr);
        }

        /// <summary>
        /// Greedy walk. Each section takes the largest pipe not larger than the reference, falling
        /// back to its current pipe. That pipe becomes the next reference, so sizes do not rise
        /// downstream, and since a larger pipe loses less, the sum is the lowest under this rule.
        /// </summary>
        private static DruckVerlust BerechneMinimalenDruckVerlustFürRohreKleinerGleichReferenzRohr(IDimensionierungsFließweg fließweg, int indexErsteTeilstrecke, int indexLetzteTeilstrecke,
            bool nurDruckverlusteAusRohrreibungBerücksichtigen, IRohr referenzRohr)
        {
            var druckVerlust = DruckVerlust.Zero;
            for (int i = indexErsteTeilstrecke; i <= indexLetzteTeilstrecke; i++)
            {
                var teilstrecke = fließweg.Teilstrecken[i];

                var ausgewähltesRohr = (GetGrößtesRohrDessenNennweitePasst(fließweg, i, referenzRohr)) ?? teilstrecke.Rohr;
                var dimensionierungsDruckverlust = GetDimensionierungsDruckverluste(fließweg.RohrOptions, teilstrecke, ausgewähltesRohr, referenzRohr, nurDruckverlusteAusRohrreibungBerücksichtigen);
                druckVerlust += dimensionierungsDruckverlust;

                referenzRohr = ausgewähltesRohr;
            }

            return druckVerlust;
        }

        /// <summary>
        /// Walks the available pipes from last to first and takes the first one not larger than the
        /// predecessor. With a null predecessor, or a section allowing only one pipe, that is the
        /// last in the list. Returns null if nothing fits.
        /// </summary>
        public static IRohr GetGrößtesRohrDessenNennweitePasst(IDimensionierungsFließweg fließweg, int teilstreckenIndex, IRohr vorgängerRohr)
        {
            var teilstrecke = fließweg.Teilstrecken[teilstreckenIndex];
            return teilstrecke.VerfügbareRohre.Reverse().ToArray().FirstOrDefault(rohr => !IstRohrGrößerAlsDasVorhergehendeRohr(rohr, vorgängerRohr) || teilstrecke.IstNurEinEinzigesRohrAuswählbar());
        }

        /// <summary>
        /// Determiniert ob das Rohr größer als das vergherhende Rohr ist.
        /// </summary>
        /// <param name="rohr">das Zielrohr.</param>
        /// <param name="vorgängerRohr">das vorhergehende Rohr; kann null sein.</param>
        public static bool IstRohrGrößerAlsDasVorhergehendeRohr(IRohr rohr, IRohr vorgängerRohr)
        {
            // A null predecessor has nothing to exceed, so the result is false.
            return vorgängerRohr != null && vorgängerRohr.IstRohrKleiner(rohr);
        }

        /// <summary>
        /// Fits the pipe to the section only when it differs by reference, then reads the
        /// friction-only or the full dimensioning loss. It then refits the original pipe, or resets
        /// the section if it had none, so the section's pipe is left as found. The loss must be
        /// read before restoring, because refitting changes it.
        /// </summary>
        private static DruckVerlust GetDimensionierungsDruckverluste(RohrOptions rohrOptions, DimensionierungsTeilstrecke dimensionierungsTeilstrecke, IRohr rohr, IRohr rohrVonVorgängerTeilstrecke,
            bool nurDruckverlusteAusRohrreibungBerücksichtigen)
        {
            var originalRohr = dimensionierungsTeilstrecke.Teilstrecke.Rohr;
            var ersetzeRohrMitAusgewählterDimension = originalRohr != rohr;
            if (ersetzeRohrMitAusgewählterDimension)
            {
                dimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, rohr, rohrVonVorgängerTeilstrecke);
            }

            DruckVerlust druckverlust;
            if (nurDruckverlusteAusRohrreibungBerücksichtigen)
            {
                druckverlust = dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().DruckVerlustAusRohrreibung;
            }
            else
            {
                druckverlust = dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().RohrDimensionierungsDruckverluste;
            }

            if (ersetzeRohrMitAusgewählterDimension)
            {
                if (originalRohr != null)
                {
                    dimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, originalRohr, rohrVonVorgängerTeilstrecke);
                }
                else
                {
                    dimensionierungsTeilstrecke.ResetRohrUndAuslegungsErgebnis();
                }
            }

            return druckverlust;
        }

        public Predicate<ITeilLösungsKnoten> GetPredicateFürBacktrackBisVorgängerTeilstreckeMitVerfügbarenRohr(ITeilLösungsKnoten startKnoten, IDimensionierungsFließweg ersterFließweg)
        {
            // This simpler predicate stops at the first node upstream of the start section that
            // still has an available pipe. At the first section nothing lies upstream, so
            // ZuGeringerDruckException is thrown at once, naming the path's first section.
            if (startKnoten.IndexDerTeilstreckeImFließweg > 0)
            {
                var startFließweg = startKnoten.AktuellerDimensionierungsFließweg.FluidFließweg;
                var fließwegTeilstrecken = new List<Teilstrecke>(startFließweg.Teilstrecken);
                return teilLösungsKnoten => IstKnotenVonVorgängerTeilstreckeMitWeiteremVerfügbarenRohr(teilLösungsKnoten, fließwegTeilstrecken, startFließweg, startKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke, startKnoten.IndexDerTeilstreckeImFließweg);
            }

            // Falls back to ersterFließweg when the start node has no path.
            var fließweg = startKnoten.AktuellerDimensionierungsFließweg ?? ersterFließweg;

            throw new ZuGeringerDruckException(fließweg.FluidFließweg, fließweg.FluidFließweg.Teilstrecken.First(),
                                               DitaTextFactory.FliesswegNichtDimensionierbar("Keine passende Rohr-Dimensionierung gefunden"), null);
        }

        private bool IstKnotenVonVorgängerTeilstreckeMitWeiteremVerfügbarenRohr(ITeilLösungsKnoten teilLösungsKnoten, IList<Teilstrecke> fließwegTeilstrecken, IFließweg fließwegVonStartTeilstrecke,
            Teilstrecke startTeilstrecke, int indexVonStartTeilstrecke)
        {
            // Reaching the root means no upstream section has pipes left. The exception names the
            // start section's 1-based position and id.
            if (teilLösungsKnoten.IstRoot)
                throw new FließwegNichtDimensionierbarException(fließwegVonStartTeilstrecke, startTeilstrecke,
                    DitaTextFactory.TeilstreckeVonFliesswegLaesstSichNichtDimensionieren($"{indexVonStartTeilstrecke + 1} ({startTeilstrecke.TeilstreckenId})"), null);

            var index = fließwegTeilstrecken.IndexOf(teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke);
            // Sections outside the snapshot, or not upstream of the start section, are skipped.
            if (index < 0 || index >= indexVonStartTeilstrecke)
                return false;

            // A section with no available pipes cannot be resized, so the search keeps going back.
            if (!teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.Any())
                return false;

            return true;
        }
    }
}

/*
 * Represents one step of a depth-first search for pipe sizes across all flow paths of a single
 * dimensioning collection. A node holds only a flow-path index and a section index. The chosen
 * pipes live in the shared section objects, so nodes are cheap to create and never have to be
 * reset themselves. FindeErsteLösungFürNächsteOffeneTeilstrecke moves forward one section at a
 * time, skipping sections that are already sized, and then calls WähleNächstesVerfügbaresRohr.
 * That method either sets a pipe and returns true, or returns false together with a predicate that
 * tells the backtracker how far back to go. Pipe choice works from a pressure budget: the path's
 * available friction pressure, minus the losses already used and the reserved loss, is shared out
 * by length and scaled by a configurable factor. The collection's
 * VerkleinerteHauptverteilungsLeitung, the problem counter and the logger are state shared by all
 * nodes.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;
using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    /// <summary>
    /// Eine Teil-Lösung setzt sich zusammen aus der Lösung für alle Teilstrecken im Fließweg bis zur über <see cref="IndexDerTeilstreckeImFließweg"/> angegebenen Teilstrecke.
    /// Also bei Index 2 (Entspricht der zweiten Teilstrecke) sind die Lösungen für die erste und zweite Teilstrecken eines Fließwegs gültig.
    /// Um keine Objekte vererben zu müssen, wird der Index des Fließwegs und der Teilstrecke innerhalb des Fließwegs verwendet.
    /// Ein weiterer Vorteil ist, dass kein Reset des Teillösung bzw. der Teillösungsknoten notwendig ist.
    /// </summary>
    internal class TeilLösungsKnoten : ITeilLösungsKnoten
    {
        /// <summary>
        /// Referenz für den BackTrackerMechanism
        /// </summary>
        private readonly BacktrackMethoden _backtrackMethoden;

        /// <summary>
        /// Enthält die Rohr-Optionen
        /// </summary>
        private readonly RohrOptions _rohrOptions;
        
        /// <summary>
        /// Der Index des aktuell neu gesetzten Fließwegs.
        /// </summary>
        private readonly int _indexFließweg;

        /// <summary>
        /// Zählt die Probleme bei der Dimensionierung
        /// </summary>
        public DimensionierungsProblemeZähler ProblemeZähler { get; }

        /// <summary>
        /// Informationen über die Dimensionierung die kompletten Fließwege dieser Wohnung
        /// </summary>
        public DimensionierungsFließwegCollection DimensionierungsFließwegCollection { get; }


        /// <summary>
        /// Der Index der aktuell neu gesetzten Teilstrecke.
        /// </summary>
        public int IndexDerTeilstreckeImFließweg { get; }
        
        /// <summary>
        /// Die Optionen der Trinkwasser-Dimensionierung
        /// </summary>
        private TrinkwasserDimensionierungsOptionen Optionen => DimensionierungsFließwegCollection.Optionen;

        /// <summary>
        /// Gibt an, ob es sich um die Root handelt
        /// </summary>
        public bool IstRoot => _indexFließweg < 0;
        
        /// <summary>
        /// Der aktuelle Fließweg der neu gesetzt wurde.
        /// </summary>
        public IDimensionierungsFließweg AktuellerDimensionierungsFließweg => IstRoot ? null : DimensionierungsFließwegCollection.DimensionierungsFließwege[_indexFließweg];

        /// <summary>
        /// Die Teilstrecke auf die in der Teillösung Bezug genommen wird.
        /// </summary>
        public DimensionierungsTeilstrecke AktuelleDimensionierungsTeilstrecke => IstRoot ? null : AktuellerDimensionierungsFließweg.Teilstrecken[IndexDerTeilstreckeImFließweg];

        /// <summary>
        /// Prüft, ob es die letzte Teilstrecke des aktuellen Fließwegs handelt.
        /// </summary>
        public bool IstLetzteTeilstreckeVonFließweg => !IstRoot && IndexDerTeilstreckeImFließweg == AktuellerDimensionierungsFließweg.Teilstrecken.Length - 1;

        /// <summary>
        /// Gibt - falls die aktuelle Teilstrecke nicht die erste des Fließwegs ist - die vorgehende Teilstrecke zurück.
        /// </summary>
        public DimensionierungsTeilstrecke VorhergehendeDimensionierungsTeilstrecke
        {
            // Returns null for the root node (index -1) and for the first section of a path (index
            // 0), because neither has a predecessor on the same path.
            get
            {
                if (IndexDerTeilstreckeImFließweg <= 0)
                    return null;
                if (AktuellerDimensionierungsFließweg == null)
                    return null;

                // Both checks above passed, so index - 1 is a valid position in the current path's
                // section array.
                return AktuellerDimensionierungsFließweg.Teilstrecken[IndexDerTeilstreckeImFließweg - 1];
            }
        }

        /// <summary>
        /// Gets the logger.
        /// </summary>
        public BackTrackLoggingBase Logger => DimensionierungsFließwegCollection.BackTrackLogging;

        /// <summary>
        /// Erzeugt einen Eintrag im BackTrackGrund-Log
        /// </summary>
        public void LoggeBackTrackGrund(string constraintId, string format, params object[] arguments)
        {
            // Passes this node as context to the collection's shared logger, together with the
            // constraint id and the format arguments.
            Logger.LoggeBackTrackGrund(this, constraintId, format, arguments);
        }

        /// <summary>
        /// Erzeugt einen neuen TeilLösungsKnoten
        /// </summary>
        /// <param name="rohrOptions">Die Rohr-Optionen</param>
        /// <param name="dimensionierungsFließwegCollection">Die Fließwege der Wohnung</param>
        /// <param name="indexFließweg">Der Index des Fließwegs aus dem der neu gesetzt wurde</param>
        /// <param name="indexDerTeilstreckeImFließweg">Der Index der Teilstrecke</param>
        /// <param name="problemeZähler">Zähler für die Probleme der Dimensionierung.</param>
        private TeilLösungsKnoten(RohrOptions rohrOptions, DimensionierungsFließwegCollection dimensionierungsFließwegCollection, int indexFließweg, int indexDerTeilstreckeImFließweg, DimensionierungsProblemeZähler problemeZähler)
        {
            // The backtrack helper comes from the collection, so every node of one search uses the
            // same instance.
            _backtrackMethoden = dimensionierungsFließwegCollection.BacktrackMethoden;
            ProblemeZähler = problemeZähler;
            DimensionierungsFließwegCollection = dimensionierungsFließwegCollection;
            // Only the pipe options get a null check here; they are handed on to every pipe
            // assignment and to every node created later.
            _rohrOptions = rohrOptions ?? throw new ArgumentNullException(nameof(rohrOptions));
            _indexFließweg = indexFließweg;
            IndexDerTeilstreckeImFließweg = indexDerTeilstreckeImFließweg;
        }


        /// <summary>
        /// Gibt die Root-Teil-Lösung zurück.
        /// </summary>
        public static ITeilLösungsKnoten GetRoot(RohrOptions rohrOptions, DimensionierungsFließwegCollection dimensionierungsFließwegCollection, DimensionierungsProblemeZähler problemeZähler)
        {
            // The root uses -1 for both indices. IstRoot tests only the flow-path index, and
            // ErweitereLösungUmEineTeilstrecke maps the root to path 0, section 0.
            return new TeilLösungsKnoten(rohrOptions, dimensionierungsFließwegCollection, -1, -1, problemeZähler);
        }

     


        /// <summary>
        /// Findet die erste Lösung (also Rohre) für die nächste offene Teilstrecke im Fließweg.
        /// </summary>
        public ITeilLösungsKnoten FindeErsteLösungFürNächsteOffeneTeilstrecke(out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // The predicate stays null whenever a node is returned, and also when every section
            // has been visited and null is returned.
            backtrackBisTeilLösung = null;

            // Each step creates a new node. This node and its indices are never changed, so the
            // caller can still backtrack to it.
            TeilLösungsKnoten teilLösungsKnoten = this;
            bool istGerappterKnoten = false;
            do
            {
                // A null result means there is no next section in any flow path, so the walk has
                // gone past the last section of the last path.
                teilLösungsKnoten = teilLösungsKnoten.ErweitereLösungUmEineTeilstrecke();
                if (teilLösungsKnoten == null) // Fertig
                {
                    // If the final step landed on a section that was already sized, the caller
                    // gets a node for the last section of the last path, for which
                    // IstVollständigeLösung is true. Otherwise null means there is nothing left to
                    // size.
                    if (istGerappterKnoten) // Handelt es sich um eine letzte, bereits gerappte Teilstrecke?
                        return ErzeugeKnotenFürLetzteZuDimensionierendeTeilstrecke();
                    return null;

                }
                // Sections that an earlier flow path has already sized are skipped rather than
                // sized again. The loop keeps advancing for as long as it lands on such sections.
                istGerappterKnoten = teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.IstDimensionierteTeilstrecke;
                if (istGerappterKnoten) // Nur Backtracken, falls nicht eine schon dimensionierte Teilstrecke übersprungen wird.
                {
                    // For sections that cannot be sized, the reasons stored for the pre-selected
                    // pipe are copied into the section's design reasons, so the result still
                    // explains why that pipe is there.
                    if (teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.IstNichtDimensionierbar)
                        teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.AuswahlGrundVorgewähltesRohr.CopyIterativeGründeTo(teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.AuslegungsGründe);

                    // A skipped section ends the walk early only when it is a later section (not
                    // index 0), is the last section of its path, and is sizable. Example: path 1
                    // has four sections and index 3 was already sized by path 0. The node for
                    // index 3 is returned and keeps its existing pipe.
                    if (teilLösungsKnoten.IndexDerTeilstreckeImFließweg > 0 && // Die erste Teilstrecke eines Fließwegs wird nie überrungen, weiterhin darf es sich auch nicht um die letzte Teilstrecke des letzten Fließweges handeln, in diesem Fall ist es nämlich vollständig (kommt u.U. bei einer Ringleitung vor). 
                            teilLösungsKnoten.IndexDerTeilstreckeImFließweg == teilLösungsKnoten.AktuellerDimensionierungsFließweg.Teilstrecken.Length - 1 && // Es handelt sich um die letzte TS im Fließweg
                            !teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.IstNichtDimensionierbar) // Muss nicht tatsächlich dimensioniert werden, z.B. wegen sanitäre Formstücke. Anderfalls Probierten-Rohr Attribut aktualisieren
                    {
                        //Dieses Rohr wird nun eigentlich nicht probiert, da sofort eine Lösung gefunden wird. 
                        //Beim ResetAuswahl jedoch wird geprüft, ob schon sämtliche Rohre probiert wurden. Falls ja, dann wird ein sanitärer Backtrack geworfen, da Rohre im Gegensazt zur aktuellen Lösung fehlen.
                        if (teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.Contains(teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Rohr))
                            teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.MarkiereRohrAlsProbiert(teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Rohr);
                        // Returned without calling WähleNächstesVerfügbaresRohr; the pipe already
                        // on the section is the solution for this node.
                        return teilLösungsKnoten;
                    }
                }
            } while (istGerappterKnoten);


            // From here on, the node points at a section that has not been sized yet and needs a
            // pipe chosen.
            try
            {
                if (teilLösungsKnoten.WähleNächstesVerfügbaresRohr(out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen))
                    return teilLösungsKnoten;
            }
            catch (Exception)
            {
                // If pipe selection throws (for example a too-low-pressure exception on the first
                // section of a path), the partly set selection on the shared section is cleared
                // before the exception propagates.
                teilLösungsKnoten.ResetAuswahl();

                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }

            // When pipe selection failed without naming its own backtrack target, the default is
            // to go back to the nearest earlier section that still has pipes to try, searched with
            // the first flow path as reference.
            backtrackBisTeilLösung ??= _backtrackMethoden.GetPredicateFürBacktrackBisVorgängerTeilstreckeMitVerfügbarenRohr(teilLösungsKnoten, DimensionierungsFließwegCollection.DimensionierungsFließwege.First());
                

            // null together with a non-null predicate is the signal to the caller that
            // backtracking is needed.
            return null;
        }

        /// <summary>
        /// Builds a node whose indices are the last flow path and its last section, which is
        /// exactly the pair IstVollständigeLösung checks for.
        /// </summary>
        private ITeilLösungsKnoten ErzeugeKnotenFürLetzteZuDimensionierendeTeilstrecke()
        {
            // This assumes the collection holds at least one flow path and that the last path has
            // at least one section; otherwise the index becomes -1.
            var lastFließweg = DimensionierungsFließwegCollection.DimensionierungsFließwege[DimensionierungsFließwegCollection.DimensionierungsFließwege.Length - 1];
            return new TeilLösungsKnoten(_rohrOptions, DimensionierungsFließwegCollection, DimensionierungsFließwegCollection.DimensionierungsFließwege.Length - 1, lastFließweg.Teilstrecken.Length - 1, ProblemeZähler);
        }

        /// <summary>
        /// Only the first section of a flow path turns a pressure failure into an exception. At
        /// later sections the caller returns null and lets backtracking vary the earlier sections
        /// of the same path.
        /// </summary>
        private void WerfeExceptionFallsErsteTeilstreckeVonFließweg(string details)
        {
            if (IndexDerTeilstreckeImFließweg == 0)
            {
                // Falls back to the first flow path when there is no current path. The exception
                // always names the first section of the fluid flow path, not the current section.
                var fließweg = AktuellerDimensionierungsFließweg ?? DimensionierungsFließwegCollection.DimensionierungsFließwege.First();
                throw new ZuGeringerDruckException(fließweg.FluidFließweg, fließweg.FluidFließweg.Teilstrecken.First(), DitaTextFactory.FliesswegNichtDimensionierbar(details));
            }
        }

        /// <summary>
        /// Sucht die nächste Teilstrecke zu der ein Rohr gewählt werden muss.
        /// </summary>
        private TeilLösungsKnoten ErweitereLösungUmEineTeilstrecke()
        {
            // The next position is derived only from this node's indices. No section state is
            // read, so the order is fixed: section by section, then path by path.
            int fließwegIndex, tsIndex;
            if (IstRoot)
            {
                // For the root node the walk starts at the first section of the first flow path.
                fließwegIndex = 0;
                tsIndex = 0;
            }
            else
            {
                // For other nodes the candidate is the next section in the same path, which may
                // lie past the end of that path.
                fließwegIndex = _indexFließweg;
                tsIndex = IndexDerTeilstreckeImFließweg + 1;
            }
            // For the root this reads path 0, so an empty collection would fail here.
            var fließWeg = DimensionierungsFließwegCollection.DimensionierungsFließwege[fließwegIndex];

            // Example: path 0 has three sections and this node is at (0,1). The result is (0,2).
            // From (0,2), the index 3 is out of range and the code continues below.
            if (tsIndex < fließWeg.Teilstrecken.Length) // Suche passende nächste Teilstrecke im aktuellen Fließweg
                return new TeilLösungsKnoten(_rohrOptions, DimensionierungsFließwegCollection, fließwegIndex, tsIndex, ProblemeZähler);

            //neuen FW suchen
            fließwegIndex++;
            // Moving to the next flow path always starts at its first section; from (0,2) in the
            // example the next node is (1,0).
            tsIndex = 0;

            // The next path is not checked for being empty. A node for it is created even if it
            // has no sections.
            if (fließwegIndex < DimensionierungsFließwegCollection.DimensionierungsFließwege.Length)
                return new TeilLösungsKnoten(_rohrOptions, DimensionierungsFließwegCollection, fließwegIndex, tsIndex, ProblemeZähler);

            // There are no more flow paths, so the caller treats the walk as finished.
            return null; //keine weiteren FW gefunden
        }

        /// <summary>
        /// Wählt im Knoten das aktuelle Rohr, falls keine Lösung für die Teilstrecke möglich ist, wird false zurückgegeben.
        /// </summary>
        /// <param name="backtrackBisTeilLösung">Die Teillösung bis zu der der Backtracker aktiv werden soll</param>
        /// <returns>true falls eine Lösung gefunden wurde, andernfalls false</returns>
        public bool WähleNächstesVerfügbaresRohr(out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // Stays null unless a branch below produces a more specific backtrack target.
            backtrackBisTeilLösung = null;
            // The root has no section, so there is never a pipe to choose for it.
            if (IstRoot)
                return false;

            // Clears the reasons from the previous attempt on this section, so that only the
            // reasons for the current choice remain.
            AktuelleDimensionierungsTeilstrecke.Teilstrecke.AuslegungsGründe.ClearIterativeGründe();

            // A section that cannot be sized takes its single available pipe. SingleOrDefault
            // returns null when the list is empty and throws when it holds more than one pipe.
            if (AktuelleDimensionierungsTeilstrecke.IstNichtDimensionierbar)
            {
                // An empty list returns false without setting a backtrack predicate, so
                // FindeErsteLösungFürNächsteOffeneTeilstrecke supplies its default one.
                var rohr = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.SingleOrDefault();
                if (rohr == null)
                    return false;

                AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, rohr);
                AktuelleDimensionierungsTeilstrecke.AuswahlGrundVorgewähltesRohr.CopyIterativeGründeTo(AktuelleDimensionierungsTeilstrecke.Teilstrecke.AuslegungsGründe);
                // The pipe is marked as tried, so that a later retry of this section after
                // backtracking can see that its only option has been used.
                AktuelleDimensionierungsTeilstrecke.MarkiereRohrAlsProbiert(rohr);
                return true;
            }

            // Every branch below assigns this variable; null means no pipe could be chosen and
            // leads to the failure path further down.
            IRohr vorgewähltesRohr;
            if (AktuelleDimensionierungsTeilstrecke.VorgewähltesRohr != null)
            {
                // A pre-selected pipe wins over every other rule, including the pressure checks.
                vorgewähltesRohr = AktuelleDimensionierungsTeilstrecke.VorgewähltesRohr;
                AktuelleDimensionierungsTeilstrecke.WähleVorgegebenesRohr(_rohrOptions, vorgewähltesRohr);
                // The pre-selection is consumed here, so a retry of this section after
                // backtracking falls through to the normal selection rules.
                AktuelleDimensionierungsTeilstrecke.VorgewähltesRohr = null;
                AktuelleDimensionierungsTeilstrecke.AuswahlGrundVorgewähltesRohr.CopyIterativeGründeTo(AktuelleDimensionierungsTeilstrecke.Teilstrecke.AuslegungsGründe);
            }
            else if (AktuelleDimensionierungsTeilstrecke.IstNurEinEinzigesRohrAuswählbar())
            {
                // When only one pipe can be chosen, the first entry is taken; no pressure check is
                // made and no extra reason is registered.
                vorgewähltesRohr = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.FirstOrDefault();
                if (vorgewähltesRohr != null)
                    AktuelleDimensionierungsTeilstrecke.WähleVorgegebenesRohr(_rohrOptions, vorgewähltesRohr);
            }
            else if (Optionen.DimensionierungsFaktorBerücksichtigen)
                vorgewähltesRohr = WählePassendesRohr(out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
            else
            {
                // Without the dimensioning factor option, the first available pipe is taken and no
                // pressure budget is computed.
                vorgewähltesRohr = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.FirstOrDefault();
                // With no pipes left, the section's pipe and design result are cleared, so nothing
                // from an earlier attempt remains.
                if (vorgewähltesRohr == null)
                    AktuelleDimensionierungsTeilstrecke.ResetRohrUndAuslegungsErgebnis();
                else
                {
                    AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, vorgewähltesRohr);
                    AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(DimensionierungsGrundlagen.Trinkwasser.VerfügbareDruckdifferenz, AktuelleDimensionierungsTeilstrecke.IstGezielteRohrAuswahl());
                }
            }
            // Reached by every branch; a null pipe means the section cannot be solved with the
            // current choices upstream.
            if (vorgewähltesRohr == null)//Kein Rohr passend
            {
                // A target already set by WählePassendesRohr is kept; only a missing one is
                // replaced by the default of going back to the nearest earlier section that still
                // has pipes to try.
                if (backtrackBisTeilLösung == null)
                    backtrackBisTeilLösung = _backtrackMethoden.GetPredicateFürBacktrackBisVorgängerTeilstreckeMitVerfügbarenRohr(this, DimensionierungsFließwegCollection.DimensionierungsFließwege.First()); // Backtracken bis zum Start

                return false;
            }

            // The section's tried-pipe bookkeeping is updated before success is reported.
            // ResetAuswahl relies on this bookkeeping, as the comment in
            // FindeErsteLösungFürNächsteOffeneTeilstrecke describes.
            AktuelleDimensionierungsTeilstrecke.MarkiereKleinereRohreAlsProbiert(vorgewähltesRohr);
            AktuelleDimensionierungsTeilstrecke.MarkiereRohrAlsProbiert(vorgewähltesRohr);
            return true;
        }

        /// <summary>
        /// Wählt das passende Rohr.
        /// </summary>
        private IRohr WählePassendesRohr(out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // The predicate is only set by the pressure-shortage branch and by the ideal-loss
            // search further down.
            backtrackBisTeilLösung = null;


            // No pipes left to try: null is returned and WähleNächstesVerfügbaresRohr supplies the
            // default backtrack target.
            if (!AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.Any())
            {
                return null;
            }

            //Option: Wenn möglich, selbe Nennweite wählen
            if (VorhergehendeDimensionierungsTeilstrecke?.Rohr != null && TeilstreckenUtils.SollenInGleicherNennweiteAusgelegtWerden(VorhergehendeDimensionierungsTeilstrecke.Teilstrecke, AktuelleDimensionierungsTeilstrecke.Teilstrecke))
            {
                // This rule skips all pressure checks. If the predecessor's diameter is still
                // available, it is used even when a smaller pipe would fit the budget.
                var vorgängerNennweite = VorhergehendeDimensionierungsTeilstrecke.Rohr.Nennweite;
                var passendesRohr = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.FirstOrDefault(r => r.Nennweite == vorgängerNennweite);
                if (passendesRohr != null)
                {
                    AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, passendesRohr);
                    // The reason recorded depends on direction. If the current section is one of
                    // the outgoing sections of the predecessor's design case, the reason is "same
                    // as incoming"; otherwise it is "same as outgoing".
                    AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(VorhergehendeDimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(AktuelleDimensionierungsTeilstrecke.Teilstrecke) ? DimensionierungsGrundlagen.Hydraulic.GleicheNennweiteWieEingehend : DimensionierungsGrundlagen.Hydraulic.GleicheNennweiteWieAbgehend, true);
                    return passendesRohr;
                }
            }

            //Hauptleitungen sollen (Aufgrund Druckverlust) nicht kleiner sein.
            if (IndexDerTeilstreckeImFließweg >= AktuellerDimensionierungsFließweg.StartTeilstreckenMitMaximalemRohr &&
                 IndexDerTeilstreckeImFließweg <= AktuellerDimensionierungsFließweg.EndeTeilstreckenMitMaximalemRohr)
            {
                // Bei speicherladung weiter nur das größte Rohr wählen, damit der Druck gehalten wird.
                return WähleGrößtesRohrDessenNennweitePasst(false);
            }

            // Reached only when the same-diameter rule did not apply and the section lies outside
            // the main-line range from StartTeilstreckenMitMaximalemRohr to
            // EndeTeilstreckenMitMaximalemRohr (both inclusive). Sections inside that range always
            // get the largest fitting pipe without any pressure check.
            var fließweg = AktuellerDimensionierungsFließweg;

            // This is the total pressure difference that the whole flow path may spend on pipe
            // friction.
            var verfügbareRohrDruckdifferenz = fließweg.FluidFließweg.VerfügbareRohrreibungsDruckdifferenz;

            // Sums the losses of the sections before this one.
            // SummiereBisherigeRohrDimensionierungsDruckverluste uses the variant that includes
            // the current section.
            var rohrDimensionierungsDruckverlusteBisTeilstrecke = AktuellerDimensionierungsFließweg.SummiereRohrDimensionierungsDruckverlusteBisTeilstrecke(AktuelleDimensionierungsTeilstrecke);

            // Example: 500 hPa available, 320 hPa already used upstream and 50 hPa reserved for
            // the path leaves 130 hPa for this section and all following ones.
            var druckVerfügbarAbTeilstrecke = verfügbareRohrDruckdifferenz - rohrDimensionierungsDruckverlusteBisTeilstrecke - fließweg.ReservierterDruckVerlust;
            
            // Zero counts as exhausted too: a section with a length has some friction loss, so it
            // could not be given a pipe that fits.
            if (druckVerfügbarAbTeilstrecke <= Druck.Zero) //Kein Druck mehr verfügbar
            {
                // The breakdown text is built once and used by both the failure log and the
                // "ignored" log.
                string details = AktuellerDimensionierungsFließweg.RohrDimensionierungsDruckverlusteBisTeilstreckeToString(AktuelleDimensionierungsTeilstrecke);
                // With the pressure check switched on, the shortage is a failure; with it switched
                // off, sizing continues with the largest fitting pipe.
                if (Optionen.DruckVerlustÜberprüfen)
                {
                    // If the path's available pressure difference is exactly zero, the path itself
                    // is invalid. This throws at once, whatever the section index.
                    if (verfügbareRohrDruckdifferenz == Druck.Zero)
                        throw new Core.Hydraulic.Fließwege.InvalidFließwegException(fließweg.FluidFließweg, DitaTextFactory.DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa());
                    var teilstrecke = AktuelleDimensionierungsTeilstrecke.Teilstrecke;
                    // The message shows the shortage as a positive number: a budget of -30 hPa is
                    // reported as 30 hPa missing.
                    var exception = new ZuGeringerDruckException(AktuellerDimensionierungsFließweg.FluidFließweg, teilstrecke, DitaTextFactory.NichtGenuegendDruckInTeilstrecke(Druck.FromHPa(-druckVerfügbarAbTeilstrecke.InHPa).GetGlobalDisplayStringInHPa()));
                    // The failure is counted here even if a later backtrack finds a solution, so
                    // the counter records every failed attempt.
                    ProblemeZähler.RegistriereDimensionierungsFehlschlag(AktuellerDimensionierungsFließweg.FluidFließweg, teilstrecke, exception);
                    Logger.WriteLine(this, "Backtrack: zu wenig Druck. Verfügbar: {0:F1} hPa. Druckverlust bis Teilstrecke: {1:F1} hPa. Reserviert: {2:F1} hPa. Details: {3}", verfügbareRohrDruckdifferenz.InHPa, rohrDimensionierungsDruckverlusteBisTeilstrecke.InHPa, fließweg.ReservierterDruckVerlust.InHPa, details);
                    // On the first section of a path this throws. Otherwise null is returned
                    // without a predicate, and the default backtrack target is used.
                    WerfeExceptionFallsErsteTeilstreckeVonFließweg(exception.Message);
                    return null;
                }
                // With the pressure check off, the shortage is only logged and does not stop
                // sizing.
                Logger.WriteLine(this, "Fehlender Druck wird ignoriert. Verfügbar: {0:F1} hPa. Druckverlust bis Teilstrecke: {1:F1} hPa. Reserviert: {2:F1} hPa. Details: {3}", verfügbareRohrDruckdifferenz.InHPa, rohrDimensionierungsDruckverlusteBisTeilstrecke.InHPa, fließweg.ReservierterDruckVerlust.InHPa, details);
                //Wenn Druckverlustprüfung deaktiviert, dann wird immer das größte Rohr genommen -> Backtrack wird vorher als unnötig erachtet.
                return WähleGrößtesRohrDessenNennweitePasst(true);
            }

            // Hier wird geprüft, ob noch genügend Druck da ist, um die restlichen Teilstrecken zu dimensionieren.
            var feststehenderDruckverlustRest = BerechneFeststehendenDruckverlustRestlicheTeilstrecken();
            // Checks whether the remaining budget even covers the fixed losses of the later
            // sections. These are counted only when FestgelegteTeilstreckenMitRealDruckRechnen is
            // on. Example: 130 hPa left against 140 hPa of fixed later losses fails.
            if (druckVerfügbarAbTeilstrecke <= feststehenderDruckverlustRest)//Kein Druck mehr verfügbar
            {
                if (Optionen.DruckVerlustÜberprüfen)
                {
                    var teilstrecke = AktuelleDimensionierungsTeilstrecke.Teilstrecke;
                    // The reported shortage is the fixed remainder minus the budget; in the
                    // example 140 - 130 = 10 hPa.
                    var exception = new ZuGeringerDruckException(AktuellerDimensionierungsFließweg.FluidFließweg, teilstrecke, DitaTextFactory.NichtGenuegendDruckInTeilstrecke((feststehenderDruckverlustRest - druckVerfügbarAbTeilstrecke).GetGlobalDisplayStringInHPa()));
                    ProblemeZähler.RegistriereDimensionierungsFehlschlag(AktuellerDimensionierungsFließweg.FluidFließweg, teilstrecke, exception);
                    Logger.WriteLine(this, "Backtrack: zu wenig Druck. Verfügbar: {0:F1} hPa. Druckverlust bis Teilstrecke: {1:F1} hPa. Reserviert: {2:F1} hPa. Feststehende Druckverluste danach: {3:F1} hPa", verfügbareRohrDruckdifferenz.InHPa, rohrDimensionierungsDruckverlusteBisTeilstrecke.InHPa, fließweg.ReservierterDruckVerlust.InHPa, feststehenderDruckverlustRest.InHPa);
                    WerfeExceptionFallsErsteTeilstreckeVonFließweg(exception.Message);
                    // BackTrack
                    var minimalerBenötigterDruckverlustFürTeilstreckenSequenz = BacktrackMethoden.BerechneMinimalenDruckVerlustFürTeilstreckenSequenz(AktuellerDimensionierungsFließweg, IndexDerTeilstreckeImFließweg, AktuellerDimensionierungsFließweg.Teilstrecken.Length - 1, false, true);
                    // A targeted backtrack is built only when even the smallest possible loss of
                    // the sections from here to the path's end exceeds the budget. Example: 130
                    // hPa left and 150 hPa minimum gives 20 hPa that earlier sections must free,
                    // searched from the previous index.
                    if (druckVerfügbarAbTeilstrecke < Druck.Zero + minimalerBenötigterDruckverlustFürTeilstreckenSequenz)
                    {
                        var missingPressure = DruckVerlust.FromHPa(minimalerBenötigterDruckverlustFürTeilstreckenSequenz.InHPa - druckVerfügbarAbTeilstrecke.InHPa);
                        backtrackBisTeilLösung = _backtrackMethoden.GetPredicateFürBacktrackBisFehlenderDruckErzeugtWerdenKann(AktuellerDimensionierungsFließweg, IndexDerTeilstreckeImFließweg - 1, missingPressure, false, Logger, imTrinkwasserDimensionierungsOptionen);
                    }
                    // Without a targeted predicate, WähleNächstesVerfügbaresRohr falls back to
                    // going back to the nearest earlier section that still has pipes.
                    return null;
                }
                else
                {
                    // With the pressure check off, the shortage is logged and the largest fitting
                    // pipe is taken, flagged with the extra reason about the largest allowed
                    // diameter.
                    Logger.WriteLine(this, "Fehlender Druck wird ignoriert. Verfügbar: {0:F1} hPa. Druckverlust bis Teilstrecke: {1:F1} hPa. Reserviert: {2:F1} hPa. Bereits feststehende Druckverluste danach: {3:F1} hPa", verfügbareRohrDruckdifferenz.InHPa, rohrDimensionierungsDruckverlusteBisTeilstrecke.InHPa, fließweg.ReservierterDruckVerlust.InHPa, feststehenderDruckverlustRest.InHPa);
                    return WähleGrößtesRohrDessenNennweitePasst(true);
                }
            }

            // Enough budget remains, so the pipe is chosen by distributing that budget; the fixed
            // later losses are passed along so they can be kept free.
            return WählePassendesRohrBeiVerfügbaremDruck(druckVerfügbarAbTeilstrecke, feststehenderDruckverlustRest, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
        }

        /// <summary>
        /// Sucht für die gewünschte Dimension das größte passende Rohr.
        /// </summary>
        private IRohr WähleGrößtesRohrDessenNennweitePasst(bool loggeZusatzGrößteZulässigeNennweiten)
        {
            // The helper receives the predecessor's pipe, which lets it limit the diameter
            // relative to the section upstream.
            var rohr = BacktrackMethoden.GetGrößtesRohrDessenNennweitePasst(AktuellerDimensionierungsFließweg, IndexDerTeilstreckeImFließweg, VorhergehendeDimensionierungsTeilstrecke?.Rohr);

            // The pipe is set on the section before returning, so the section's design data
            // reflects it when the next section is sized.
            if (rohr != null)
            { 
                AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, rohr);
                // The flag only selects which reason is recorded: pressure difference alone, or
                // pressure difference combined with the largest allowed diameter.
                AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(loggeZusatzGrößteZulässigeNennweiten ? DimensionierungsGrundlagen.Trinkwasser.VerfügbareDruckdifferenzUndGrößteZulässigeNennweite : DimensionierungsGrundlagen.Trinkwasser.VerfügbareDruckdifferenz, AktuelleDimensionierungsTeilstrecke.IstGezielteRohrAuswahl());
                return rohr;
            }

            return null;
        }

        /// <summary>
        /// Prüft, ob das Rohr größer als das Rohr der vorhergehenden Teilstrecke ist.
        /// </summary>
        private bool IstRohrGrößerAlsDasVorhergehendeRohr(IRohr rohr)
        {
            // Passes null as the predecessor pipe on a path's first section; how null is handled
            // is up to BacktrackMethoden.
            return BacktrackMethoden.IstRohrGrößerAlsDasVorhergehendeRohr(rohr, VorhergehendeDimensionierungsTeilstrecke?.Rohr);
        }

        /// <summary>
        /// Wählt das passendste Rohr wenn genügend Druck verfügbar ist.
        /// </summary>
        private IRohr WählePassendesRohrBeiVerfügbaremDruck(Druck druckVerfügbarAbTeilstrecke, Druck feststehenderDruckverlustRest, out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // The first pass sets a pipe on the section. The checks below then read that section's
            // design data, which now reflects this pipe.
            var rohr = WählePassendesRohrBeiVerfügbaremDruckHelper(druckVerfügbarAbTeilstrecke, feststehenderDruckverlustRest, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);

            // Druckverlustprüfung (fast wie DruckVerlustSpeicherladung)
            // Soll nur durchgeführt werden, falls ein enger Druckverlust erreicht wird (> 20 hPa)
            // Falls nicht genügend Druck vorhanden ist, dann große Rohre wählen damit keine negativen Druckverluste entstehen

            var teilstrecke = AktuelleDimensionierungsTeilstrecke.Teilstrecke;
            // The second check runs only for warm drinking-water and warm storage-charging
            // sections that are not return sections, and only if the first pass produced a pipe.
            if (rohr != null && !teilstrecke.IstRücklaufTeilstrecke() && TrinkwasserTeilstreckenTypen.IstTrinkwasserTeilstrecke(teilstrecke, true))
            {
                // The loss beyond pipe friction is the section's total design loss minus its
                // friction loss, both computed for the pipe just set.
                var druckverlust = teilstrecke.AuslegungsFall.GetTrinkwasserDaten().RohrDimensionierungsDruckverluste - teilstrecke.AuslegungsFall.GetTrinkwasserDaten().DruckVerlustAusRohrreibung;
                // Extra losses up to 20 hPa are left alone. Above that: if the extra loss exceeds
                // the budget minus the fixed remainder, the largest fitting pipe is taken;
                // otherwise selection runs again with the budget cut by the extra loss. Example:
                // budget 130, fixed 40, extra 30 ≤ 90 → rerun with 100 hPa.
                if (druckverlust > DruckVerlust.FromHPa(20))
                    rohr = druckverlust.InHPa > (druckVerfügbarAbTeilstrecke.InHPa - feststehenderDruckverlustRest.InHPa) ? WähleGrößtesRohrDessenNennweitePasst(false) : WählePassendesRohrBeiVerfügbaremDruckHelper(druckVerfügbarAbTeilstrecke - druckverlust, feststehenderDruckverlustRest, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
            }

            // The second helper call also replaces backtrackBisTeilLösung, so the predicate
            // returned always belongs to the last pass.
            return rohr;
        }

        /// <summary>
        /// Wählt das nächstkleinste Rohr, dessen Druck noch ausreicht
        /// </summary>
        private IRohr WählePassendesRohrBeiVerfügbaremDruckHelper(Druck druckVerfügbarAbTeilstrecke, Druck feststehenderDruckverlustRest, out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // Stays null unless WähleRohrNachIdealemDruckVerlust sets a target.
            backtrackBisTeilLösung = null;
            // Verfügbarer Druck für nächste Teilstrecken
            var druckVerfügbarAbTeilstrecken = druckVerfügbarAbTeilstrecke - feststehenderDruckverlustRest;

            // Der Idealer/Gewünschte Druckverlust in der aktuellen Teilstrecke
            Druck idealerDruckverlust;

            // The section's length decides what share of the remaining budget it may use.
            var stlänge = AktuelleDimensionierungsTeilstrecke.Teilstrecke.Länge;
            // Only later sections that are free to size count; with the fixed-section option on,
            // fixed sections are left out because their losses are already subtracted.
            var restlängen = BerechneLängeFreiDimensionierbarerRestlicherTeilstrecken();
            // A zero length, for this section or for all remaining sections together, gives
            // nothing to share the budget across.
            if (stlänge == Länge.Zero || restlängen + stlänge == Länge.Zero)
            {
                // A zero-length section in the middle of a path gets the largest fitting pipe. The
                // first and last sections instead aim for zero loss, which favours the pipe with
                // the least friction.
                if (IndexDerTeilstreckeImFließweg > 0 && !IstLetzteTeilstreckeVonFließweg)
                    return WähleGrößtesRohrDessenNennweitePasst(false);

                idealerDruckverlust = Druck.Zero;
            }
            else
            {
                // The budget is shared in proportion to length. Example: 90 hPa left, this section
                // 6 m, later free sections 24 m, so 90 × 6 / 30 = 18 hPa.
                Druck druckFürAktuelleTeilstrecke = Druck.FromHPa(druckVerfügbarAbTeilstrecken.InHPa * stlänge.InMeter / (restlängen.InMeter + stlänge.InMeter));
                var druckverlustFaktor = BerechneDruckVerlustFaktor();
                // The factor is a percentage: with a factor of 120, the 18 hPa share becomes a
                // target of 21.6 hPa.
                idealerDruckverlust = Druck.FromHPa((druckverlustFaktor / 100.0) * druckFürAktuelleTeilstrecke.InHPa);

                //Wenn Faktor unter 100 liegt UND der dynamische Faktor gewählt wurde, dannw wird druck möglicherweise für restliche TS freigelassen, obwohl er noch da ist.
                if (druckverlustFaktor > 100 || !Optionen.DynamischerDimensionierungsFaktor)
                {
                    // This counts the worst-case losses of all later sections, fixed or free.
                    var maximalerDruckverlustRestlicheTeilstrecken = BerechneMaximalenDruckverlustRestlicheTeilstrecken();

                    // Pressure that later sections can never use, even at their maximum losses, is
                    // given to this section. Example: budget 130 hPa, later maximum 80 hPa, so 50
                    // hPa exceeds 21.6 hPa and becomes the target.
                    if (stlänge != Länge.Zero && druckVerfügbarAbTeilstrecke - maximalerDruckverlustRestlicheTeilstrecken > idealerDruckverlust)
                        idealerDruckverlust = druckVerfügbarAbTeilstrecke - maximalerDruckverlustRestlicheTeilstrecken;
                }

            }

            // Picks the available pipe whose friction loss comes closest to the target, following
            // the rules in IstNeuesRohrBesserGeeignet.
            var rohr = WähleRohrNachIdealemDruckVerlust(idealerDruckverlust, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
            // No pipe matched the target, either because none qualified or because an undersized
            // match was rejected.
            if (rohr == null)
            {
                // On the last section of a path, if an earlier section could still take a larger
                // pipe, this section is left unsized so the backtracker can enlarge upstream pipes
                // first.
                if (IstLetzteTeilstreckeVonFließweg && GibtEsGrößereRohreInVorhergehendenTeilstrecken())
                {
                    // RESET: wir wählen hier kein Rohr; (die WähleRohrNachIdealemDruckVerlust) evtl. hat sie kleineres Rohr geändert oder Attribute gesetzt) muss zurück (da ohne diesen Reset würde beim Rück-Tracken die falsche Versucht-Anzahl inkrementiert).
                    ResetAuswahl();
                    // Returns null after the reset, so the tried-count of this section is not
                    // increased by an attempt that was abandoned.
                    return null; 
                }

                //falls Rohr nicht zum idealen Druckverlust passst, gehen wir hier dann weiter und wählen das größte dessen Nennweite passt.
                rohr = WähleGrößtesRohrDessenNennweitePasst(true);
                // Otherwise the target is dropped and the largest fitting pipe is used, so this
                // section is still sized.
                if (rohr != null)
                {
                    // Clears any predicate set by the failed search, because a pipe was found
                    // after all.
                    backtrackBisTeilLösung = null; // Kein Backtrack nötig.
                    Logger.WriteLine(this, "Gewünschter Druckverlust von {0:F1} hPa wurde ignoriert. Weiter mit größtem verfügbaren Rohr in DN {1}", idealerDruckverlust.InHPa, rohr.Nennweite);
                }
            }
            // May still be null if not even a largest fitting pipe exists; the caller then
            // backtracks.
            return rohr;
        }


        /// <summary>
        /// Walks the sections before the current one. It returns true at the first section that has
        /// pipes left and either is the first section of the walk or whose first available pipe is
        /// not larger than the previous section's pipe.
        /// </summary>
        private bool GibtEsGrößereRohreInVorhergehendenTeilstrecken()
        {
            // TakeWhile stops at the current section, so it and everything after it are ignored.
            var teilstrecken = AktuellerDimensionierungsFließweg.Teilstrecken.TakeWhile(ts => ts != AktuelleDimensionierungsTeilstrecke).ToArray();
            DimensionierungsTeilstrecke vgl = null;
            foreach (var ts in teilstrecken)
            {
                if (ts.VerfügbareRohre.Any())
                {
                    if (vgl == null || !vgl.Rohr.IstRohrKleiner(ts.VerfügbareRohre.First()))
                        return true;
                }
                // The comparison always uses the section directly before, including sections that
                // have no pipes left.
                vgl = ts;
            }

            // No earlier section qualified, so backtracking upstream could not enlarge anything.
            return false;
        }
        

        /// <summary>
        /// Berechnet den maximalen Druckverlust der der verbleibenden Teilstrecken.
        /// </summary>
        private Druck BerechneFeststehendenDruckverlustRestlicheTeilstrecken()
        {
            // Fixed sections only, and only when the option to use their real pressure is on;
            // otherwise the result is zero.
            return SummiereMaximalenDruckverlustRestlicheTeilstrecken(true);
        }

        /// <summary>
        /// Berechnet den maximalen Druckverlust der der verbleibenden Teilstrecken.
        /// </summary>
        private Druck BerechneMaximalenDruckverlustRestlicheTeilstrecken()
        {
            // Every later section is counted, fixed or free.
            return SummiereMaximalenDruckverlustRestlicheTeilstrecken(false);
        }

        /// <summary>
        /// Addiert den maximalen Druckverlust der restlichen Teilstrecken.
        /// </summary>
        private Druck SummiereMaximalenDruckverlustRestlicheTeilstrecken(bool nurFestgelegteTeilstrecken)
        {
            // Walks from the path's end backwards until it reaches the current section, so only
            // sections after it are summed. Example: five sections, current index 2 → sections 4
            // and 3.
            var dimTeilstrecke = AktuelleDimensionierungsTeilstrecke;
            var gesamtMaximalerDruckverlust = Druck.Zero;

            for (int i = AktuellerDimensionierungsFließweg.Teilstrecken.Length - 1; i >= 0; i--)
            {
                var loopDimTeilstrecke = AktuellerDimensionierungsFließweg.Teilstrecken[i];
                if (loopDimTeilstrecke == dimTeilstrecke)
                    break;

                // With nurFestgelegteTeilstrecken false every later section counts; with true only
                // fixed sections count, and only while the option is on.
                if (!nurFestgelegteTeilstrecken  || IstFestgelegteTeilstreckeUndOptionEnabled(loopDimTeilstrecke))
                    gesamtMaximalerDruckverlust += loopDimTeilstrecke.MaximalerDruckverlust;
            }

            // Zero when the current section is the path's last one.
            return gesamtMaximalerDruckverlust;
        }

        private bool IstFestgelegteTeilstreckeUndOptionEnabled(DimensionierungsTeilstrecke teilstrecke)
        {
            // Both the option and the section's own fixed state must be true.
            return Optionen.FestgelegteTeilstreckenMitRealDruckRechnen && teilstrecke.IstFestgelegteTeilstrecke();
        }

        /// <summary>
        /// Berechnet den Faktor für den Ziel-Druckverlust.
        /// </summary>
        private double BerechneDruckVerlustFaktor()
        {
            // The configured factor for the path's medium, as a percentage.
            var faktor = Optionen.GetDimensionierungsFaktor(AktuellerDimensionierungsFließweg.FluidFließweg.Medium).InProzent;
            // With a static factor, or a factor of exactly 100, the result is mirrored around 100:
            // 120 gives 80, 80 gives 120, and 100 stays 100. A factor above 100 therefore lowers
            // the target loss.
            if (!Optionen.DynamischerDimensionierungsFaktor || Math.Abs(faktor - 100) < double.Epsilon)
                return 200 - faktor;

            // The dynamic factor varies along the path according to the position of the current
            // section.
            return BerechneDruckVerlustFaktorNachLänge(faktor);
        }

        /// <summary>
        /// Berechnet den Druckverlustfaktor der nötig ist damit die Teilstrecken nach Ringleitung nur bei maximaler Auslastung ihren maximalen Druckverlust erreichen.
        /// </summary>
        private double BerechneDruckVerlustFaktorNachLänge(double faktor)
        {
            // Linear along the path: the value is 200 - faktor at the start and faktor at the end,
            // taken at the midpoint of the current section.
            var aktuelleDimensionierungsTeilstrecke = AktuelleDimensionierungsTeilstrecke;
            var fließwegLänge = AktuellerDimensionierungsFließweg.Teilstrecken.Sum(teilstrecke => teilstrecke.Teilstrecke.Länge);
            // A path of zero total length would make the slope divide by zero, so the neutral
            // factor of 100 is used instead.
            if (fließwegLänge <= Länge.Zero)
                return 100.0;
            // Example: faktor 120 on a 40 m path gives a slope of (240 - 200) / 40 = 1 per metre.
            var steigung = (2.0 * faktor - 200.0) / fließwegLänge.InMeter;
            // Sums the lengths of all sections before the current one, which is the start position
            // of the current section along the path.
            var länge = AktuellerDimensionierungsFließweg.Teilstrecken.TakeWhile(dimensionierungsTeilstrecke => dimensionierungsTeilstrecke != aktuelleDimensionierungsTeilstrecke).Sum(dimensionierungsTeilstrecke => dimensionierungsTeilstrecke.Teilstrecke.Länge);
            var teilstreckeLänge = AktuelleDimensionierungsTeilstrecke.Teilstrecke.Länge;

            // Example: a 4 m section starting at 36 m has its midpoint at 38 m, giving 38 × 1 + 80
            // = 118 percent, close to 120 at the path's end.
            return (länge + teilstreckeLänge / 2.0).InMeter * steigung + 200 - faktor;
        }

        /// <summary>
        /// Tries each acceptable pipe in the order of VerfügbareRohre by setting it on the section
        /// and reading its friction loss. It keeps the one with the best deviation (target minus
        /// actual loss). The section is left holding the pipe that was set last, and is re-set to
        /// the best pipe when that differs.
        /// </summary>
        private IRohr WähleRohrNachIdealemDruckVerlust(Druck idealerDruckVerlust, out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // Set only when no pipe is chosen and the last deviation calls for freeing pressure
            // upstream.
            backtrackBisTeilLösung = null;
            ///Diese Abweichung sucht nach dem kleinsten absoluten Wert. Hintergrund des Ganzen sind: Druckverlust Differenzen. Zb 200hPa - ein Rohr von reibung 10 ergibt daher eine Abweichung von -10 hPa
            ///Dieser Wert muss i.d.R. negativ sein. Wenn ein Rohr zu gross ist, ist der berechnete Druckverlust kleiner als der ideale. Bsp: 100 - 101 => -1
            ///Entsprechend gute Rohre haben kleine Abweichungen (vorzugsweise negativ). 
            ///Druckverlust Differenzen kann auch 0 sein womit immer ein Null-Strang funktioniert.
            ///Es kann aber auch vorkommen, dass ein Rohr geprüft wird ohne Abweichungswert bereit zu stehen, die Variable enthält dann Null.
            Druck? abweichung = null;
            // The deviation of the last pipe evaluated, used to size the pressure a backtrack has
            // to free.
            Druck? vorherigeAbweichung = null;
            IRohr bestesRohr = null;
            // Despite its name, this holds the pipe set on the section last in the loop.
            IRohr überhauptKleinstesRohr = null;
            foreach (var rohr in AktuelleDimensionierungsTeilstrecke.VerfügbareRohre)
            {
                // Once the best deviation is zero or positive (the pipe is large enough), only
                // pipes smaller than the best are still tried. Example: target 20 hPa, best loses
                // 15 hPa (+5); larger pipes would lose even less and are skipped.
                if (abweichung.HasValue && !(abweichung.Value.InHPa < 0) && !rohr.IstRohrKleiner(bestesRohr))
                    continue;

                // Pipes larger than the predecessor's pipe are skipped, unless only one pipe can
                // be chosen anyway.
                if (!IstRohrGrößerAlsDasVorhergehendeRohr(rohr) || AktuelleDimensionierungsTeilstrecke.IstNurEinEinzigesRohrAuswählbar()) // Trzd soll hier true sein damit die 2 second-lowest-nennweiten geprüft werden auch falls vorgängerTS kleineres Rohr hat.
                {
                    // The pipe must be set before the comparison, because
                    // IstNeuesRohrBesserGeeignet reads the friction loss from the section's design
                    // data.
                    AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, rohr);
                    überhauptKleinstesRohr = rohr;

                    if (IstNeuesRohrBesserGeeignet(idealerDruckVerlust, abweichung, out var neueAbweichung))
                    {
                        abweichung = neueAbweichung;
                        bestesRohr = rohr;
                    }
                    // Recorded for every evaluated pipe, whether or not it became the best.
                    vorherigeAbweichung = neueAbweichung; //auch im ersten Durchlauf muss Abweichung gesetzt werden damit Logging mit 0 bzw. Rohrnennweite != null klappt.
                }

            }
            if (bestesRohr == null)
            {
                if (überhauptKleinstesRohr != null) //Kein passendes Rohr gefunden
                {
                    var teilstrecke = AktuelleDimensionierungsTeilstrecke.Teilstrecke;
                    var exception = new ZuGeringerDruckException(AktuellerDimensionierungsFließweg.FluidFließweg, teilstrecke, DitaTextFactory.KeinPassendesRohrVerfuegbar(überhauptKleinstesRohr.Nennweite.ToString(),
                            teilstrecke.AuslegungsFall.GetTrinkwasserDaten().DruckVerlustAusRohrreibung.GetGlobalDisplayStringInHPa(),
                            idealerDruckVerlust.GetGlobalDisplayStringInHPa()));
                    ProblemeZähler.RegistriereDimensionierungsFehlschlag(AktuellerDimensionierungsFließweg.FluidFließweg, teilstrecke, exception);
                    Logger.WriteLine(this, "Backtrack: kein passendes Rohr verfügbar. Druckverlust von zuletzt probiertem Rohr in DN {1}: {2:F1} hPa. Angestrebter Druckverlust: {0:F1} hPa", idealerDruckVerlust.InHPa, überhauptKleinstesRohr.Nennweite, teilstrecke.AuslegungsFall.GetTrinkwasserDaten().DruckVerlustAusRohrreibung.InHPa);
                    // Only an undersized or missing last deviation starts a targeted backtrack.
                    // Example: a deviation of -12 hPa asks earlier sections to free 12 hPa.
                    if (vorherigeAbweichung == null || vorherigeAbweichung.Value.InHPa < 0)
                        backtrackBisTeilLösung = _backtrackMethoden.GetPredicateFürBacktrackBisFehlenderDruckErzeugtWerdenKann(AktuellerDimensionierungsFließweg, IndexDerTeilstreckeImFließweg, DruckVerlust.FromHPa(-(vorherigeAbweichung ?? Druck.Zero).InHPa), true, Logger, imTrinkwasserDimensionierungsOptionen);
                }
                else
                    Logger.WriteLine(this, "Backtrack: es gibt keine Rohre mit passender Nennweite.");

                // Nothing is left set on the section. If the shared marker for a reduced main line
                // pointed here, it is released for other sections.
                AktuelleDimensionierungsTeilstrecke.ResetRohrUndAuslegungsErgebnis();
                if (DimensionierungsFließwegCollection.VerkleinerteHauptverteilungsLeitung == AktuelleDimensionierungsTeilstrecke)
                    DimensionierungsFließwegCollection.VerkleinerteHauptverteilungsLeitung = null;
            }
            else
            {
                // An undersized best match is rejected unless undersizing is allowed or only one
                // pipe can be chosen. This applies to every section except the first of a path.
                if (abweichung.Value.InHPa < 0 && !Optionen.ErlaubeUnterdimensionierungFallsBestMatch && !AktuelleDimensionierungsTeilstrecke.IstNurEinEinzigesRohrAuswählbar())
                {
                    //Wenn unterdimensioniert raus, auch wenn nahe daran. "letzte" Teilstrecke wird trotzdem immer dimensioniert.
                    if (IndexDerTeilstreckeImFließweg > 0)
                    {
                        // Returning null leads the caller to WähleGrößtesRohrDessenNennweitePasst
                        // or to a reset, depending on the section's position.
                        Logger.WriteLine(this, "Backtrack wegen Unterdimensionierung: tatsächlicher Druckverlust: {0:F1} hPa. Gewünschter Druckverlust {1:F1} hPa", (idealerDruckVerlust - abweichung.Value).InHPa, idealerDruckVerlust.InHPa);
                        return null;
                    }
                    // else: Falls es sich um die erste TS handelt, trotzdem weitermachen
                }


                // Under the "main lines tendentially smaller" option, the best pipe may be swapped
                // for the next smaller one.
                var kleingemacht = WähleNächstKleineresRohr(ref bestesRohr);

                // The section still holds the last pipe set in the loop, so the chosen pipe is set
                // again whenever it is a different one.
                if (überhauptKleinstesRohr != bestesRohr)
                {
                    AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, bestesRohr);

                }

                if (kleingemacht)
                {
                    // Claims the collection-wide marker.
                    // DarfAktuelleTeilstreckeTendenziellKleinerSein allows a reduction only while
                    // no other section holds the marker, so there is at most one reduced main line
                    // per collection.
                    DimensionierungsFließwegCollection.VerkleinerteHauptverteilungsLeitung = AktuelleDimensionierungsTeilstrecke;
                    AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(DimensionierungsGrundlagen.Trinkwasser.TendenziellKleiner, true);
                    Logger.WriteLine(this, "Über Option 'Hauptverteilungsleitungen tendenziell kleiner' dimensioniert");
                }
                else
                {
                    // When a later attempt on the same section is no longer reduced, the marker is
                    // released and the earlier "reduced" reason is cleared, so it does not stay on
                    // the section.
                    if (DimensionierungsFließwegCollection.VerkleinerteHauptverteilungsLeitung == AktuelleDimensionierungsTeilstrecke)
                    {
                        DimensionierungsFließwegCollection.VerkleinerteHauptverteilungsLeitung = null;
                        AktuelleDimensionierungsTeilstrecke.Teilstrecke.AuslegungsGründe.ClearIterativeGründe();
                    }

                    AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(DimensionierungsGrundlagen.Trinkwasser.VerfügbareDruckdifferenz, AktuelleDimensionierungsTeilstrecke.IstGezielteRohrAuswahl());
                }

                // An accepted undersized match is logged but still returned.
                if (abweichung.Value.InHPa < 0)
                    Logger.WriteLine(this, "Unterdimensionierung: tatsächlicher Druckverlust: {0:F1} hPa. Gewünschter Druckverlust {1:F1} hPa", (idealerDruckVerlust - abweichung.Value).InHPa, idealerDruckVerlust.InHPa);
            }
            // Null only when no acceptable pipe was found, or when an undersized match was
            // rejected above.
            return bestesRohr;

        }

        /// <summary>
        /// Takes the leading run of VerfügbareRohre that are smaller than the chosen pipe and picks
        /// the last of that run. With a list sorted ascending that is the next smaller diameter: DN
        /// 15, 20, 25 with 25 chosen gives 20.
        /// </summary>
        private bool WähleNächstKleineresRohr(ref IRohr ausgewähltesRohr)
        {
            if (DarfAktuelleTeilstreckeTendenziellKleinerSein())
            {
                var aktuellAusgewähltesRohr = ausgewähltesRohr;
                var kleineres = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.TakeWhile(rohr => rohr != aktuellAusgewähltesRohr && rohr.IstRohrKleiner(aktuellAusgewähltesRohr)).LastOrDefault();
                // Nothing smaller is available, so the choice stays the same and false tells the
                // caller not to claim the reduction marker.
                if (kleineres != null)
                {
                    ausgewähltesRohr = kleineres;
                    return true;
                }

            }

            return false;
        }

        private bool DarfAktuelleTeilstreckeTendenziellKleinerSein()
        {
            // All conditions must hold: no section reduced yet, the option on, the first flow path
            // of the collection, not a storage-charging medium, and a cold drinking-water or
            // storage-charging section type.
            var teilstreckenTyp = AktuelleDimensionierungsTeilstrecke.Teilstrecke.Merkmale.TeilstreckenTyp;
            return DimensionierungsFließwegCollection.VerkleinerteHauptverteilungsLeitung == null && //Falls bereits eine kleinere HV gewählt wurde, dann auf andere TS in der Wohnung übergehen.
                   Optionen.NennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner &&
                   AktuellerDimensionierungsFließweg == DimensionierungsFließwegCollection.DimensionierungsFließwege.FirstOrDefault() &&
                   AktuellerDimensionierungsFließweg.FluidFließweg.Medium != Common.Domaintypes.Hydraulik.Medium.Speicherladung_RLT &&
                   AktuellerDimensionierungsFließweg.FluidFließweg.Medium != Common.Domaintypes.Hydraulik.Medium.Speicherladung_TWE &&
                   TrinkwasserTeilstreckenTypen.IstTrinkwasserTeilstrecke(AktuelleDimensionierungsTeilstrecke.Teilstrecke, false);
        }

        /// <summary>
        /// Prüft, ob das neueRohr besser ist als das vorhandene bzw. altesRohr
        /// </summary>
        private bool IstNeuesRohrBesserGeeignet(Druck idealerDruckVerlust, Druck? alteAbweichung, out Druck neueAbweichung)
        {
            // The friction loss of the pipe that WähleRohrNachIdealemDruckVerlust has just set on
            // the section.
            var druckVerlustRohr = AktuelleDimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().DruckVerlustAusRohrreibung;
            // A positive value means the pipe loses less than the target (oversized); a negative
            // value means undersized. Example: target 20 hPa, loss 25 hPa gives -5.
            neueAbweichung = idealerDruckVerlust - druckVerlustRohr;
            bool result = false;
            // The first evaluated pipe is always accepted, so there is a candidate even when every
            // pipe is far off.
            if (!alteAbweichung.HasValue) // klein und viel zu groß wird trotzdem genommen, falls sonst überhaupt kein Rohr passt.
                result = true;
            else if (System.Math.Abs(neueAbweichung.InHPa) < System.Math.Abs(alteAbweichung.Value.InHPa))
            {
                // A closer pipe replaces an undersized one in any case, but replaces an oversized
                // one only when undersizing is allowed.
                if (alteAbweichung.Value.InHPa < 0)
                    result = true; //altes Rohr zu klein, neues dennoch sehr gut.
                else if (Optionen.ErlaubeUnterdimensionierungFallsBestMatch)
                    result = true; // alte Abweichung ist Überdimensionierung (und damit (idR) besser als Unterdimensionierung) und neuer Druckverlust ist besser
            }
            else if (alteAbweichung.Value.InHPa < 0 && neueAbweichung.InHPa >= 0 && !Optionen.ErlaubeUnterdimensionierungFallsBestMatch)
            {
                // Moving from undersized to large enough wins even if the deviation grows.
                // Example: old -3, new +8 is accepted when undersizing is not allowed.
                result = true; // Das neue Rohr ist bei Option: Unterdimensionierung NICHT erlaubt immer das Bessere. Grundsätzlich sollte diese Abfrage erfüllt sein, falls ::ErlaubeUnterdimensionierung... false ist, trotzdem safety first.
            }
            // False leaves the previous best in place; the caller still records neueAbweichung as
            // the latest deviation.
            return result;
        }

        /// <summary>
        /// Berechnet die Gesamte Länge der Teilstrecken die noch dimensioniert werden müssen.
        /// </summary>
        private Länge BerechneLängeFreiDimensionierbarerRestlicherTeilstrecken()
        {
            // Walks backwards from the path's end to the current section and adds up the lengths
            // of the later sections that are free to size; fixed sections are skipped only while
            // the option is on.
            var dimTeilstrecke = AktuelleDimensionierungsTeilstrecke;
            var länge = Länge.Zero;

            for (int i = AktuellerDimensionierungsFließweg.Teilstrecken.Length - 1; i >= 0; i--)
            {
                var loopDimTeilstrecke = AktuellerDimensionierungsFließweg.Teilstrecken[i];
                if (loopDimTeilstrecke == dimTeilstrecke)
                    break;

                if (!IstFestgelegteTeilstreckeUndOptionEnabled(loopDimTeilstrecke))
                    länge += loopDimTeilstrecke.Teilstrecke.Länge;
            }

            return länge;
        }

        /// <summary>
        /// Prüft, ob die Lösung vollständig ist
        /// </summary>
        public bool IstVollständigeLösung()
        {
            // The root has no flow path and is never a complete solution.
            var letzteFließweg = AktuellerDimensionierungsFließweg;
            if (letzteFließweg == null)
                return false;

            // Complete means the node stands on the last section of the last flow path, whether
            // that section was sized here or skipped.
            if (_indexFließweg + 1 == DimensionierungsFließwegCollection.DimensionierungsFließwege.Length && 
                IndexDerTeilstreckeImFließweg + 1 == letzteFließweg.Teilstrecken.Length)
                return true;

            return false;
        }

        /// <summary>
        /// Entfernt die zu der Lösung gehörige Auswahl (Rohrwahl).
        /// </summary>
        public void ResetAuswahl()
        {
            // A no-op for the root, because the root has no section.
            AktuelleDimensionierungsTeilstrecke?.ResetAuswahl();
        }

        /// <summary>
        /// Berechnung des bisherigen Druckverlustes
        /// </summary>
        public Druck SummiereBisherigeRohrDimensionierungsDruckverluste()
        {
            return AktuellerDimensionierungsFließweg.SummiereRohrDimensionierungsDruckverlusteInklusiveTeilstrecke(AktuelleDimensionierungsTeilstrecke);
        }

        /// <summary>
        /// Gibt den aktuellen Fließweg in Formatierter Form zurück.
        /// </summary>
        /// <returns>Der aktuelle Fließweg</returns>
        public override string ToString()
        {
            // Only the root has no current section.
            if (AktuelleDimensionierungsTeilstrecke == null)
                return "Root";
            // Shows a 1-based position: index 2 on a path with 5 fluid sections is printed as
            // (3/5).
            return
                $"{AktuellerDimensionierungsFließweg}, TS {AktuelleDimensionierungsTeilstrecke} ({IndexDerTeilstreckeImFließweg + 1}/{AktuellerDimensionierungsFließweg.FluidFließweg.Teilstrecken.Count()})";
        }

        public int BerechneAnzahlBereitsDimensionierterTeilstrecken()
        {
            // Counts the sections of all earlier flow paths plus the earlier sections of the
            // current path. Distinct removes sections shared between paths, so a shared trunk is
            // counted once.
            return DimensionierungsFließwegCollection.DimensionierungsFließwege.TakeWhile(fw => fw != AktuellerDimensionierungsFließweg).SelectMany(fw => fw.Teilstrecken).Concat(AktuellerDimensionierungsFließweg.Teilstrecken.TakeWhile(ts => ts != AktuelleDimensionierungsTeilstrecke)).Distinct().Count();
        }
    }
}

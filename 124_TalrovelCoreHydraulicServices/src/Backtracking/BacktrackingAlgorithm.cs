/*
 * A generic depth-first backtracking search in which a strategy object makes every domain
 * decision. The strategy supplies the root, judges whether a partial solution is valid, complete
 * and optimal, extends it, cycles its options and resets them. The algorithm keeps the current
 * path in a list used as a stack, and its last element is the node being worked on. A strategy can
 * return a predicate that names the entry to back off to, and entries are then popped, with their
 * options reset, until the predicate accepts one. Execute runs the search and reports the outcome
 * back to the strategy.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Talrovel.Core.Hydraulic.Services.Backtracking {
    /// <summary>Implementierung des Backtracking Algorithmus.</summary>
    public class BacktrackingAlgorithm<TTeilLösungsKnoten> where TTeilLösungsKnoten : class {
        public IBacktrackingStrategie<TTeilLösungsKnoten> Strategie { get; private set; }

        public BacktrackingAlgorithm(IBacktrackingStrategie<TTeilLösungsKnoten> strategie) {
            Strategie = strategie;
        }

        #region Public Methods

        /// <summary>Führt den Backtracking Algorithmus aus.</summary>
        /// <returns>True, wenn das Problem lösbar ist, False, wenn das Problem unlösbar ist.</returns>
        public virtual bool Execute() {
            // The strategy is told the outcome whether or not a solution was found.
            var problemLösbar = FindeLösung();
            Strategie.BewerteSuchErgebnis(problemLösbar);
            return problemLösbar;
        }

        #endregion

        #region Helper Methods

        private bool FindeLösung() {
            var root = Strategie.GetRoot();
            var berechneteTeilLösungen = new List<TTeilLösungsKnoten> { root };
            // True at the start, so the root is checked for validity before anything else is done
            // with it.
            var wähleNächsteOption = true;
            var aktuelleTeilLösung = berechneteTeilLösungen.Last();
            do {
                var wähleNächsteOptionFürNeueTeilLösung = true;
                Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung = null;
                // When the previous step only failed to pick an option, validity is not checked
                // again, and the predicate stays null from the line above.
                if (wähleNächsteOption && Strategie.IstGültigeTeilLösung(aktuelleTeilLösung, out backtrackBisTeilLösung)) {
                    Strategie.LoggeTeilLösung(aktuelleTeilLösung);
                    if (Strategie.IstVollständigeLösung(aktuelleTeilLösung) && Strategie.IstOptimaleLösung(aktuelleTeilLösung, out backtrackBisTeilLösung)) {
                        return true;
                    }

                    // A valid node with no backtrack request gets a new child, while a backtrack
                    // request makes the code switch options instead; an invalid node keeps true
                    // and has its next option chosen.
                    wähleNächsteOptionFürNeueTeilLösung = (backtrackBisTeilLösung != null);
                }

                if (backtrackBisTeilLösung != null) {
                    //Backtracking notwendig
                    aktuelleTeilLösung = BacktrackBisTeillösung(berechneteTeilLösungen, backtrackBisTeilLösung);
                }

                if (aktuelleTeilLösung != null) {
                    wähleNächsteOption = ErweitereTeilLösung(
                        aktuelleTeilLösung,
                        berechneteTeilLösungen,
                        wähleNächsteOptionFürNeueTeilLösung,
                        out backtrackBisTeilLösung);
                    // When the extension step gives no predicate, the current last entry is
                    // returned unchanged, which is either the new child or, after a removal, the
                    // parent.
                    aktuelleTeilLösung = BacktrackBisTeillösung(berechneteTeilLösungen, backtrackBisTeilLösung);
                }
            } while (aktuelleTeilLösung != null);
            return false;
        }

        /// <summary>Gibt bestimmte schon berechnete Teilösungen frei..</summary>
        protected virtual TTeilLösungsKnoten BacktrackBisTeillösung(
            List<TTeilLösungsKnoten> berechneteTeilLösungen,
            Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung) {
            // Entries are popped from the end while the predicate rejects them; for example, with
            // [root, A, B] and a predicate that accepts only root, B and A are reset and removed
            // and root is returned.
            while (berechneteTeilLösungen.Any()) {
                var teilLösung = berechneteTeilLösungen.Last();
                if (backtrackBisTeilLösung != null && !backtrackBisTeilLösung(teilLösung)) {
                    Strategie.ResetTeilLösungsOptionen(teilLösung);
                    berechneteTeilLösungen.Remove(teilLösung);
                } else {
                    return teilLösung;
                }
            }

            return null;
        }

        private bool ErweitereTeilLösung(
            TTeilLösungsKnoten aktuelleTeilLösung,
            List<TTeilLösungsKnoten> berechneteTeilLösungen,
            bool wähleNächsteOption,
            out Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung) {
            bool neuesProduktGefunden;
            // In option mode the current node switches to its next option; otherwise a child is
            // tried first.
            if (wähleNächsteOption) {
                neuesProduktGefunden = WähleNächsteOptionVonTeilLösung(aktuelleTeilLösung, berechneteTeilLösungen, out backtrackBisTeilLösung);
            } else {
                neuesProduktGefunden = ErzeugeNeueTeilLösung(aktuelleTeilLösung, berechneteTeilLösungen, out backtrackBisTeilLösung);
                if (neuesProduktGefunden == false) {
                    // With no child possible, the node falls back to its next option only if no
                    // backtrack target was named or the node itself is that target.
                    if (backtrackBisTeilLösung == null || backtrackBisTeilLösung(aktuelleTeilLösung)) {
                        neuesProduktGefunden = WähleNächsteOptionVonTeilLösung(aktuelleTeilLösung, berechneteTeilLösungen, out backtrackBisTeilLösung);
                    }
                }
            }

            return neuesProduktGefunden;
        }

        private bool WähleNächsteOptionVonTeilLösung(
            TTeilLösungsKnoten aktuelleTeilLösung,
            List<TTeilLösungsKnoten> berechneteTeilLösungen,
            out Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung) {
            // An exhausted node is reset and removed, so the search resumes at its parent without
            // checking the parent's validity again.
            if (Strategie.WähleNächsteOptionFürTeilLösung(aktuelleTeilLösung, out backtrackBisTeilLösung) == false) {
                Strategie.ResetTeilLösungsOptionen(aktuelleTeilLösung);
                berechneteTeilLösungen.Remove(aktuelleTeilLösung);
                return false;
            }

            return true;
        }

        private bool ErzeugeNeueTeilLösung(
            TTeilLösungsKnoten aktuelleTeilLösung,
            List<TTeilLösungsKnoten> berechneteTeilLösungen,
            out Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung) {
            var neueTeilLösung = Strategie.ErweitereTeilLösung(aktuelleTeilLösung, out backtrackBisTeilLösung);
            if (neueTeilLösung != null) {
                // The new child becomes the last entry and therefore the current node after the
                // backtrack step.
                berechneteTeilLösungen.Add(neueTeilLösung);
                return true;
            }

            return false;
        }

        #endregion
    }
}

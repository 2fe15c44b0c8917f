/*
 * Describes the callbacks that a backtracking search over nodes of type TTeilLösungsKnoten drives:
 * it gets the root, extends a partial solution, picks the next option, and tests validity,
 * completeness and optimality.
 */
using System;

namespace Talrovel.Core.Hydraulic.Services.Backtracking
{
    public interface IBacktrackingStrategie<TTeilLösungsKnoten>
    {
        TTeilLösungsKnoten GetRoot();
        /// <summary>
        /// Several callbacks hand back a predicate through out, and that predicate selects the node
        /// to return to when the search backtracks.
        /// </summary>
        TTeilLösungsKnoten ErweitereTeilLösung(TTeilLösungsKnoten teilLösungsKnoten, out Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung);
        bool WähleNächsteOptionFürTeilLösung(TTeilLösungsKnoten teilLösungsKnoten, out Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung);
        bool IstGültigeTeilLösung(TTeilLösungsKnoten teilLösungsKnoten, out Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung);
        bool IstVollständigeLösung(TTeilLösungsKnoten teilLösungsKnoten);
        bool IstOptimaleLösung(TTeilLösungsKnoten teilLösungsKnoten, out Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung);
        void ResetTeilLösungsOptionen(TTeilLösungsKnoten teilLösungsKnoten);
        void LoggeTeilLösung(TTeilLösungsKnoten teilLösungsKnoten);
        /// <summary>
        /// Receives only whether a solution was found, not the solution itself.
        /// </summary>
        void BewerteSuchErgebnis(bool lösungGefunden);
    }
}

/*
 * Supplies every problem-specific decision of the backtracking loop, which itself only owns the
 * path of nodes. Checking, extending and switching options may each hand back a predicate through
 * an out parameter. The loop then pops path nodes until one satisfies it, while a null predicate
 * leaves the path unchanged. A null result from extending means the node has no further child.
 */
using System;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
  internal interface IBacktrackingStrategie<TTeilLösungsKnoten>
  {
    TTeilLösungsKnoten GetRoot();

    TTeilLösungsKnoten ErweitereTeilLösung(TTeilLösungsKnoten teilLösungsKnoten, out System.Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung, ImTrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);

    Boolean WähleNächsteOptionFürTeilLösung(TTeilLösungsKnoten teilLösungsKnoten, out System.Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung, ImTrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);

    Boolean IstGültigeTeilLösung(TTeilLösungsKnoten teilLösungsKnoten, out System.Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung, ImTrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);

    Boolean IstVollständigeLösung(TTeilLösungsKnoten teilLösungsKnoten);

    Boolean IstOptimaleLösung(TTeilLösungsKnoten teilLösungsKnoten);

    void ResetTeilLösungsOptionen(TTeilLösungsKnoten teilLösungsKnoten);

    void LoggeTeilLösung(TTeilLösungsKnoten teilLösungsKnoten);

    void BewerteSuchErgebnis(Boolean lösungGefunden);
  }
}

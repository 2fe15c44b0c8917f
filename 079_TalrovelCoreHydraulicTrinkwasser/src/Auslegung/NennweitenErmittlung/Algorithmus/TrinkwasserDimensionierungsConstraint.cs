/*
 * Base for all sizing checks. Each check has a fixed id, an enable switch that starts on, and a
 * priority. WirdEingehalten says whether the current choice holds and may replace the ref
 * predicate to set how far back to step.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
  internal abstract class TrinkwasserDimensionierungsConstraint
  {
    public string ConstraintId { get; }

    public bool IsEnabled { get; set; }

    public abstract int Priority { get; }

    protected TrinkwasserDimensionierungsConstraint(string constraintId)
    {
      this.ConstraintId = constraintId;
      // New checks start enabled.
      this.IsEnabled = true;
    }

    internal abstract bool WirdEingehalten
      (ITeilLösungsKnoten lösungsKnoten, 
        ref Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, 
        TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);
  }
}

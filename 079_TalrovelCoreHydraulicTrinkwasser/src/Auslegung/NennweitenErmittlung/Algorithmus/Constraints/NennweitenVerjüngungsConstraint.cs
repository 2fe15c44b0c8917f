/*
 * Rejects a pipe choice when the previous section's pipe IstRohrKleiner than the current section's
 * pipe. A section with only one selectable pipe, or with no previous section, always passes. The
 * same check is offered with logging for the search and silently for callers that only need the
 * answer.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Material.TechnicalData.Extensions;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints
{
  internal class NennweitenVerjüngungsConstraint : TrinkwasserDimensionierungsConstraint
  {
    public const string Id = "Nennweite";
    
    public override int Priority
    {
      get
      {
        // Priority 1.
        return 1;
      }
    }

    public NennweitenVerjüngungsConstraint()
      : base("Nennweite")
    {
    }

    internal override bool WirdEingehalten
      (ITeilLösungsKnoten lösungsKnoten, 
        ref Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, 
        TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      // Logs the reason on failure.
      return this.SindNennweitenKorrekt(lösungsKnoten, false);
    }

    /// <summary>
    /// Same result as WirdEingehalten but writes nothing to the backtrack log.
    /// </summary>
    internal bool ÜberprüfeNennweitenOhneLogging(ITeilLösungsKnoten lösungsKnoten)
    {
      return this.SindNennweitenKorrekt(lösungsKnoten, true);
    }

    private bool SindNennweitenKorrekt(ITeilLösungsKnoten lösungsKnoten, bool silentMode)
    {
      var aktuelleTeilstrecke = lösungsKnoten.AktuelleDimensionierungsTeilstrecke;
      // A forced choice is accepted even if it narrows.
      if (aktuelleTeilstrecke.IstNurEinEinzigesRohrAuswählbar())
        return true;
      var vorhergehendeTeilstrecke = lösungsKnoten.VorhergehendeDimensionierungsTeilstrecke;
      // A null previous section, such as the first section of a path, passes.
      if (vorhergehendeTeilstrecke != null && vorhergehendeTeilstrecke.Teilstrecke.Rohr.IstRohrKleiner((aktuelleTeilstrecke.Teilstrecke).Rohr))
      {
        if (!silentMode)
        {
          lösungsKnoten.LoggeBackTrackGrund(this.ConstraintId, "DN{0:F1} < DN{1:F1}", (vorhergehendeTeilstrecke.Teilstrecke).Rohr.Nennweite, (aktuelleTeilstrecke.Teilstrecke).Rohr.Nennweite);
        }
        return false;
      }
      return true;
    }
  }
}

/*
 * Rejects a pipe choice when two consecutive sections of type FM or PWC do not carry the same pipe
 * object. It logs both nominal sizes when it rejects. It passes whenever there is no previous
 * section, the previous one is of another type, or the current section has only one selectable
 * pipe.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints
{
  internal class InlinerNennweitenConstraint : TrinkwasserDimensionierungsConstraint
  {
    public const string Id = "InlinerNennweiten";

    public override int Priority
    {
      get
      {
        return 2;
      }
    }

    public InlinerNennweitenConstraint()
      : base("InlinerNennweiten")
    {
    }

    internal override bool WirdEingehalten
      (ITeilLösungsKnoten lösungsKnoten, 
       ref Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, 
       TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      DimensionierungsTeilstrecke aktuelleTeilstrecke = lösungsKnoten.AktuelleDimensionierungsTeilstrecke;
      if (!this.IstInlinerTeilstrecke(aktuelleTeilstrecke))
        return true;
      DimensionierungsTeilstrecke vorhergehendeTeilstrecke = lösungsKnoten.VorhergehendeDimensionierungsTeilstrecke;
      // With only one selectable pipe the current choice is forced, so rejecting it could not lead
      // to a different pipe.
      if (vorhergehendeTeilstrecke == null || !this.IstInlinerTeilstrecke(vorhergehendeTeilstrecke) || aktuelleTeilstrecke.IstNurEinEinzigesRohrAuswählbar())
        return true;
      // Compares pipe instances by reference, not by size. Two distinct pipe objects with the same
      // Nennweite fail, and the log then shows equal numbers.
      if (object.ReferenceEquals((object) vorhergehendeTeilstrecke.Rohr, (object) aktuelleTeilstrecke.Rohr))
        return true;
       lösungsKnoten.LoggeBackTrackGrund(this.ConstraintId, "DN{0:F1} != DN{1:F1}", (object) vorhergehendeTeilstrecke.Rohr.Nennweite, (object) aktuelleTeilstrecke.Rohr.Nennweite);
      return false;
    }

    private bool IstInlinerTeilstrecke(DimensionierungsTeilstrecke teilstrecke)
    {
      TeilstreckenTyp? teilstreckenTyp = teilstrecke.Teilstrecke.Merkmale.TeilstreckenTyp;
      // A section whose type is null counts as not being a liner section.
      return teilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr || teilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerInnenrohr;
    }
  }
}

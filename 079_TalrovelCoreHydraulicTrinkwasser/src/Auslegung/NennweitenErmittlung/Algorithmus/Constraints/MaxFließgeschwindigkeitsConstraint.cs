/*
 * Rejects a pipe choice where the flow velocity is too high together with a large single
 * resistance. The check runs only when velocity checking is enabled in the options. If the
 * velocity is too high but the largest pipe of the section is already chosen, an error message is
 * added and the choice still passes. Otherwise the reason is stored on the section, logged, and
 * the choice is rejected.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using TrinkwasserGrundlagen = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Trinkwasser;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints
{
  internal class MaxFließgeschwindigkeitsConstraint : TrinkwasserDimensionierungsConstraint
  {
    /// <summary>
    /// Velocity limit of 2.5 m/s used in HatZuGroßeMaxFließgeschwindigkeit.
    /// </summary>
    internal static StrömungsGeschwindigkeit MaxGeschwindigkeitBeiGroßemZetaWert = StrömungsGeschwindigkeit.FromMeterProSec(2.5);
    /// <summary>
    /// Zeta threshold; a maximum zeta of 2.5 or more counts as large.
    /// </summary>
    internal static ZetaWert MaxZetaWertFürGroßeFließgeschwindigkeiten = new ZetaWert(2.5);
    private readonly IMessageCollection _messageCollection;
    public const string Id = "MaxFließgeschwindigkeit";

    public override int Priority
    {
      get
      {
        return 10;
      }
    }

    public MaxFließgeschwindigkeitsConstraint(IMessageCollection messageCollection)
      : base("MaxFließgeschwindigkeit")
    {
      this._messageCollection = messageCollection;
    }

    internal override bool WirdEingehalten(
      ITeilLösungsKnoten lösungsKnoten,
      ref Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung,
      TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      var teilstrecke = (TrinkwasserTeilstrecke) lösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke;
      // Messages are grouped per section id, and the block is disposed on every exit, including
      // the early return and the exception.
      using (this._messageCollection.CreateLoggingBlock("MaxFließgConstraint" + teilstrecke.TeilstreckenId, false))
      {
        // With checking switched off, every pipe passes.
        if (!imTrinkwasserDimensionierungsOptionen.FließGeschwindigkeitÜberprüfen)
          return true;
        TrinkwasserTeilstreckenErgebnis trinkwasserDaten = teilstrecke.AuslegungsFall.GetTrinkwasserDaten();
        DimensionierungsTeilstrecke aktuelleTeilstrecke = lösungsKnoten.AktuelleDimensionierungsTeilstrecke;
        var filterGeschwindigkeit = trinkwasserDaten.MaxFließgeschwindigkeitGemäßRohrFilter;
        // The filter velocity must already have been computed for the section; a missing value
        // aborts with an exception instead of passing.
        if (!filterGeschwindigkeit.HasValue)
          throw new InvalidOperationException(string.Format("Die maximale Fließgeschwindigkeit von Teilstrecke {0} ({1}) wurde nicht korrekt berechnet.", teilstrecke.Merkmale.TeilstreckenNummer, teilstrecke.TeilstreckenId));
        if (HatZuGroßeMaxFließgeschwindigkeit(teilstrecke))
        {
          // No larger pipe exists, so backtracking cannot help. The error is recorded and
          // execution falls through to return true.
          if (aktuelleTeilstrecke.IstGrößtesRohrVonTeilstrecke(teilstrecke.Rohr))
          {
            this._messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.FliessgeschwZuGrossWegenZetawertZuGross(teilstrecke.Merkmale.TeilstreckenNummer.ToString(), filterGeschwindigkeit.Value.GetGlobalDisplayStringInMs(), MaxZetaWertFürGroßeFließgeschwindigkeiten.Value.ToString("F1"), MaxGeschwindigkeitBeiGroßemZetaWert.GetGlobalDisplayStringInMs()), (Exception) null), MessageLevel.Error);
          }
          else
          {
            // The text carries the nominal size and the two velocities with two decimals and the
            // zeta limit with one decimal.
            var fehlermeldung = MaximaleFließgeschwindigkeitsRohrFilter.CheckAdjustNormVerweisInGrundMaxFließg(TrinkwasserGrundlagen.GetGrundMaxFließgGrößterEinzelWiderstand(teilstrecke.Rohr.Nennweite.ToString(), filterGeschwindigkeit.Value.InMeterProSec.ToString("F2"), MaxGeschwindigkeitBeiGroßemZetaWert.InMeterProSec.ToString("F2"), MaxZetaWertFürGroßeFließgeschwindigkeiten.Value.ToString("F1")));
            // The reason is both stored on the section's design reasons and written to the
            // backtrack log.
            teilstrecke.AuslegungsGründe.AddBacktrackGrund(fehlermeldung);
            lösungsKnoten.LoggeBackTrackGrund(this.ConstraintId, fehlermeldung);
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Public and static so it can be used outside this check.
    /// </summary>
    public static bool HatZuGroßeMaxFließgeschwindigkeit(Teilstrecke teilstrecke)
    {
      // All three conditions must hold. Example: filter velocity 3.0 m/s, mean velocity 2.6 m/s
      // and max zeta 2.5 give true; the same with a mean velocity of 2.4 m/s gives false.
      if (teilstrecke.AuslegungsFall.GetTrinkwasserDaten().MaxFließgeschwindigkeitGemäßRohrFilter > MaxGeschwindigkeitBeiGroßemZetaWert && teilstrecke.AuslegungsFall.GetTrinkwasserDaten().MittlereFließGeschwindigkeit > MaxGeschwindigkeitBeiGroßemZetaWert && teilstrecke.AuslegungsFall.GetTrinkwasserDaten().GetMaxZetaWert() >= MaxZetaWertFürGroßeFließgeschwindigkeiten)
        return true;
      return false;
    }
  }
}

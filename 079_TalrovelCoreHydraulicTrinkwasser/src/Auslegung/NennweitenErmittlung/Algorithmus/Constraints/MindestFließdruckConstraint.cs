/*
 * Checks that pipe friction losses on the current flow path stay within the available friction
 * pressure difference. The losses counted are those summed so far plus the path's reserved loss. A
 * non-positive available difference aborts with an exception that reports a sufficient minimum
 * supply pressure. When the check fails, it registers the failure, logs the sums and may replace
 * the backtrack predicate. The replacement lets the search go back to where the missing pressure
 * can be made up.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Messages.Services;
using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints
{
  internal class MindestFließdruckConstraint : TrinkwasserDimensionierungsConstraint
  {
    private readonly BacktrackMethoden _backtrackMethoden;
    public const string Id = "Druckverlust";

    public override int Priority
    {
      get
      {
        return 4;
      }
    }

    public MindestFließdruckConstraint(BacktrackMethoden backtrackMethoden)
      : base("Druckverlust")
    {
      this._backtrackMethoden = backtrackMethoden;
    }

    internal override bool WirdEingehalten(
      ITeilLösungsKnoten lösungsKnoten,
      ref System.Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung,
      TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      var fluidFließweg = lösungsKnoten.AktuellerDimensionierungsFließweg.FluidFließweg;
      // Zero or less leaves no pressure for pipe friction at all, so the whole sizing is aborted
      // rather than backtracked.
      if (fluidFließweg.VerfügbareRohrreibungsDruckdifferenz <= Druck.Zero)
      {
        // The cast requires the path to be an IPwcPwhEntnahmeFließweg; any other path type throws
        // InvalidCastException here.
        var pwcPwhEntnahmeFließweg = (IPwcPwhEntnahmeFließweg) fluidFließweg;
        var mindestVersorgungsdruck = pwcPwhEntnahmeFließweg.GetMindestVersorgungsdruck();
        var verfügbareRohrreibungsenergieIstNegativ = fluidFließweg.VerfügbareRohrreibungsDruckdifferenz.Absolut();
        // The sufficient pressure is the minimum supply pressure plus Absolut() of the available
        // difference.
        Druck ausreichenderMindestVersorgungsdruck = mindestVersorgungsdruck + verfügbareRohrreibungsenergieIstNegativ;
        throw new InvalidMindestVersorgungsdruckException(pwcPwhEntnahmeFließweg, mindestVersorgungsdruck, ausreichenderMindestVersorgungsdruck);
      }
      var previousDimensionierungsRohrverluste = lösungsKnoten.SummiereBisherigeRohrDimensionierungsDruckverluste();
      // The reserved loss comes from MerkeReservierteDruckVerluste of the iteration data step.
      var entstehenderDruckverlust = previousDimensionierungsRohrverluste + lösungsKnoten.AktuellerDimensionierungsFließweg.ReservierterDruckVerlust;
      
      // Example: 120 hPa so far plus 30 hPa reserved is 150 hPa; against 140 hPa available this
      // fails with 10 hPa missing.
      if (entstehenderDruckverlust > fluidFließweg.VerfügbareRohrreibungsDruckdifferenz)
      {
        // The excess is converted from Druck to DruckVerlust via its hPa value.
        var fehlenderDruck = DruckVerlust.FromHPa((entstehenderDruckverlust - fluidFließweg.VerfügbareRohrreibungsDruckdifferenz).InHPa);
        var aktuelleTeilstrecke = lösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke;
        var exception = new ZuGeringerDruckException(fluidFließweg, aktuelleTeilstrecke, DitaTextFactory.ZuGeringerDruckInTeilstrecke(((Globalizer<DruckVerlust>) DruckverlustHPaGlobalizer.Global).GetDisplayString(fehlenderDruck)), (Exception) null);
        lösungsKnoten.ProblemeZähler.RegistriereDimensionierungsFehlschlag(fluidFließweg, aktuelleTeilstrecke, exception);
        lösungsKnoten.LoggeBackTrackGrund(this.ConstraintId, "{0:F1} hPa + {1:F1} hPa > {2:F1} hPa", (object) previousDimensionierungsRohrverluste.InHPa, (object) lösungsKnoten.AktuellerDimensionierungsFließweg.ReservierterDruckVerlust.InHPa, (object) fluidFließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa);
        // May replace the predicate before returning false, so the caller sees the wider backtrack
        // target.
        this.OptimiereBacktracking(lösungsKnoten, fehlenderDruck, ref backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
        return false;
      }
      return true;
    }

    private void OptimiereBacktracking(
      ITeilLösungsKnoten teilLösungsKnoten,
      DruckVerlust fehlenderDruck,
      ref System.Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung,
      TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      // Null when the current section is the first one.
      var previousRohr = teilLösungsKnoten.VorhergehendeDimensionierungsTeilstrecke?.Rohr;
      // Keeps the default backtracking if any available pipe satisfies the test. A pipe satisfies
      // it when there is no previous pipe or when previousRohr.IstRohrKleiner(r) is false. An
      // empty pipe list takes the replacement path.
      if (teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.Any(r => previousRohr == null || !previousRohr.IstRohrKleiner(r)))
        return;
      // If _backtrackMethoden is null, the predicate is set to null.
      backtrackBisTeilLösung = this._backtrackMethoden?.GetPredicateFürBacktrackBisFehlenderDruckErzeugtWerdenKann(teilLösungsKnoten.AktuellerDimensionierungsFließweg, teilLösungsKnoten.IndexDerTeilstreckeImFließweg, fehlenderDruck, false, teilLösungsKnoten.Logger, imTrinkwasserDimensionierungsOptionen);
    }
  }
}

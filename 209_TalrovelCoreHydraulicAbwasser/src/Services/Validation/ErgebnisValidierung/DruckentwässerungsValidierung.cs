/*
 * Validates the design result of every pressure-drainage system, section by section. For each
 * section it checks the volume flow against the target and the mean flow velocity against a
 * minimum taken from the section options. It also checks the start-up condition, using one of two
 * methods chosen by the AnlaufBedingungDurchSimulation option. The simulated method compares the
 * simulated start-up volume flow with a minimum computed from the pipe. The other method needs,
 * for each downpipe or offset section, the flow paths that run through it. Execute builds that map
 * before calling Validiere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
  internal class DruckentwässerungsValidierung : ServiceRule, IAbwasserResultValidationRule, IResultValidationRule<AbwasserOptionen>
  {
    public DruckentwässerungsValidierung() : base("Druckentwässerungsvalidierung", "Validierung der Druckentwässerungsleitungen") { }

    public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
    {
      var ergebnisse = new List<IMessage>();
      // The cast needs the result to implement IAbwasserAuslegungsErgebnis, because only that
      // interface exposes Abwassersysteme.
      var abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

      // The minimum-velocity rule is built once from the section options and shared by every
      // system and section.
      var mindestFließgErmittlungsRegel = new MindestFließgeschwindigkeitsOptionErmittlungsRegel(validationOptions.DimensioningOptions.AbwasserTeilstreckenOptionen);
      foreach (var abwassersystem in abwasserAuslegungsErgebnis.Abwassersysteme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Druckentwässerung))
      {
        // The map is built only for the non-simulated check and is null otherwise. That is safe
        // because the simulated branch never reads it. Its keys are exactly the sections that
        // count as downpipe or offset, which matches the guard in ValidiereAnlaufbedingung.
        var teilstreckenFließwege = validationOptions.DimensioningOptions.AnlaufBedingungDurchSimulation ? null : abwassersystem.Teilstrecken
          .Cast<DruckentwässerungsTeilstrecke>()
          .Where(ts => ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug()) 
          .ToDictionary(ts => ts, ts => abwassersystem.Fließwege.Cast<IDruckentwässerungsFließweg>()
              .Where(fw => fw.Teilstrecken.Contains(ts))
              .ToArray());

        ergebnisse.AddRange(Validiere(abwassersystem.Teilstrecken.Cast<DruckentwässerungsTeilstrecke>(), mindestFließgErmittlungsRegel, teilstreckenFließwege, 
          validationOptions.DimensioningOptions.AnlaufBedingungDurchSimulation));
      }

      return ergebnisse;
    }

    private IEnumerable<IMessage> Validiere(IEnumerable<DruckentwässerungsTeilstrecke> teilstrecken, MindestFließgeschwindigkeitsOptionErmittlungsRegel mindestFließgErmittlungsRegel, 
      IDictionary<DruckentwässerungsTeilstrecke, IDruckentwässerungsFließweg[]> teilstreckenFließwege, bool anlaufBedingungDurchSimulation)
    {
      var ergebnis = new List<IMessage>();
      // For each section, messages are appended in a fixed order: volume flow, velocity, then the
      // start-up condition.
      foreach (var teilstrecke in teilstrecken)
      {
        ergebnis.AddRange(ValidiereVolumenstrom(teilstrecke));
        ergebnis.AddRange(ValidiereFließgeschwindigkeit(teilstrecke, mindestFließgErmittlungsRegel));

        if (anlaufBedingungDurchSimulation)
        {
          ergebnis.AddRange(ValidiereAnlaufbedingungDurchSimulation(teilstrecke));
        }
        else
        {
          ergebnis.AddRange(ValidiereAnlaufbedingung(teilstrecke, teilstreckenFließwege));
        }
      }

      return ergebnis;
    }

    private IEnumerable<IMessage> ValidiereVolumenstrom(DruckentwässerungsTeilstrecke teilstrecke)
    {
      // Only downpipe and offset sections are checked. A shortfall of the actual volume flow
      // against the target is an error.
      if (teilstrecke.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug())
      {
        var sollValues = teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten();
        var istValues = teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten();

        if (istValues.Volumenstrom < sollValues.Volumenstrom)
        { 
          yield return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke,
            DitaTextFactory.AW_IstKleinerSollVolumenstrom(istValues.Volumenstrom.Value.GetGlobalDisplayStringInLs(),
              sollValues.Volumenstrom.Value.GetGlobalDisplayStringInLs())), MessageLevel.Error);
        }
      }
    }

    private IEnumerable<IMessage> ValidiereFließgeschwindigkeit(DruckentwässerungsTeilstrecke teilstrecke, MindestFließgeschwindigkeitsOptionErmittlungsRegel mindestFließgErmittlungsRegel)
    {
      // Sections for which the rule reports no minimum velocity are skipped entirely.
      if (mindestFließgErmittlungsRegel.CanHaveMindestFließgeschwindigkeit(teilstrecke))
      {
        var mindestFließgeschwindigkeit = mindestFließgErmittlungsRegel.GetMindestFließgeschwindigkeit(teilstrecke);
        var istDaten = teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten();

        if (istDaten.MittlereFließGeschwindigkeit < mindestFließgeschwindigkeit)
        {
          yield return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke,
            DitaTextFactory.AW_IstKleinerSollFliessgeschw(istDaten.MittlereFließGeschwindigkeit.GetGlobalDisplayStringInMs(), mindestFließgeschwindigkeit.GetGlobalDisplayStringInMs())), MessageLevel.Error);
        }
      }
    }

    private IEnumerable<IMessage> ValidiereAnlaufbedingungDurchSimulation(DruckentwässerungsTeilstrecke teilstrecke)
    {
      if (teilstrecke.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug())
      {
        // The inflow type of the downpipe determines the minimum start-up volume flow for its
        // pipe.
        var einleitungsTyp = AnlaufDruckCalculator.BestimmeEinleitungsTypVonFallleitung(teilstrecke);

        var anlaufDaten = teilstrecke.AuslegungsFall.GetDruckentwässerungsAnlaufDaten();
        var mindestAnlaufVolumenstrom = AnlaufDruckCalculator.BerechneMindestVolumenstrom(teilstrecke.Rohr, einleitungsTyp);
        // The section must carry simulated start-up data, since its volume flow is read with
        // Value.
        var anlaufVolumenstrom = anlaufDaten.Volumenstrom.Value; 

        if (anlaufVolumenstrom < mindestAnlaufVolumenstrom)
        {
          yield return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, 
            DitaTextFactory.AW_AnlaufBedingungMitSimulationNichtErfuellt(teilstrecke.Rohr.Nennweite.ToString(), 
              anlaufVolumenstrom.GetGlobalDisplayStringInLs(), mindestAnlaufVolumenstrom.GetGlobalDisplayStringInLs())), MessageLevel.Warning);
        }
      }
    }

    private IEnumerable<IMessage> ValidiereAnlaufbedingung(DruckentwässerungsTeilstrecke teilstrecke, IDictionary<DruckentwässerungsTeilstrecke, IDruckentwässerungsFließweg[]> teilstreckenFließwege)
    {
      if (teilstrecke.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug())
      {
        var einleitungsTyp = AnlaufDruckCalculator.BestimmeEinleitungsTypVonFallleitung(teilstrecke);
        // The minimum volume flow here includes a 20 percent margin. The non-simulated check
        // compares against this raised value.
        var mindestVolumenstromPlus20Prozent = AnlaufDruckCalculator.BerechneMindestVolumenstromPlus20Prozent(teilstrecke.Rohr, einleitungsTyp);

        // The lookup succeeds because the guard above admits only sections that Execute used as
        // keys.
        var fließwege = teilstreckenFließwege[teilstrecke];
        var volumenstrom = teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().Volumenstrom;

        // The condition holds when at least one flow path through the section fulfils it. Max
        // further down needs a non-empty array, so each such section is expected to lie on at
        // least one flow path.
        if (!fließwege.Any(fw => AnlaufDruckCalculator.IstAnlaufBedingungErfüllt(fw, volumenstrom.Value, mindestVolumenstromPlus20Prozent)))
        {
          var maximalVerhältnisAus = fließwege.Max(fw => fw.AnlaufDruck.Value / fw.VerfügbarerDruck.Value);
          // The target flow is scaled by the square root of the worst ratio of start-up pressure
          // to available pressure. For example, a ratio of 1.44 with a target of 2 l/s gives 2 ×
          // 1.2 = 2.4 l/s.
          var benötigterVolumenstrom = volumenstrom.Value * Math.Sqrt(maximalVerhältnisAus);

          yield return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke,
              DitaTextFactory.AW_AnlaufBedingungNichtErfuellt(teilstrecke.Rohr.Nennweite.ToString(), benötigterVolumenstrom.GetGlobalDisplayStringInLs(), mindestVolumenstromPlus20Prozent.GetGlobalDisplayStringInLs())),
            MessageLevel.Warning);
        }
      }
    }
  }
}

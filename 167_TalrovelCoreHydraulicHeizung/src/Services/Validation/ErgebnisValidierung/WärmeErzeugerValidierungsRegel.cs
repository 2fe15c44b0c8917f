/*
 * Checks the heat generators in a heating design result and returns information and warning
 * messages about their stated output. Three checks run in a fixed order and their messages are
 * concatenated. The first flags generators with no stated output, and the second flags output
 * below the largest demand among the flow paths a generator feeds. The third adds, for each
 * generator with a stated output, a note on that output as a share of total demand. The last two
 * checks group flow paths by the single heat generator in each path's first section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
  public class WärmeErzeugerValidierungsRegel : HeizungErgebnisValidierungsRegel
  {
    public WärmeErzeugerValidierungsRegel()
      : base("Wärmeerzeuger-Validierung", "Wärmeerzeuger-Validierung")
    {
    }

    public override IEnumerable<IMessage> Execute(
      IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
    {
      // AddRange enumerates each check at once, so the caller gets a complete list in check order.
      List<IMessage> messages = new List<IMessage>();
      messages.AddRange(ValidiereQAbgabeAngegeben(heizungsAuslegungsErgebnis));
      messages.AddRange(ValidiereQAbgabeReichtFürGrößtenVerbraucher(heizungsAuslegungsErgebnis));
      messages.AddRange(ErzeugeQAbgabeHinweis(heizungsAuslegungsErgebnis));
      return messages;
    }

    private static IEnumerable<IMessage> ValidiereQAbgabeAngegeben(
      IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
    {
      // One information message per generator without a stated output; the two later checks skip
      // these generators.
      return heizungsAuslegungsErgebnis.Bauteile.OfType<WärmeErzeuger>().Where(we => !we.Merkmale.AbgabeLeistung.HasValue).Select(
        we => MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(we, DitaTextFactory.HZ_QAbgabeWaermeErzeugerNichtAngegeben()), MessageLevel.Information));
    }

    private static IEnumerable<IMessage> ValidiereQAbgabeReichtFürGrößtenVerbraucher(
      IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
    {
      List<IMessage> messages = new List<IMessage>();
      // only the paths that start at a heat generator: a transfer point has no output of its own to check
      var groupedHeizungsFließwege = heizungsAuslegungsErgebnis.Fließwege.Where(fw => fw.Teilstrecken.First().Bauteile.OfType<WärmeErzeuger>().Any()).GroupBy(fw => fw.Teilstrecken.First().Bauteile.OfType<WärmeErzeuger>().Single());
      foreach (IGrouping<WärmeErzeuger, IHeizungsFließweg> grouping in groupedHeizungsFließwege)
      {
        WärmeErzeuger wärmeErzeuger = grouping.Key;
        if (wärmeErzeuger.Merkmale.AbgabeLeistung.HasValue)
        {
          // Each path's demand is read from its last section. Example: paths needing 12 kW and 18
          // kW with an output of 15 kW give a warning showing 15.0 and 18.0.
          Leistung größterBedarf = grouping.Select(fw => fw.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten().TeilstreckenLeistungen.SummeBedarf).Max();
          if (wärmeErzeuger.Merkmale.AbgabeLeistung.Value < größterBedarf)
          {
            messages.Add(MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(
              (IRohrnetzBauteil) wärmeErzeuger, DitaTextFactory.HZ_QAbgabeWaermeErzeugerZuKlein(
                string.Format("{0:F1}", wärmeErzeuger.Merkmale.AbgabeLeistung.Value.InKW),
                string.Format("{0:F1}", größterBedarf.InKW))), MessageLevel.Warning));
          }
        }
      }
      return messages;
    }

    private IEnumerable<IMessage> ErzeugeQAbgabeHinweis(
      IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
    {
      List<IMessage> messages = new List<IMessage>();
      var source = heizungsAuslegungsErgebnis.Fließwege.Where(fw => fw.Teilstrecken.First().Bauteile.OfType<WärmeErzeuger>().Any()).GroupBy(fw => fw.Teilstrecken.First().Bauteile.OfType<WärmeErzeuger>().Single());
      foreach (IGrouping<WärmeErzeuger, IHeizungsFließweg> grouping in source)
      {
        WärmeErzeuger wärmeErzeuger = grouping.Key;
        if (wärmeErzeuger.Merkmale.AbgabeLeistung.HasValue)
        {
          // Total demand is read from the first section of the group's first path, unlike the
          // previous check, which reads the last section of every path.
          Leistung gesamtBedarf = grouping.First().Teilstrecken.First().AuslegungsFall.GetHeizungsDaten().TeilstreckenLeistungen.SummeBedarf;
          // Example: 24 kW of output over 20 kW of demand gives a ratio of 1.2, shown as a
          // whole-number percentage.
          Verhältnis verhältnis = new Verhältnis(wärmeErzeuger.Merkmale.AbgabeLeistung.Value / gesamtBedarf);
          messages.Add(MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix((IRohrnetzBauteil) wärmeErzeuger, DitaTextFactory.HZ_QAbgabeWaermeErzeugerAnteilBedarf(string.Format("{0:F0}", verhältnis.InProzent))), MessageLevel.Information));
        }
      }
      return messages;
    }
  }
}

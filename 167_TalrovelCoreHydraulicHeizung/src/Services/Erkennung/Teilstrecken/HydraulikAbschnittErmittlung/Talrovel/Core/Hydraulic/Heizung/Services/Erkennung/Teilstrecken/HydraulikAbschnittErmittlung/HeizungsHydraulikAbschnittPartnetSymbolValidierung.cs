/*
 * Checks that heating riser control valves have a matching section-separating shutoff valve, and
 * links matching pairs. The public entry point first collects every distinct riser control valve
 * from the circulation circuits. It then walks each supply area: it records which valves the area
 * contains, sorts the area's valves by flow side, may set a return valve's partner, and adds
 * errors for single unmatched valves. Valves that appear in circuits but in no area produce one
 * more error. Messages are gathered in a private list and passed to the shared collection only at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken.HydraulikAbschnittErmittlung.Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken.HydraulikAbschnittErmittlung
{
  public class HeizungsHydraulikAbschnittPartnetSymbolValidierung
  {
    private readonly IMessageCollection _messageCollection;
    /// <summary>
    /// Rebuilt on each public call; the private checks append to it, and it reaches the collection
    /// only after every area has been checked.
    /// </summary>
    private List<IMessage> _messages;

    private IRohrnetzBauteil[] _alleHeizungsStrangRegulierVentile;

    /// <summary>
    /// Filled during the area walk; any valve in _alleHeizungsStrangRegulierVentile that is missing
    /// from this set afterwards is reported.
    /// </summary>
    private HashSet<IRohrnetzBauteil> _inVersorungsBereichenVorhandeneHeizungsStrangRegulierVentile;

    public HeizungsHydraulikAbschnittPartnetSymbolValidierung(IMessageCollection messageCollection)
    {
      _messageCollection = messageCollection;
    }

    public void ValidierePartnerSymbole(VersorgungsBereich rootVersorgungsBereich,
      IZirkulationsKreis[] zirkulationsKreise)
    {
      _messages = new List<IMessage>();
      // Distinct keeps a valve shared by several circuits from being counted twice.
      _alleHeizungsStrangRegulierVentile = zirkulationsKreise.SelectMany(zk => zk.Bauteile)
        .Where(b => b is IHeizungsStrangRegulierVentil).Distinct().ToArray();
      _inVersorungsBereichenVorhandeneHeizungsStrangRegulierVentile = new HashSet<IRohrnetzBauteil>();

      ValidierePartnerSymbole(rootVersorgungsBereich);

      // Example: the circuits hold valves A, B and C, but the areas contain only A and B, so C
      // ends up in one error message that names every such valve.
      IRohrnetzBauteil[] fehlendePartnerzeichenSchieberStränge = _alleHeizungsStrangRegulierVentile.Except(_inVersorungsBereichenVorhandeneHeizungsStrangRegulierVentile).ToArray();
      if (fehlendePartnerzeichenSchieberStränge.Any())
      {
        _messages.Add(MessageFactory.CreateMessage(
         new InvalidBauteilExceptionWithAddQuickFix("ABSPERRUNGTRENNEND", fehlendePartnerzeichenSchieberStränge,DitaText.FehlendesPartnersymbolRegulierventil()), MessageLevel.Fehler));
      }

      foreach (IMessage messages in _messages)
      {
        _messageCollection.Add(messages);
      }
    }

    /// <summary>
    /// Sorts an area's riser control valves and section-separating shutoff valves by flow side. The
    /// supply side is walked in order. The return side is walked from its last section and last
    /// component backwards, so return entries are added in reverse order.
    /// </summary>
    private RegulierVentilInfos CreateRegulierVentilInfos(VersorgungsBereich curentVersorgungsBereich)
    {
      var regulierVentilInfos = new RegulierVentilInfos();

      foreach (var ts in curentVersorgungsBereich.VorlaufTeilstrecken)
      {
        foreach (var bauteil in ts.Bauteile)
        {
          if (bauteil is IHeizungsStrangRegulierVentil)
          {
            regulierVentilInfos.AddRegulierVentileImVorlauf(bauteil, ts);
          }
          else if (bauteil is AbsperrVentilTeilstreckentrennend)
          {
            regulierVentilInfos.AddTsTrennendeAbsperrVentileImVorlauf(bauteil, ts);
          }
        }
      }

      foreach (var ts in curentVersorgungsBereich.RücklaufTeilstrecken.Reverse())
      {
        foreach (var bauteil in ts.Bauteile.Reverse())
        {
          if (bauteil is IHeizungsStrangRegulierVentil)
          {
            regulierVentilInfos.AddRegulierVentileImRücklauf(bauteil, ts);
          }
          else if (bauteil is AbsperrVentilTeilstreckentrennend)
          {
            regulierVentilInfos.AddTsTrennendeAbsperrVentileImRücklauf(bauteil, ts);
          }
        }
      }

      return regulierVentilInfos;

    }


    /// <summary>
    /// Flags a side that has exactly one control valve while the opposite side has no
    /// section-separating shutoff valve. Two or more valves on one side are not flagged here. Both
    /// sides can raise an error in the same call.
    /// </summary>
    private bool ValidierePartnerSymbole(RegulierVentilInfos regulierVentilInfos)
    {
      bool messageAdded = false;
      if (regulierVentilInfos.RegulierVentileImVorlaufInfos.Count == 1 &&
          !regulierVentilInfos.TsTrennendeAbsperrVentileImRücklaufInfos.Any())
      {
        _messages.Add(MessageFactory.CreateMessage(
          new InvalidBauteilExceptionWithAddQuickFix("ABSPERRUNGTRENNEND",regulierVentilInfos.RegulierVentileImVorlauf, DitaText.FehlendesPartnersymbolRegulierventil()), MessageLevel.Fehler));
        messageAdded = true;
      }
      if (regulierVentilInfos.RegulierVentileImRücklaufInfos.Count == 1 &&
          !regulierVentilInfos.TsTrennendeAbsperrVentileImVorlaufInfos.Any())
      {
        _messages.Add(MessageFactory.CreateMessage(
          new InvalidBauteilExceptionWithAddQuickFix("ABSPERRUNGTRENNEND", regulierVentilInfos.RegulierVentileImRücklauf, DitaText.FehlendesPartnersymbolRegulierventil()), MessageLevel.Fehler));
        messageAdded = true;
      }

      return messageAdded;
    }

    private void ValidierePartnerSymbole(VersorgungsBereich versorgungsBereicheTreeRoot)
    {
      var flatVersorgungsBereiche = versorgungsBereicheTreeRoot.GetFlattenChildren();
      foreach (VersorgungsBereich curentVersorgungsBereich in flatVersorgungsBereiche)
      {
        AddStrangRegulierVentileInVersorungsBereich(curentVersorgungsBereich);

        RegulierVentilInfos regulierVentilInfos = CreateRegulierVentilInfos(curentVersorgungsBereich);
        // The partner is set only when the info yields both a return-side control valve and a
        // supply-side shutoff valve; otherwise the valve's existing partner is left untouched.
        if (regulierVentilInfos.RegulierVentilRücklaufInfo != null && regulierVentilInfos.TsTrennendesAbsperrVentilVorlaufInfo != null)
        {
          var regulierVentil = regulierVentilInfos.RegulierVentilRücklaufInfo.Bauteil as IHeizungsStrangRegulierVentil;
          if (regulierVentil != null)
          {
            regulierVentil.PartnerSymbol = regulierVentilInfos.TsTrennendesAbsperrVentilVorlaufInfo.Bauteil as AbsperrVentilTeilstreckentrennend;
          }
        }

        // These checks run for every area, whether or not a partner was assigned above.
        ValidierePartnerSymbole(regulierVentilInfos);
      }
    }



    /// <summary>
    /// Collects the riser control valves from all of the area's Teilstrecken, so that a valve found
    /// in any area is not reported as missing at the end.
    /// </summary>
    private void AddStrangRegulierVentileInVersorungsBereich(VersorgungsBereich versorgungsBereich)
    {
      foreach (var flu in versorgungsBereich.Teilstrecken.SelectMany(v => v.Bauteile)
        .Where(b => b is IHeizungsStrangRegulierVentil).ToArray())
      {
        // A valve that appears in several areas is stored only once.
        if (!_inVersorungsBereichenVorhandeneHeizungsStrangRegulierVentile.Contains(flu))
          _inVersorungsBereichenVorhandeneHeizungsStrangRegulierVentile.Add(flu);
      }
    }

  }
}

/*
 * Warns when the flow drawn through a hydrant path's sections falls below the hydrant flow those
 * sections must carry. Each draw-off path that ends at a hydrant is walked from the hydrant back
 * toward the source. The first section whose summed draw-off flow is positive but smaller than its
 * hydrant flow gives one warning for that path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using System.Collections.Concurrent;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
  internal class HydrantEntnahmeVolumenstromValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
  {
    public HydrantEntnahmeVolumenstromValidierungsRegel() :
      base("HydrantEntnahmeVolumenstromValidierung",
        "Prüft, ob der  Entnahmevolumenstrom immer kleiner als der Hydrantenvolumenstrom ist")
    {
    }

    /// <summary>
    /// Returns false only for an S-type PWC hydrant whose section also carries type F or type
    /// S-Hydr hydrant flow. Such sections are left out of the comparison, and every other hydrant
    /// passes.
    /// </summary>
    private bool IsValidTsForValidierungsRegel(ITeilstreckenVolumenstromDetails tsDetails, Hydrant hydrant)
    {
      if (hydrant is HydrantTypSPwc)
      {
        if (tsDetails.HydrantenVolumenstromTypF > Volumenstrom.Zero || tsDetails.HydrantenVolumenstromTypSHydr > Volumenstrom.Zero)
        {
          return false;
        }
      }

      return true;
    }

    public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
      TrinkwasserOptionen options)
    {
      var messages = new List<IMessage>();
      

      foreach (var fw in trinkwasserAuslegungsErgebnis.Fließwege.OfType<IEntnahmeFließweg>())
      {
        var verbraucher = fw.GetVerbraucher();
        if (verbraucher != null)
        {
          var hydrant = verbraucher.HauptBauteil as Hydrant;
          if (hydrant != null)
          {
            // The reversed order starts at the section nearest the hydrant, and sections without
            // volume flow details are skipped.
            foreach (var ts in fw.Teilstrecken.Reverse())
            {
              if (ts.AuslegungsFall.TryGetErgebnis<ITeilstreckenVolumenstromDetails>(out var tsDetails))
              {
                if (!IsValidTsForValidierungsRegel(tsDetails, hydrant))
                {
                  continue;
                }
                var entnahmeVolumenstrom = tsDetails.SpitzenVolumenstrom;
                var doEntnahmevolumenstrom = tsDetails.VolumenstromAllerDauerVerbraucher;
                // The sum is the peak flow plus the flow of all continuous consumers, and a sum of
                // zero or less is not compared.
                var entnahmevolumenstromSumme = entnahmeVolumenstrom + doEntnahmevolumenstrom;

                if (entnahmevolumenstromSumme <= Volumenstrom.Zero) continue;

                var hydrantenVolumenstrom = tsDetails.HydrantenVolumenstrom;
                if (entnahmevolumenstromSumme <= Volumenstrom.Zero) continue;

                // For example, 1.5 l/s peak plus 0.5 l/s continuous gives 2.0 l/s, which is below
                // a hydrant flow of 3.3 l/s, so the section is reported.
                if (entnahmevolumenstromSumme < hydrantenVolumenstrom)
                {
                  var messageText = DitaTextFactory.HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(
                    entnahmevolumenstromSumme.GetGlobalDisplayStringInLs(),
                    hydrantenVolumenstrom.GetGlobalDisplayStringInLs());

                  var newMessage = MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(ts, messageText), MessageLevel.Warning);
                  messages.Add(newMessage);
                  // Stopping here limits each path to one warning, placed on the failing section
                  // closest to the hydrant.
                  break;
                }
              }
            }
          }
        }
      }

      return messages;
    }
  }
}

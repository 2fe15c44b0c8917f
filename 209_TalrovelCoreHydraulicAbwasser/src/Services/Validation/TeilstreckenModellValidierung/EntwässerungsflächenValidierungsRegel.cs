/*
 * Runs two checks on the model's Fließwege whose medium is regenwasser-kompatibel. The first warns
 * about Entwässerungsflächen, other than Freiflächen, that these paths do not drain with a
 * positive area. The second reports an error for each Entwässerungsflächenbezeichnung reached
 * through more than one Anbindungskanal where at least one of them is not an
 * AbwasserAnfangsÜbergabePunkt. Execute builds the path array once, hands it to both checks and
 * returns their messages in one list, the undrained-area warnings first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Überflutungsnachweis;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
   internal class EntwässerungsflächenValidierungsRegel : AbwasserTeilstreckenModellValidationRule
   {
      private readonly IReadOnlyEntwässserungsflächenCollection _entwässserungsflächenRepository;

      public EntwässerungsflächenValidierungsRegel(
        IReadOnlyEntwässserungsflächenCollection entwässserungsflächenRepository)
      {
         _entwässserungsflächenRepository = entwässserungsflächenRepository;
      }

      public override IEnumerable<IMessage> Execute(
        AbwasserTeilstreckenModell teilstreckenModell,
        AbwasserErfassungsOptionen abwasserErfassungsOptionen)
      {
         var messages = new List<IMessage>();

         var fließwegeMitRegenwasserKompatiblemMedium = teilstreckenModell.Fließwege.Where(fw => fw.Medium.IstRegenwasserKompatiblesMedium());

         // The filtered paths are turned into an array once, so both checks see the same paths
         // without running the filter again.
         var fließwegeMitRegenwasserKompatiblemMediumArray = (fließwegeMitRegenwasserKompatiblemMedium as IAbwasserFließweg[]) ??
                                                             fließwegeMitRegenwasserKompatiblemMedium.Cast<IAbwasserFließweg>().ToArray();

         messages.AddRange(ValidateEntwässerungsflächenOhneEntwässerung(fließwegeMitRegenwasserKompatiblemMediumArray));
         messages.AddRange(ValidateNurEinAnschlusskanalProEntwässerungsFläche(fließwegeMitRegenwasserKompatiblemMediumArray));

         return messages;
      }

      internal IEnumerable<IMessage> ValidateNurEinAnschlusskanalProEntwässerungsFläche(
        IAbwasserFließweg[] rwFließwegArray)
      {
         var messages = new List<IMessage>();

         // Builds a map from each Flächenbezeichnung to its distinct Anbindungskanäle, and a Kanal
         // that serves several Flächen is listed under each of them.
         var anbindngsKanalInfos = ÜberflutungsnachweisBerechnungsService.GetAnbindungsKanalInfos(rwFließwegArray);
         var anzahlAnbindngsKanalProEntwässerungsFlächenbezeichnung =
           new Dictionary<string, List<AnbindungsKanal>>();

         foreach (var entwässerungsObjekt in anbindngsKanalInfos)
         {
            foreach (var entwässerungsFlächenBezeichnung in entwässerungsObjekt.Entwässerungsflächenbezeichnungen)
            {
               if (anzahlAnbindngsKanalProEntwässerungsFlächenbezeichnung.TryGetValue(
                  entwässerungsFlächenBezeichnung,
                  out var anbindngsKanalInfoList))
               {
                  // Contains keeps each list free of duplicates by the Kanal's equality, so
                  // several objects on the same Kanal count as one.
                  if (!anbindngsKanalInfoList.Contains(entwässerungsObjekt.AnbindungsKanal))
                  {
                     anbindngsKanalInfoList.Add(entwässerungsObjekt.AnbindungsKanal);
                  }
               }
               else
               {
                  anzahlAnbindngsKanalProEntwässerungsFlächenbezeichnung.Add(
                    entwässerungsFlächenBezeichnung,
                    new List<AnbindungsKanal> { entwässerungsObjekt.AnbindungsKanal });
               }
            }
         }

         foreach (var keyValuePair in anzahlAnbindngsKanalProEntwässerungsFlächenbezeichnung)
         {
            var entwässerungsFlächenId = keyValuePair.Key;
            var anbindngsKanalInfoList = keyValuePair.Value;

            // Example: "F1" with two Kanäle, one AbwasserAnfangsÜbergabePunkt and one other, gives
            // a non-Übergabepunkt count of 1 and a total of 2, so an error. Two Übergabepunkte
            // only, or one Kanal of any kind, give none.
            if (anbindngsKanalInfoList.Count(abk => !(abk is AbwasserAnfangsÜbergabePunkt)) >= 1
                && anbindngsKanalInfoList.Count > 1)
            {
               // The Entwässerungsobjekte are taken from the first Teilstrecke of each path in
               // flow direction, and SingleOrDefault throws if one Teilstrecke holds more than one
               // of them.
               var tsList = rwFließwegArray.Select(fw => fw.TeilstreckenInFließrichtung.First()).ToList();
               var einbauteileList = tsList
                                     .Select(ablaufTeilstrecke =>
                                        ablaufTeilstrecke.Einbauteile.OfType<IEntwässerungsObjekt>()
                                                         .SingleOrDefault())
                                     .ToList();
               // Grouping by Bezeichnung and Single pick the objects of this one Fläche for the
               // message, and Single throws unless exactly one group has this key.
               var entwässerungsObjekteDerEntwässerungsfläche =
                  einbauteileList.OfType<IHatEntwässerungsflächenbezeichnung>()
                                 .ToList().GroupBy(a => a.Entwässerungsflächenbezeichnung)
                                 .Single(g => g.Key == entwässerungsFlächenId).Cast<IEntwässerungsObjekt>();

               var message = MessageFactory.CreateMessage(
                 new InvalidBauteilExceptionWithoutDeleteQuickFix(
                   entwässerungsObjekteDerEntwässerungsfläche,
                   DitaTextFactory.AW_AblaufeFlaecheAnEinKanal(entwässerungsFlächenId)),
                 MessageLevel.Error);

               messages.Add(message);
            }
         }

         return messages;
      }

      internal IEnumerable<IMessage> ValidateEntwässerungsflächenOhneEntwässerung(
        IAbwasserFließweg[] rwFließwegArray)
      {
         var messages = new List<IMessage>();

         // The same array feeds the polygon service and serves as the full set from which the
         // drained areas are removed.
         var entwässerungsflächenArray = _entwässserungsflächenRepository.Entwässerungsflächen.ToArray();
         var polygonService = new TeilstreckenEntwässerungsflächenService(entwässerungsflächenArray);

         var zugeordneteEinzuggebiete = polygonService.BerechneEntwässerungflächen(rwFließwegArray).Values;
         // The assigned areas from all paths are flattened and deduplicated. Only areas with a
         // Fläche greater than zero are kept, so an area assigned with zero or no Fläche still
         // counts as undrained.
         var zugeordneteEinzugsgebiete = zugeordneteEinzuggebiete
                                         .SelectMany(e => e)
                                         .Distinct()
                                         .ToArray()
                                         .Where(e => e.Fläche.HasValue &&
                                                     e.Fläche.Value > Fläche.Zero);

         // Except compares by equality and also removes duplicates from the full set, so each
         // undrained area gets one warning at most.
         var ungeordneteEinzugsgebiete = entwässerungsflächenArray.Except(zugeordneteEinzugsgebiete);

         foreach (var entwässerungsfläche in ungeordneteEinzugsgebiete)
         {
            // Freiflächen are skipped here and never get this warning.
            if (entwässerungsfläche is Freifläche)
            {
               continue;
            }

            var exception =
               new EntwässerungsflächenException(
                 entwässerungsfläche,
                 null,
                 DitaTextFactory.AW_Entwaesserungsflaechen_Abflusswirksam(entwässerungsfläche
                                                                            .EindeutigeBezeichnung));

            var message = MessageFactory.CreateMessage(exception, MessageLevel.Warning);
            messages.Add(message);
         }

         return messages;
      }
   }
}

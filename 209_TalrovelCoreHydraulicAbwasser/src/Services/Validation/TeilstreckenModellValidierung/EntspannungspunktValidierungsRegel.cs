/*
 * Collects the distinct Entspannungspunkt parts of all Teilstrecken, finds the Freifläche named in
 * each one's Merkmale and yields a warning for each point whose Freifläche is not schadlos
 * überflutbar. Execute passes the model's Teilstrecken to the public Validate and adds every
 * message it yields to the collection. The private Validate checks one point and raises a shared
 * ref counter for each point whose Freifläche is found and schadlos überflutbar. After the loop,
 * one success message covering all points is yielded only when that counter equals the number of
 * points.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
   internal class EntspannungspunktValidierungsRegel
   {
      private readonly IReadOnlyEntwässserungsflächenCollection _entwässserungsflächenRepository;

      public EntspannungspunktValidierungsRegel(IReadOnlyEntwässserungsflächenCollection entwässserungsflächenRepository)
      {
         _entwässserungsflächenRepository = entwässserungsflächenRepository;
      }

      public void Execute(AbwasserTeilstreckenModell teilstreckenModell, IMessageCollection messageCollection)
      {
         foreach (IMessage message in Validate(teilstreckenModell.AlleTeilstrecken))
         {
            messageCollection.Add(message, true);
         }
      }

      internal IEnumerable<IMessage> Validate(IEnumerable<Teilstrecke> teilstrecken)
      {
         // Distinct keeps a point that lies on several Teilstrecken from being checked and counted
         // twice, and ToArray fixes the set so its Length can be compared with the counter.
         var entspannungspunkte = teilstrecken
           .SelectMany(ts => ts.Bauteile.OfType<Entspannungspunkt>())
           .Distinct()
           .ToArray();

         // With no points nothing is yielded at all, neither a warning nor the success message.
         if (!entspannungspunkte.Any())
         {
            yield break;
         }

         var validCounter = 0;
         foreach (var entspannungspunkt in entspannungspunkte)
         {
            var result = Validate(entspannungspunkt, ref validCounter);
            if (result != null)
            {
               yield return result;
            }
         }

         // Example: three points, two with a schadlos überflutbar Freifläche and one with an empty
         // Flächenbezeichnung: the counter ends at 2, not 3, so there is no success message and
         // also no warning for the third point.
         if (validCounter == entspannungspunkte.Length)
         {
            yield return MessageFactory.CreateMessage(
              new InvalidBauteilExceptionWithoutDeleteQuickFix(entspannungspunkte, DitaTextFactory.AW_NichtSchadlosUeberflutbar_Success()), MessageLevel.Success);
         }
      }

      private IMessage Validate(Entspannungspunkt entspannungspunkt, ref int validCounter)
      {
         // The cast expects the Merkmale to be RegenspendenwechselMerkmale; any other type throws
         // InvalidCastException here.
         var freiflächenId = ((RegenspendenwechselMerkmale)entspannungspunkt.Merkmale).Entwässerungsflächenbezeichnung;
         if (string.IsNullOrEmpty(freiflächenId))
         {
            // A point without a Flächenbezeichnung is neither warned about nor counted.
            return null;
         }

         // Matching is by exact EindeutigeBezeichnung, and if several Freiflächen share it the
         // first one is used.
         var freifläche = _entwässserungsflächenRepository.Freiflächen
           .FirstOrDefault(fl => fl.EindeutigeBezeichnung == freiflächenId);

         if (freifläche == null)
         {
            return null;
         }

         if (freifläche.IstSchadlosÜberflutbar)
         {
            validCounter++;
            return null;
         }

         return MessageFactory.CreateMessage(
           new EntwässerungsflächenException(freifläche, new[] { entspannungspunkt }, DitaTextFactory.AW_NichtSchadlosUeberflutbar()),
           MessageLevel.Warning);
      }
   }
}

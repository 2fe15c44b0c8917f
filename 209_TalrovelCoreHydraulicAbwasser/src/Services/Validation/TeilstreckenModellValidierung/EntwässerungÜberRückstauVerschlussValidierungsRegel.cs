/*
 * Warns once about Entwässerungsobjekte that sit above the Rückstauebene although their path
 * contains a part that guards against backflow. Execute takes every Fließweg whose medium is not
 * Regenwasser together with the options' default Rückstauebenenhöhe and passes them to the check.
 * The result is an empty list or a single warning that lists all matching objects.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Extensions;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
   internal class EntwässerungÜberRückstauVerschlussValidierungsRegel : AbwasserTeilstreckenModellValidationRule
   {
      public override IEnumerable<IMessage> Execute(
        AbwasserTeilstreckenModell teilstreckenModell,
        AbwasserErfassungsOptionen abwasserErfassungsOptionen)
      {
         var defaultRückstauEbenenHöhe = abwasserErfassungsOptionen.DefaultRückstauEbenenHöhe;
         var messages = new List<IMessage>();

         var schmutzWasserFließwege = teilstreckenModell.Fließwege.Where(fl => fl.Medium != Medium.Regenwasser).Select(fl=>(IAbwasserFließweg)fl);
         var warningMessage =
            ValidiereObjekteOberhalbDerRückstauebeneMitRückstauVerschluss(
               schmutzWasserFließwege,
               defaultRückstauEbenenHöhe);
         if (warningMessage != null)
         {
            messages.Add(warningMessage);
         }

         return messages;
      }

      internal IMessage ValidiereObjekteOberhalbDerRückstauebeneMitRückstauVerschluss(
        IEnumerable<IAbwasserFließweg> abwasserFließwege, Länge defaultRückstauEbenenHöhe)
      {
         var entsprechendeBauteile = new List<IEntwässerungsObjekt>();

         foreach (var fl in abwasserFließwege)
         {
            // A path counts as guarded if any of its parts implements
            // IGegenRückstauSicherndesBauteil.
            var gegenRückstauSichernd = fl.Bauteile.OfType<IGegenRückstauSicherndesBauteil>().Any();
            var entwässerungsObjekt = fl.TryGetEntwässerungsObjekt();
            // The position comes from the object's first Anschluss, and a path without an object
            // or position gives null and is skipped.
            var einbauPunkt = entwässerungsObjekt?.Anschlüsse.First().TryGetAnschlussPosition();
            // The absolute level is worked out per path, with the options' default handed in.
            var rückstauEbenenHöhe = fl.TryGetAbsoluteRückstauEbenenHöhe(defaultRückstauEbenenHöhe);
            // Example: level 2.0 m, Anschluss at Z 2.5 m, guarded path: the object is listed. At Z
            // 2.0 m it is not, because the comparison is strict.
            if (gegenRückstauSichernd && einbauPunkt != null && einbauPunkt.Value.Z > rückstauEbenenHöhe)
            {
               entsprechendeBauteile.Add(entwässerungsObjekt);
            }
         }

         if (!entsprechendeBauteile.Any())
         {
            // Returning null makes Execute add nothing, so a model without matches produces no
            // message.
            return null;
         }

         return MessageFactory.CreateMessage(
            new InvalidBauteilExceptionWithoutDeleteQuickFix(
               entsprechendeBauteile,
         DitaTextFactory.AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()),
            MessageLevel.Warning);
      }
   }
}

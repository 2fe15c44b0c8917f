/*
 * Checks that drawn two-connector components along the flow-path sections are oriented with the
 * design flow direction, and reports the results as messages. A first pass walks every section,
 * collects each main component found mounted backwards, and turns them into one warning per
 * display name plus a success note when none are found. A second pass checks the connectors of
 * multi-port components against the section's flow direction and reports errors. Both passes share
 * one growing list of main components, so a component that is already reported is skipped
 * everywhere after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Ui.Wpf;

namespace Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung
{
   public class BauteilInFließrichtungValidierungsRegel : ITeilstreckenModellValidationRule
   {
      /// <summary>
      /// Overridable entry point; it hands the model's flow-path sections to the two-pass check.
      /// </summary>
      public virtual IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell)
      {
         return ErzeugeFließrichtungsValidierungsMessages(teilstreckenModell.FließwegTeilstrecken);
      }

      internal List<IMessage> ErzeugeFließrichtungsValidierungsMessages(IEnumerable<Teilstrecke> fließwegTeilstrecken)
      {
         var messages = new List<IMessage>();

         // The sections are walked twice, so they are turned into an array once instead of
         // enumerating the source again.
         var fließwegTeilstreckenAsArray = fließwegTeilstrecken as Teilstrecke[] ?? fließwegTeilstrecken.ToArray();

         messages.AddRange(ValidiereFließrichtung(fließwegTeilstreckenAsArray, out var bauteileMitFalscherFließrichtung));

         // Seeded with the backwards components so the connector pass skips them. The connector
         // pass also adds to this list while it runs, which keeps later sections from reporting
         // the same main component again.
         var alreadyEvaluated = new List<IRohrnetzBauteil>(bauteileMitFalscherFließrichtung);
         foreach (var teilstrecke in fließwegTeilstreckenAsArray)
         {
            // The connector check is a lazy iterator, so it only runs and fills the shared list
            // when AddRange enumerates it.
            messages.AddRange(ValidiereAnschlüsseVonTeilstreckenBauteilen(teilstrecke, alreadyEvaluated));
         }

         return messages;
      }

      /// <summary>
      ///     Validiert, ob die Entnahmeeinbauteile richtig herum  in die Teilstrecken eingebaut sind.
      ///     Gibt alle falsch herum eingebauten Entnahmeeinbauteile als <see cref="IRohrnetzBauteil" /> zurück.
      /// </summary>
      private IEnumerable<IMessage> ValidiereFließrichtung(IEnumerable<Teilstrecke> fließwegTeilstrecken,
         out IList<IRohrnetzBauteil> bauteileMitFalscherFließrichtung)
      {
         var messages = new List<IMessage>();

         bauteileMitFalscherFließrichtung = new List<IRohrnetzBauteil>();
         foreach (var teilstrecke in fließwegTeilstrecken)
         {
            ValidiereFließrichtungVonTeilstreckenBauteilen(teilstrecke, bauteileMitFalscherFließrichtung);
         }

         // Groups by DisplayName, so three backwards components named alike give one message with
         // the count "3" and that name, not three messages.
         foreach (var gruppierteBauteile in bauteileMitFalscherFließrichtung.Distinct().GroupBy(b => b.DisplayName).ToArray())
         {
            var falschEingebautesBauteil = DitaText.BauteilIstFalschHerumEingebaut(gruppierteBauteile.Count().ToString(),
                                                                                   gruppierteBauteile.Key);
            var bauteile = gruppierteBauteile.Select(g => g).ToArray();
            // Only the first component of a group decides the level, so an override of
            // GetMessageLevel should give the same answer for components with the same name.
            var messageLevel = GetMessageLevel(bauteile.First());
            var message = new BauteilNichtInFließrichtungException(bauteile, falschEingebautesBauteil)
            {
               CanDeleteBauteil = false
            };

            messages.Add(MessageFactory.CreateMessage(message, messageLevel));
         }

         // Runs on this pass's messages only, so connector errors found later do not stop the
         // success note.
         TryAddSuccessMessage(messages);

         return messages;
      }

      protected virtual void TryAddSuccessMessage(IList<IMessage> messages)
      {
         // The success note is added only if no message in the list has the id taken from the
         // backwards-mounted text.
         if (messages.All(m => m.GetMessageId() != nameof(DitaText.BauteilIstFalschHerumEingebaut)))
         {
            messages.Add(DitaText.BauteilIstFalschHerumEingebaut_Success().ToIMessage(MessageLevel.Info));
         }
      }

      /// <summary>
      /// Hook for subclasses; by default a backwards component is only a warning.
      /// </summary>
      protected virtual MessageLevel GetMessageLevel(IRohrnetzBauteil falschEingebautesBauteil)
      {
         return MessageLevel.Warning;
      }

      private void ValidiereFließrichtungVonTeilstreckenBauteilen(Teilstrecke teilstrecke,
                                                                 IList<IRohrnetzBauteil> bauteileMitFalscherFließrichtung)
      {
         // The Contains filter runs lazily for each element, so a main component added for one
         // Einbauteil is not checked again for later Einbauteile of the same section or of later
         // sections.
         foreach (var teilstreckenEinbauteil in GetGezeichneteBauteileMitZweiAnschlüssen(teilstrecke)
                                               .Where(e => MussFließrichtungVonBauteilÜberprüftWerden(e.HauptBauteil)
                                                           && !bauteileMitFalscherFließrichtung.Contains(e.HauptBauteil)))
         {
            if (!IstInFließrichtungEingebaut(teilstreckenEinbauteil, teilstrecke))
            {
               bauteileMitFalscherFließrichtung.Add(teilstreckenEinbauteil.HauptBauteil);
            }
         }
      }

      /// <summary>
      /// Hook for subclasses to leave components out of the direction check; by default every
      /// candidate is checked.
      /// </summary>
      protected virtual bool MussFließrichtungVonBauteilÜberprüftWerden(IRohrnetzBauteil bauteil)
      {
         return true;
      }

      /// <summary>
      ///     Überprüft, ob das Bauteil in Fließrichtung eingebaut ist.
      ///     <br />
      ///     Hierbei werden zwei Fälle unterstützt, wie Bauteile eingebaut sein können:
      ///     1. Alle Entnahmeeinbauteile und die angeschlossenen Bauteile sind richtig zur Fließrichtung im Modell eingebaut.
      ///     2. Die Entnahmeeinbauteile sind in Fließrichtung im Modell eingebaut, die angeschlossenen Bauteile jedoch nicht.
      /// </summary>
      private bool IstInFließrichtungEingebaut(Einbauteil teilstreckenEinbauteil, Teilstrecke teilstrecke)
      {
         // The walk depends on MiteinanderVerbundeneEinbauteile being in flow order, so the
         // previous element is the upstream neighbour.
         Einbauteil vorhergehendesTeilstreckenEinbauteil = null;

         foreach (var testTeilstreckenEinbauteil in teilstrecke.MiteinanderVerbundeneEinbauteile)
         {
            // Matched by reference, so an equal but different Einbauteil does not count as found.
            if (ReferenceEquals(teilstreckenEinbauteil, testTeilstreckenEinbauteil))
            {
               if (vorhergehendesTeilstreckenEinbauteil != null)
               {
                  //Einbauteil ist nicht das erste
                  if (testTeilstreckenEinbauteil.Anschluss1.AngeschlosseneEinbauteile
                                                .Contains(vorhergehendesTeilstreckenEinbauteil))
                  {
                     // The predecessor is attached at Anschluss1, so that is the upstream side. It
                     // passes unless Anschluss1 is an Ausgang or Anschlüsse[1] is an Eingang.
                     // Connectors of any other type pass as well.
                     return testTeilstreckenEinbauteil.Anschluss1.Anschlusstyp != Anschlusstyp.Ausgang
                            && testTeilstreckenEinbauteil.Anschlüsse[1].Anschlusstyp != Anschlusstyp.Eingang;
                  }
                  else if (testTeilstreckenEinbauteil.Anschlüsse[1].AngeschlosseneEinbauteile
                                                     .Contains(vorhergehendesTeilstreckenEinbauteil))
                  {
                     // Mirror case: the predecessor is attached at Anschlüsse[1], so the roles of
                     // the two connectors are swapped.
                     return testTeilstreckenEinbauteil.Anschluss1.Anschlusstyp != Anschlusstyp.Eingang
                            && testTeilstreckenEinbauteil.Anschlüsse[1].Anschlusstyp != Anschlusstyp.Ausgang;
                  }
               }
               else
               {
                  //Einbauteil ist das erste
                  if (ReferenceEquals(teilstrecke.EingangsAnschluss, testTeilstreckenEinbauteil.Anschluss1))
                  {
                     // For the first element the section's entry connector takes the place of the
                     // predecessor and shows which side is upstream.
                     return testTeilstreckenEinbauteil.Anschluss1.Anschlusstyp != Anschlusstyp.Ausgang
                            && testTeilstreckenEinbauteil.Anschlüsse[1].Anschlusstyp != Anschlusstyp.Eingang;
                  }
                  else if (ReferenceEquals(teilstrecke.EingangsAnschluss, testTeilstreckenEinbauteil.Anschlüsse[1]))
                  {
                     return testTeilstreckenEinbauteil.Anschluss1.Anschlusstyp != Anschlusstyp.Eingang
                            && testTeilstreckenEinbauteil.Anschlüsse[1].Anschlusstyp != Anschlusstyp.Ausgang;
                  }
               }

               // This is reached when the element was found but neither connector joins its
               // predecessor or the entry connector, so its direction cannot be decided and an
               // exception is thrown.
               var text =
                  DitaText.Internal_BauteilNichtKorrektInTeilstreckeEnthalten(teilstreckenEinbauteil.ToString(),
                                                                              teilstrecke.TeilstreckenId);

               throw new InvalidBauteilException(teilstreckenEinbauteil.HauptBauteil, text);
            }

            vorhergehendesTeilstreckenEinbauteil = testTeilstreckenEinbauteil;
         }

         // This is reached only when the loop ends without a reference match.
         throw new InvalidBauteilException(teilstreckenEinbauteil.HauptBauteil,
                                           DitaText.Internal_BauteilNichtInTeilstreckeEnthalten(
                                              teilstreckenEinbauteil.ToString(), teilstrecke.TeilstreckenId));
      }

      /// <summary>
      /// Generated components and components without exactly two connectors are never checked by
      /// either pass.
      /// </summary>
      private IEnumerable<Einbauteil> GetGezeichneteBauteileMitZweiAnschlüssen(Teilstrecke teilstrecke)
      {
         return teilstrecke.MiteinanderVerbundeneEinbauteile
                           .Where(e => e.IstGeneriertesBauteil == false && e.Anschlüsse.Count() == 2);
      }

      /// <summary>
      ///     Validiert für alle BauteileMitZweiAnschlüssen in der gegebenen Teilstrecke, ob die Anschlüsse in Fließrichtung
      ///     genutzt werden.
      /// </summary>
      /// <returns>Gibt alle Fehlermeldungen zurück.</returns>
      private IEnumerable<IMessage> ValidiereAnschlüsseVonTeilstreckenBauteilen(Teilstrecke teilstrecke,
                                                                                IList<IRohrnetzBauteil>
                                                                                   bauteileMitFalschenAnschlüssen)
      {
         // Only components not yet reported by the direction pass or by an earlier connector error
         // are examined.
         foreach (var einbauteilMitZweiAnschlüssen in GetGezeichneteBauteileMitZweiAnschlüssen(teilstrecke)
                                                     .Where(e => !bauteileMitFalschenAnschlüssen.Contains(e.HauptBauteil)))
         {
            //Bei BauteileMitZweiAnschlüssen muss der Eingangs-Anschluss in Fließrichtung genutzt werden.
            if (einbauteilMitZweiAnschlüssen is BauteilMitZweiAnschlüssen einbauteil
                && einbauteilMitZweiAnschlüssen.HauptBauteil.Anschlüsse.Length > 2)
            {
               // This applies only when the main component has more than two connectors. The
               // Einbauteil then uses two of them, and the design flow direction decides which of
               // the two is the inflow side.
               var eingangsAnschluss = einbauteil.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);
               var anderenAnschluss = einbauteil.GetAnderenAnschluss(eingangsAnschluss);

               DitaText messageText = null;
               // Only external connectors are judged. An external Ausgang used as inflow is
               // checked first, so each Einbauteil gives at most one message.
               if (eingangsAnschluss.IstExternerAnschluss
                   && eingangsAnschluss.Anschlusstyp == Anschlusstyp.Ausgang)
               {
                  messageText = DitaText.BauteilFalschAngeschlossen_AusgangAlsEingang(
                     einbauteilMitZweiAnschlüssen.HauptBauteil.DisplayName, eingangsAnschluss.ToString());
               }
               else if (anderenAnschluss.IstExternerAnschluss
                        && anderenAnschluss.Anschlusstyp == Anschlusstyp.Eingang)
               {
                  messageText = DitaText.BauteilFalschAngeschlossen_EingangAlsAusgang(
                     einbauteilMitZweiAnschlüssen.HauptBauteil.DisplayName, anderenAnschluss.ToString());
               }

               // If neither case matched, messageText is still null and nothing is reported.
               if (messageText != null)
               {
                  // The component is recorded before yielding, so later Einbauteile of it are
                  // filtered out even in the same section.
                  bauteileMitFalschenAnschlüssen.Add(einbauteilMitZweiAnschlüssen.HauptBauteil);
                  // Connector errors are always reported at Error level, unlike the direction
                  // messages, whose level can be overridden.
                  yield return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, messageText),
                                                            MessageLevel.Error);
               }
            }
         }
      }
   }
}

/*
 * Checks a circulation loop for content that is not allowed inside inliner pipes. Validate
 * collects three kinds of findings in a fixed order. First comes one message per disallowed
 * component on inner-pipe Teilstrecken, then one per disallowed component on jacket-pipe
 * Teilstrecken, then up to two messages for bends, one for drawn and one for fixed bend counts.
 * The two component queries only select components; AddInvalidBauteilToMsgCollection turns each
 * one into a message whose level depends on the component type. The query and bend methods are
 * public, so callers can also use them on their own.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ZirkulationsRelevanteRohre
{
    public class InlinerBauteilValidierungsRegel : ZirkulationsKreisValidierungsRegel
    {
        public InlinerBauteilValidierungsRegel() : base("Keine Einbauteile im Inliner",
                                                        "Prüft, ob sich nicht zulässige Bauteile im Inliner befinden")
        {
        }

        /// <summary>
        /// Returns a filled list rather than a lazy sequence, so the iterator helper is fully run
        /// before the method returns. An empty list means the loop passed all three checks.
        /// </summary>
        public override IEnumerable<IMessage> Validate(IZirkulationsKreis zirkulationskreis)
        {
            var validateResult = new List<IMessage>();

            //validates invalid 'Innenrohr' Teilstrecken
            validateResult.AddRange(this.AddInvalidBauteilToMsgCollection(this.GetInvalidInnenRohrBauteile(zirkulationskreis)));

            //validates invalid 'Außenrohr' Teilstrecken
            validateResult.AddRange(this.AddInvalidBauteilToMsgCollection(this.GetInvalidAußenRohrBauteile(zirkulationskreis)));

            //validates invalid 'Umlenkungen'
            validateResult.AddRange(this.ValidateInvalidUmlenkungen(zirkulationskreis));

            return validateResult;
        }

        /// <summary>
        /// Gibt alle ungültigen Bauteile des Teilstreckentyps 'Innenrohr' des übergebenen zirkulationskreises zurück.
        /// </summary>
        /// <param name="zirkulationskreis">Zirkulationskreis.</param>
        /// <returns>Alle Innenrohrbauteile, die für einen Inliner nicht zulässig sind.</returns>
        public IEnumerable<IRohrnetzBauteil> GetInvalidInnenRohrBauteile(IZirkulationsKreis zirkulationskreis)
        {
            // On an inner pipe, only pipe segments, generated components and the inliner head and
            // foot parts are allowed; every other component is returned. ToArray takes a snapshot
            // of all components of the inner-pipe Teilstrecken, while the final Where stays lazy
            // and is evaluated when the caller enumerates.
            return zirkulationskreis.Teilstrecken
                                    .Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerInnenrohr)
                                    .SelectMany(ts => ts.Bauteile)
                                    .ToArray()
                                    .Where(bauteil => !(bauteil is PipeSegment)
                                                      && !bauteil.IstGeneriertesBauteil
                                                      && !(bauteil is InlinerKopfBauteil)
                                                      && !(bauteil is InlinerFußBauteil));
        }

        /// <summary>
        /// Gibt alle ungültigen Bauteile des Teilstreckentyps 'Außenrohr' des übergebenen zirkulationskreises zurück.
        /// </summary>
        /// <param name="zirkulationskreis">Zirkulationskreis.</param>
        /// <returns>Alle Außenrohrbauteile, die für einen Inliner nicht zulässig sind.</returns>
        public IEnumerable<IRohrnetzBauteil> GetInvalidAußenRohrBauteile(IZirkulationsKreis zirkulationskreis)
        {
            // This uses the same filter as for the inner pipe, except that a BrandSchutzManschette
            // is also allowed on the jacket pipe. Example: a jacket Teilstrecke holding a pipe
            // segment, a BrandSchutzManschette and one other component that is not generated
            // yields only that other component.
            return zirkulationskreis.Teilstrecken
                                    .Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr)
                                    .SelectMany(ts => ts.Bauteile)
                                    .ToArray()
                                    .Where(bauteil => !(bauteil is
                                                          PipeSegment)
                                                      && !bauteil.IstGeneriertesBauteil
                                                     && !(bauteil is BrandSchutzManschette)
                                                      && !(bauteil is InlinerKopfBauteil)
                                                      && !(bauteil is InlinerFußBauteil));
        }

        /// <summary>
        /// Prüft, ob Inliner-Teilstrecken gezeichnete Umlenkungen enthalten.
        /// </summary>
        /// <param name="zirkulationskreis">Der ZirkulationsKreis in dem geprüft werden soll.</param>
        /// <returns>Invalide Teilstrecken als Meldung (ggf. leer).</returns>
        public IEnumerable<IMessage> ValidateInvalidUmlenkungen(IZirkulationsKreis zirkulationskreis)
        {
            var messages = new List<IMessage>();
            // Both inliner Teilstrecken types are checked for bends here, unlike the component
            // checks, which treat the two types separately.
            var inlinerTeilstrecken = zirkulationskreis.Teilstrecken.Where(ts =>
                                                                           ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr
                                                                           || ts.Merkmale.TeilstreckenTyp
                                                                           == TeilstreckenTyp.Trinkwasser.InlinerInnenrohr)
                                                       .ToArray();
            // Despite the 90 in the name, a Teilstrecke is selected if it has any drawn 45° or 90°
            // angle. All such Teilstrecken are reported together in one warning.
            var inlinerTeilstrecken90Gezeichnet = inlinerTeilstrecken.Where(
                                                                            i => i.Merkmale.GezeichneteAnzahlWinkel45Grad
                                                                                 > 0
                                                                                 || i.Merkmale.GezeichneteAnzahlWinkel90Grad
                                                                                 > 0)
                                                       .ToArray();

            if (inlinerTeilstrecken90Gezeichnet.Any())
            {
                var message = MessageFactory.CreateMessage(new
                                                               InvalidTeilstreckenException(inlinerTeilstrecken90Gezeichnet,
                                                                                            DitaTextFactory
                                                                                                .UnzulaessigeGezeichneteUmlenkungImInliner()),
                                                           MessageLevel.Warning);
                messages.Add(message);
            }

            // && binds tighter than ||, so a Teilstrecke matches when either the fixed 45° count
            // or the fixed 90° count is set and greater than zero. Example: a 45° count of null
            // and a 90° count of 2 matches, while both null or both 0 does not. A Teilstrecke with
            // both drawn and fixed angles appears in both warnings.
            var inlinerTeilstrecken90Editiert = inlinerTeilstrecken.Where(i =>
                                                                              i.Merkmale
                                                                               .FestgelegteAnzahlWinkel45Grad
                                                                                  .HasValue
                                                                              && i.Merkmale
                                                                                   .FestgelegteAnzahlWinkel45Grad
                                                                                   .Value
                                                                              > 0
                                                                              || i.Merkmale
                                                                                   .FestgelegteAnzahlWinkel90Grad
                                                                                     .HasValue
                                                                                 && i.Merkmale
                                                                                      .FestgelegteAnzahlWinkel90Grad
                                                                                      .Value
                                                                                 > 0)
                                                  .ToArray();

            if (inlinerTeilstrecken90Editiert.Any())
            {
                var message2 = MessageFactory.CreateMessage(new
                                                                InvalidTeilstreckenException(inlinerTeilstrecken90Editiert,
                                                                                             DitaTextFactory
                                                                                                 .UnzulaessigeEditierteUmlenkungImInliner()),
                                                            MessageLevel.Warning);
                messages.Add(message2);
            }

            return messages;
        }

        /// <summary>
        /// This lazy iterator produces one message per component, created only as the caller
        /// enumerates; AddRange in Validate enumerates it at once.
        /// </summary>
        private IEnumerable<IMessage> AddInvalidBauteilToMsgCollection(
            IEnumerable<IRohrnetzBauteil> rohrnetzBauteile)
        {
            foreach (var rohrnetzBauteil in rohrnetzBauteile)
            {
                var message =
                    DitaTextFactory.InlinerBauteilUngueltig(rohrnetzBauteil.DisplayName);

                MessageLevel messageLevel;

                // A MultiKupplungsBauteil in an inliner is reported as an error, and every other
                // disallowed component only as a warning.
                if (rohrnetzBauteil is MultiKupplungsBauteil)
                {
                    messageLevel = MessageLevel.Error;
                }
                else
                {
                    messageLevel = MessageLevel.Warning;
                }

                yield return MessageFactory.CreateMessage(new
                                                              InvalidBauteilException(rohrnetzBauteil, message),
                                                          messageLevel);
            }
        }
    }
}

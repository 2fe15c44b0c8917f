/*
 * Checks the height inputs of a gravity drainage system and yields messages for what is missing.
 * It looks for a sewer connection on the last section, in flow direction, of the system's first
 * flow path, and yields nothing when there is none. When that connection has no pipe invert, it
 * yields one information message, but only if the system has sewer or ground pipe sections. When
 * the invert is set, it collects the parts of those sections that lack a cover height and reports
 * them all in one warning.
 */
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Messages.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Höhenlagen
{
    public class HöhenlagenEingabenValidierungsRegel
    {
        internal IEnumerable<IMessage> ÜberprüfeAufGültigeEingaben(IAbwassersystem freispiegelSystem)
        {
            var anbindungsKanal = freispiegelSystem.Fließwege.First().TeilstreckenInFließrichtung.ToArray()
                .Cast<AbwasserTeilstrecke>().Last().Bauteile.OfType<AnbindungsKanal>().FirstOrDefault();
            if (anbindungsKanal == null)
            {
                yield break;
            }

            if (anbindungsKanal.RohrSohle == null)
            {
                // Without sewer or ground pipe sections, a missing invert needs no message.
                if (freispiegelSystem.Teilstrecken.All(ts =>
                        ts.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Kanal &&
                        ts.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Grundleitung))
                {
                    yield break;
                }

                yield return MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(anbindungsKanal,
                    DitaTextFactory.AW_FehlendeRohrSohle()), MessageLevel.Information);
            }
            else
            {
                // Distinct lists a component shared by several sections only once, so the warning
                // counts it once.
                var generischeKnoten = freispiegelSystem.Teilstrecken
                    .Where(ts => ts.Merkmale.TeilstreckenTyp.IstKanalOderGrundleitung())
                    .SelectMany(ts => ts.Bauteile.OfType<IBauteilHatDeckelHöhe>()).Distinct().ToArray();

                var bauteileOhneHöhe = new List<IRohrnetzBauteil>();
                foreach (var bauteil in generischeKnoten)
                {
                    if (bauteil.Deckelhöhe == null)
                    {
                        // A closed shaft may lack a cover height; any other component, or an open
                        // shaft, without one is collected.
                        if (bauteil is not ISchacht schacht || schacht.IstOffenerSchacht)
                        {
                            bauteileOhneHöhe.Add(bauteil.HauptBauteil);
                        }
                    }
                }

                if (bauteileOhneHöhe.Any())
                {
                    // One warning covers all collected parts, with their count in its text; three
                    // parts without a height give the count "3".
                    yield return MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(bauteileOhneHöhe,
                        DitaTextFactory.AW_FehlendeDeckelhoehe(bauteileOhneHöhe.Count.ToString())), MessageLevel.Warning);
                }
            }
        }
    }
}

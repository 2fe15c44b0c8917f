/*
 * Reports every wastewater section that may carry a gradient but has no drawn gradient recorded in
 * its design results. Sections that are not AbwasserTeilstrecke are filtered out by OfType. Each
 * offending section yields its own warning, which names that section's number.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
    public class AbwasserTeilstreckenZeichungsGefälleValidierungsRegel
    {
        public IEnumerable<IMessage> Validate(IEnumerable<Teilstrecke> alleTeilstrecken)
        {
            var messages = new List<IMessage>();

            foreach (var abwasserTeilstrecke in alleTeilstrecken.OfType<AbwasserTeilstrecke>())
            {
                // Eligibility comes entirely from CanHaveGefälle, so a section failing it is never
                // reported, whether or not a gradient was drawn.
                if (!TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(abwasserTeilstrecke))
                {
                    continue;
                }

                var abwasserTeilstreckenErgebnis = abwasserTeilstrecke.AuslegungsFall.GetAbwasserDaten();
                // Only presence counts: any value, including 0, passes, and just a missing
                // gradient (null) triggers the warning.
                if (abwasserTeilstreckenErgebnis.GezeichnetesGefälle.HasValue)
                {
                    continue;
                }

                // Wraps the single section so the warning points at it, and turns the section
                // number into text with ToString for the message.
                var teilstreckenTsGezeichnetesGefälleException = new InvalidTeilstreckenException(new[] { abwasserTeilstrecke },
                    Messages.Services.DitaTextFactory.AW_TsOhneGefaelle(abwasserTeilstrecke.Merkmale.TeilstreckenNummer.ToString()));

                var teilstreckenMessage = MessageFactory.CreateMessage(teilstreckenTsGezeichnetesGefälleException, MessageLevel.Warning);
                messages.Add(teilstreckenMessage);
            }

            return messages;
        }
    }
}

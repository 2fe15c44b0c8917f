/*
 * Reports an error for each flow-path section that holds a pipe separator but lacks a manual
 * shut-off on both sides of it. Each such section's installed parts are scanned in order, noting a
 * shut-off before the separator and stopping at the first shut-off after it. If none follows
 * inside the section, the sections leaving its design case stand in for the downstream side.
 * Downstream sections lacking a shut-off are named in the same message as the section itself.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung
{
    public class RohrTrennerValidationRule : ITeilstreckenModellValidationRule<TrinkwasserErfassungOptionen>
    {
        public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, TrinkwasserErfassungOptionen optionen)
        {
            return Validate(teilstreckenModell.FließwegTeilstrecken);
        }

        internal IEnumerable<IMessage> Validate(IEnumerable<Teilstrecke> teilstrecken)
        {
            List<IMessage> messages = new List<IMessage>();
            // Only sections with at least one separator are checked; all others produce no
            // message.
            List<Teilstrecke> teilstreckenList = teilstrecken.Where(ts => ts.Einbauteile.OfType<RohrTrenner>().Any()).ToArray().ToList();

            foreach (Teilstrecke teilstrecke in teilstreckenList)
            {
                bool hasAbsperrung = false;
                bool absperrungAfterRohrTrenner = false;
                bool rohrTrennerFound = false;

                // Order matters here: a shut-off seen before any separator only sets
                // hasAbsperrung, while the first one seen after a separator counts as the
                // downstream shut-off and ends the scan.
                foreach (Einbauteil einbauteil in teilstrecke.Einbauteile)
                {
                    if (einbauteil is IManuellesAbsperrBauteil)
                    {
                        if (rohrTrennerFound)
                        {
                            absperrungAfterRohrTrenner = true;
                            break;
                        }

                        hasAbsperrung = true;
                    }
                    else if (einbauteil is RohrTrenner)
                    {
                        rohrTrennerFound = true;
                    }
                }

                var teilstreckenToReportMessageFor = new List<Teilstrecke> { teilstrecke };
                // With no shut-off after the separator inside the section, the downstream side
                // counts as covered only if every outgoing section has one. For example, with
                // three outgoing sections and one lacking a shut-off, that one joins the report
                // list and the error stays. With no outgoing sections the flag stays false, so the
                // error is raised.
                if (!absperrungAfterRohrTrenner)
                {
                    Teilstrecke[] abgehendeTeilstrecken = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.ToArray();
                    if (abgehendeTeilstrecken.Length > 0)
                    {
                        Teilstrecke[] downStreamTeilstreckenWithoutAbsperrung =
                            abgehendeTeilstrecken.Where(ts => !ts.Einbauteile.OfType<IManuellesAbsperrBauteil>().Any()).ToArray();

                        if (downStreamTeilstreckenWithoutAbsperrung.Any())
                        {
                            teilstreckenToReportMessageFor.AddRange(downStreamTeilstreckenWithoutAbsperrung);
                        }
                        else
                        {
                            absperrungAfterRohrTrenner = true;
                        }
                    }
                }

                // Both sides are required: a section with only a downstream shut-off still errors
                // because hasAbsperrung is false.
                if (!(hasAbsperrung && absperrungAfterRohrTrenner))
                {
                    IMessage message = MessageFactory.CreateMessage(new FehlendesBauteilInTeilstreckenException("VENTIL", teilstreckenToReportMessageFor,
                        DitaTextFactory.TW_RohrTrennerAbsperrungFehlt()),
                        MessageLevel.Error);
                    messages.Add(message);
                }
            }
            return messages;
        }
    }
}

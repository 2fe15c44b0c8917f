/*
 * Finds rainwater pipe segments inside buildings that have no insulation, or whose insulation has
 * calculation type Zustand_0, and reports them together as one hint.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    internal class RegenwasserDämmungsValidierungsRegel : ServiceRule,
        IAbwasserResultValidationRule
    {
        public RegenwasserDämmungsValidierungsRegel()
            : base("Regenwasserrohre-Dämmungsvalidierung",
                "Regenwasserrohre-Dämmungsvalidierung")
        {
        }

        /// <summary>
        /// This is an iterator, so the filter runs only when the result is enumerated, and it
        /// yields at most one message.
        /// </summary>
        public IEnumerable<Messages.Contracts.IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis,
            AbwasserOptionen validationOptions)
        {
            // A segment is critical when its medium is rainwater-compatible, its design case is
            // neither outside buildings nor a sewer line, and it has no insulation or Zustand_0
            // insulation.
            var kritischeTeilstrecken = auslegungsErgebnis.Teilstrecken
                .Where(ts => ts.Medium.IstRegenwasserKompatiblesMedium() &&
                             !ts.AuslegungsFall.GetAbwasserDaten().IstAußerhalbVonGebäudenOderKanalleitung)
                .Where(ts => ts.Dämmung == null || ts.Dämmung.DämmstoffBerechnungsArt == DämmstoffBerechnungsArt.Zustand_0).ToArray();
            // The array lets Any and the exception share one evaluation, and the message is issued
            // at hint level, not error level.
            if (kritischeTeilstrecken.Any())
                yield return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(kritischeTeilstrecken,
                        Messages.Services.DitaTextFactory.RW_DaemmungInnenliegend(), null), Messages.Contracts.MessageLevel.Hinweis);
        }
    }
}

/*
 * Warns for each vacuum flow path whose Einzelanschlussleitung sections together exceed 15 m.
 * Execute is an iterator, so paths are only checked as the caller enumerates the result. Each path
 * yields at most one message from ValidiereEinzelanschlussLänge.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Vakuum
{
    internal class VakuumEinzelanschlussLängenValidierung : AbwasserTeilstreckenModellValidationRule
    {
        /// <summary>
        /// Limit for the summed length; exactly 15 m passes because the comparison is strict.
        /// </summary>
        public static readonly Länge MaxEinzelanschlussLänge = Länge.FromMeter(15);

        public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            var fließWegeVakuum = teilstreckenModell.Fließwege.OfType<IVakuumFließweg>();
            foreach (var fließweg in fließWegeVakuum)
            {
                var message = this.ValidiereEinzelanschlussLänge(fließweg);
                if (message != null)
                    yield return message;
            }
        }

        internal IMessage ValidiereEinzelanschlussLänge(IVakuumFließweg fließweg)
        {
            // All Einzelanschlussleitung sections of the path are collected, wherever they sit
            // along it, and their lengths are summed. For example, sections of 10 m and 6 m give
            // 16 m, which produces a warning listing both sections.
            Teilstrecke[] einzelanschlussLeitung = fließweg.TeilstreckenInFließrichtung
                .Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung).ToArray();

            Länge längeDerEinzelteilstrecken = einzelanschlussLeitung.Sum(ts => ts.Länge);
            if (längeDerEinzelteilstrecken > MaxEinzelanschlussLänge)
            {
                // The limit is formatted in metres for the warning text.
                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(einzelanschlussLeitung, DitaTextFactory.AW_VAC_MaxLaengeEinzelanschluss(MaxEinzelanschlussLänge.GetGlobalDisplayStringInM())),
                    MessageLevel.Warning);
            }

            return null;
        }
    }
}

/*
 * Checks vacuum flow paths, grouped by the condensate collection tank they drain to, and returns
 * warnings. Execute keeps each IVakuumFließweg that has a tank and groups the paths by that tank.
 * For each group it runs two checks and keeps any non-null result. The first compares the summed
 * Einzelanschlussleitung lengths of the paths with each other. The second requires the
 * Sammelanschlussleitung length of the group's first path to lie within two fixed limits, and all
 * messages are returned as one list.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Vakuum
{
    internal class TeilstreckenLängenProSammeltankValidierung : AbwasserTeilstreckenModellValidationRule
    {
        /// <summary>
        /// Limits for the summed Sammelanschlussleitung length. A total exactly equal to either
        /// limit passes, because ValidiereSammelanschlussLänge rejects only values strictly outside
        /// them.
        /// </summary>
        public static readonly Länge MaxSammelanschlussLänge = Länge.FromMeter(15);
        public static readonly Länge MinSammelanschlussLänge = Länge.FromMeter(2);
        
        public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            var messages = new List<IMessage>();
            // Paths without a tank are dropped before grouping, so no group has a null key. Paths
            // share a group when their returned tanks compare equal.
            var fließWegeVakuum = teilstreckenModell.Fließwege.OfType<IVakuumFließweg>()
                .Where(fw => fw.TryGetKondensatSammeltank() != null)
                .GroupBy(fw => fw.TryGetKondensatSammeltank());

            foreach (var gruppierteFließWege in fließWegeVakuum)
            {
                // Builds one array per path in the group, holding that path's
                // Einzelanschlussleitung sections in the order of fw.Teilstrecken.
                var einzelanschlüsse =
                    gruppierteFließWege.Select(fw => fw.Teilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung).ToArray())
                    .ToArray();
                
                var message = this.ValidateEinzelanschlussleitungenProSammeltank(einzelanschlüsse);
                if (message != null)
                {
                    messages.Add(message);
                }

                // Only the group's first path is measured here, so the other paths of the same
                // tank do not affect this check.
                message = this.ValidiereSammelanschlussLänge(gruppierteFließWege.First());
                if (message != null)
                {
                    messages.Add(message);
                }
            }

            return messages;
        }

        /// <summary>
        /// Warns when, among the per-path connection lines of one tank, the smallest summed length
        /// is less than half the greatest.
        /// </summary>
        internal IMessage ValidateEinzelanschlussleitungenProSammeltank(AbwasserTeilstrecke[][] einzelanschlussleitungenProSammeltank)
        {
            // With fewer than two paths there is nothing to compare.
            if (einzelanschlussleitungenProSammeltank.Length < 2)
            {
                return null;
            }

            Länge? kürzeste = null;
            Länge? längste = null;
            AbwasserTeilstrecke[] längsteTeilstrecken = null;
            AbwasserTeilstrecke[] kürzesteTeilstrecken = null;

            // After the loop, kürzeste holds the greatest total and längsteTeilstrecken its
            // sections, while längste holds the smallest total and kürzesteTeilstrecken its
            // sections. Because the comparisons are strict, the first path reaching a value is
            // kept on ties.
            foreach (var einzelanschlussleitung in einzelanschlussleitungenProSammeltank)
            {
                var länge = einzelanschlussleitung.Sum(ts => ts.Länge);
                if (!kürzeste.HasValue || länge > kürzeste.Value)
                {
                    längsteTeilstrecken = einzelanschlussleitung;
                    kürzeste = länge;
                }
                if (!längste.HasValue || länge < längste.Value)
                {
                    kürzesteTeilstrecken = einzelanschlussleitung;
                    längste = länge;
                }
            }

            // Example: totals of 3 m and 8 m give 3 / 8 = 0.375, so a warning naming both lines is
            // raised. Totals of 5 m and 8 m give 0.625 and pass.
            if (längste / kürzeste < 0.5)
            {
                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(kürzesteTeilstrecken.Concat(längsteTeilstrecken).ToArray(),
                        DitaTextFactory.AW_VakuumEinzelanschlussleitungLängenProSammler()),
                    MessageLevel.Warning);
            }

            return null;
        }

        internal IMessage ValidiereSammelanschlussLänge(IVakuumFließweg fließweg)
        {
            // Sections are taken in flow direction and summed. For example, a 1.5 m total is below
            // 2 m and a 16 m total is above 15 m; both produce a warning naming these sections.
            var sammelteilstrecken = fließweg.TeilstreckenInFließrichtung.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelanschlussleitung).ToArray();

            Länge längeDerSammelteilstrecken = sammelteilstrecken.Sum(ts => ts.Länge);
            if (längeDerSammelteilstrecken > MaxSammelanschlussLänge || längeDerSammelteilstrecken < MinSammelanschlussLänge)
            {
                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(sammelteilstrecken,
                        DitaTextFactory.AW_VAC_LaengenSammelanschluss(MinSammelanschlussLänge.GetGlobalDisplayStringInM(), MaxSammelanschlussLänge.GetGlobalDisplayStringInM())),
                    MessageLevel.Warning);
            }

            return null;
        }
    }
}

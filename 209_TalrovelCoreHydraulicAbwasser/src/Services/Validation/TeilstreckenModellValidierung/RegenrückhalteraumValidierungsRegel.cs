/*
 * Checks the rain-water and wastewater flow paths of a section model against rules for retention
 * spaces (Regenrückhalteraum). Execute keeps only flow paths of medium Regenwasser or Abwasser. It
 * then reports each path that has more than one section containing a retention space. Only if that
 * check produces no message does it check that all paths sharing a drainage-area designation reach
 * the same retention space. Both checks produce error-level messages that name the components
 * involved.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
    internal class RegenrückhalteraumValidierungsRegel : AbwasserTeilstreckenModellValidationRule
    {
        #region IAbwasserTeilstreckenModellValidationRule Member

        public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell,
            AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            var fließwegeVonRegenwasserMedien = teilstreckenModell.MedienÜbergreifendeFließwege
                .Where(fw => fw.Medium == Common.Domaintypes.Hydraulik.Medium.Regenwasser || fw.Medium == Common.Domaintypes.Hydraulik.Medium.Abwasser).ToArray();
            // ToList runs the lazy iterator once, so Any and AddRange work on the same
            // materialized list.
            var messages = PrüfeOb1RegenrückhalteraumProFließweg(fließwegeVonRegenwasserMedien).ToList();
            if (!messages.Any())
            {
                messages.AddRange(PrüfeObAlleAbläufeInDenselbenRückhalteraumMünden(fließwegeVonRegenwasserMedien));
            }
            return messages;
        }

        internal IEnumerable<IMessage> PrüfeOb1RegenrückhalteraumProFließweg(
            IEnumerable<IAbwasserFließweg> regenwasserFließwege)
        {
            // For each flow path, this collects, in flow direction, the sections whose components
            // include a retention space, and keeps only arrays of length two or more. Distinct
            // with the comparer collapses identical section sequences, so two paths that pass the
            // same retention sections yield one message instead of two.
            var fließwegeMitMehrAlsEinemRegenrückhalteraum = (from fw in regenwasserFließwege
                                                              let tees = (fw).TeilstreckenInFließrichtung()
                                                              let teesMitRegenrückhalteraum = tees.Where(ts => ts.Bauteile.OfType<Regenrückhalteraum>().Any()).ToArray()
                                                              where teesMitRegenrückhalteraum.Length > 1
                                                              select teesMitRegenrückhalteraum).Distinct(new TeilstreckenArrrayComparer()).ToArray();

            foreach (var teilstrecke in fließwegeMitMehrAlsEinemRegenrückhalteraum)
            {
                // The message lists every retention space across those sections; for example, two
                // sections holding one each give two components.
                var regenrückhalteräumeAufFließweg = teilstrecke.SelectMany(ts => ts.Bauteile.OfType<Regenrückhalteraum>()).ToArray();
                yield return MessageFactory.CreateMessage(
                    new InvalidBauteilExceptionWithoutDeleteQuickFix(regenrückhalteräumeAufFließweg, DitaTextFactory.AW_Nur1RegenrueckhalteraumProFliessweg(), null),
                    MessageLevel.Error);
            }
        }

        /// <summary>
        /// Treats two section arrays as equal when they hold equal sections in the same order.
        /// </summary>
        private class TeilstreckenArrrayComparer : IEqualityComparer<Teilstrecken.Teilstrecke[]>
        {
            public bool Equals(Teilstrecken.Teilstrecke[] x, Teilstrecken.Teilstrecke[] y)
            {
                if (ReferenceEquals(x, y))
                    return true;
                else if (x is null)
                    return false;
                else if (y is null)
                    return false;
                else
                    return x.SequenceEqual(y);
            }

            /// <summary>
            /// Hashing uses only the first section's id, so arrays starting with the same section
            /// share a bucket and are then told apart by SequenceEqual. Empty arrays hash to 0,
            /// though the caller only passes arrays with more than one element.
            /// </summary>
            public int GetHashCode(Teilstrecken.Teilstrecke[] obj)
            {
                if (!obj.Any())
                    return 0;
                return obj.First().TeilstreckenId.GetHashCode();
            }
        }

        /// <summary>
        /// Prüft, ob alle Abläufe einer Entwässerungsfläche in denselben Regenrückhalteraum münden.
        /// </summary>
        internal IEnumerable<IMessage> PrüfeObAlleAbläufeInDenselbenRückhalteraumMünden(
            IEnumerable<IAbwasserFließweg> regenwasserFließwege)
        {
            // An array argument is reused rather than copied. Paths whose drainage object lacks a
            // drainage-area designation, or has a null or empty one, are dropped before grouping
            // by designation.
            var EffGroupedByEntwässerungsfläche = (from fw in regenwasserFließwege as IAbwasserFließweg[] ?? regenwasserFließwege.ToArray()
                                                   let ablauf = fw.TryGetEntwässerungsObjekt() as IHatEntwässerungsflächenbezeichnung
                                                   where !string.IsNullOrEmpty(ablauf?.Entwässerungsflächenbezeichnung)
                                                   select new { Fließweg = fw, FlächenId = ablauf.Entwässerungsflächenbezeichnung })
                                                   .GroupBy(eff => eff.FlächenId, eff => eff.Fließweg);

            var messages = new List<IMessage>();
            foreach (var entwässerungsfläche in EffGroupedByEntwässerungsfläche)
            {
                // Each group holds at least one path, so First in the helper has an element.
                var msg = PrüfeFließwegeVonEntwässerungsfläche(entwässerungsfläche.Key, entwässerungsfläche.ToArray());
                if (msg != null)
                    messages.Add(msg);
            }
            return messages;
        }


        private IMessage PrüfeFließwegeVonEntwässerungsfläche(string entwässerungsFlächenId, IAbwasserFließweg[] fließwege)
        {
            var firstFließweg = fließwege.First();
            // Every other path's retention space is compared with the first path's using ==. A
            // single-path group leaves Skip(1) empty, so All is true and no message results. For
            // three paths reaching A, A and B, the check fails and the message names all three
            // drainage objects.
            var regenrückhalteraum = firstFließweg.TryGetRegenrückhalteraum();
            if (fließwege.Skip(1)
                       .All(fw => regenrückhalteraum == fw.TryGetRegenrückhalteraum()))
            {
                return null;
            }
            return MessageFactory.CreateMessage(
                new InvalidBauteilExceptionWithoutDeleteQuickFix(
                    fließwege.Select(fw => fw.TryGetEntwässerungsObjekt()).ToArray(), DitaTextFactory.AW_AlleAblaeufeInDenselbenRueckhalteraum(entwässerungsFlächenId), null),
                MessageLevel.Error);
        }
        #endregion
    }
}

/*
 * Supplies the selectable drainage section types for a medium and the DIN-based options for each
 * of them. CreateBelüftungsTypen asks the validator about each pipe kind and turns every accepted
 * kind into an entry for its flow regime. For a downpipe it adds a second, ventilated entry when
 * ventilation makes sense for the medium. GetDinValues feeds each of these entries through
 * CreateSchmutzwasserTeilstreckenTyp. That method hands the entry to DinBerechnungen.Initialize,
 * so the number of options always matches the number of types and is zero when none are valid.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    public static class DefaultAbwasserTeilstreckenOptions
    {
        public static readonly HashSet<Medium> FreispiegelMedien = new HashSet<Medium>
            {
                Medium.Schmutzwasser,
                Medium.Abwasser,
                Medium.Regenwasser,
                Medium.Mischwasser,
                Medium.Rigolenversickerung
            };

        public static readonly HashSet<Medium> DruckentwässerungsMedien = new HashSet<Medium>
            {
                Medium.DruckentwässerungAbwasser,
                Medium.DruckentwässerungMischwasser
            };

        /// <summary>
        /// Builds the section types offered for a medium, in a fixed order: Grundleitung,
        /// Kanal, Sammelleitung, Fallleitung, Einzelanschlussleitung, each by its flow regime;
        /// pipe kinds of one regime share one entry. Types the validator rejects for the medium
        /// are skipped, so the result can be empty.
        /// </summary>
        public static IEnumerable<BelüftbarerAbwasserTeilstreckenTyp> CreateBelüftungsTypen(Medium medium)
        {
            var optionen = new List<BelüftbarerAbwasserTeilstreckenTyp>();

            if (TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(TeilstreckenTyp.Abwasser.Grundleitung, medium))
            {
                optionen.Add(new BelüftbarerAbwasserTeilstreckenTyp(medium, AbwasserTeilstreckenOptionsExtensions.ZuStrömungsTyp(TeilstreckenTyp.Abwasser.Grundleitung, medium), false));
            }

            if (TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(TeilstreckenTyp.Abwasser.Kanal, medium))
            {
                optionen.Add(new BelüftbarerAbwasserTeilstreckenTyp(medium, AbwasserTeilstreckenOptionsExtensions.ZuStrömungsTyp(TeilstreckenTyp.Abwasser.Kanal, medium), false));
            }

            if (TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(TeilstreckenTyp.Abwasser.Sammelleitung, medium))
            {
                optionen.Add(new BelüftbarerAbwasserTeilstreckenTyp(medium, AbwasserTeilstreckenOptionsExtensions.ZuStrömungsTyp(TeilstreckenTyp.Abwasser.Sammelleitung, medium), false));
            }

            if (TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(TeilstreckenTyp.Abwasser.Fallleitung, medium))
            {
                optionen.Add(new BelüftbarerAbwasserTeilstreckenTyp(medium, AbwasserTeilstreckenOptionsExtensions.ZuStrömungsTyp(TeilstreckenTyp.Abwasser.Fallleitung, medium), false));
                // The ventilated downpipe entry is only considered after the unventilated one has
                // been added, so it always follows it in the list.
                if (BelüftbarerAbwasserTeilstreckenTyp.GetIstBelüftungSinnvollFürMedium(medium))
                {
                    optionen.Add(new BelüftbarerAbwasserTeilstreckenTyp(medium, AbwasserTeilstreckenOptionsExtensions.ZuStrömungsTyp(TeilstreckenTyp.Abwasser.Fallleitung, medium), true));
                }
            }

            if (TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, medium))
            {
                optionen.Add(new BelüftbarerAbwasserTeilstreckenTyp(medium, AbwasserTeilstreckenOptionsExtensions.ZuStrömungsTyp(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, medium), false));
            }

            // GroupBy emits its groups in the order their keys first appear, and First keeps the
            // earliest entry of each group. The fixed order therefore survives deduplication. For
            // example, if Grundleitung and Kanal map to the same regime, only the Grundleitung
            // entry remains, in its original position.
            return optionen.GroupBy(o => (o.TeilstreckenTyp, o.IsBelüftet)).Select(g => g.First()).ToList();
        }

        public static IEnumerable<AbwasserTeilstreckeOptionen> GetDinValues(Medium medium)
        {
            // The dictionary has a single entry that marks only the requested medium as calculated
            // by DIN. The same instance is passed to every call in the loop.
            var mediumNachDinBerechnen = new Dictionary<Medium, bool>{{ medium, true }};
            var results = new List<AbwasserTeilstreckeOptionen>();
            // One option is produced per entry from CreateBelüftungsTypen, so an empty type list
            // yields an empty result.
            foreach (var teilstreckenTyp in CreateBelüftungsTypen(medium))
            {
                var schmutzwasserTyp = CreateSchmutzwasserTeilstreckenTyp(teilstreckenTyp, mediumNachDinBerechnen);
                results.Add(schmutzwasserTyp);
            }

            return results;
        }

        public static AbwasserTeilstreckeOptionen CreateSchmutzwasserTeilstreckenTyp
        (
            BelüftbarerAbwasserTeilstreckenTyp teilstreckenTyp,
            IDictionary<Medium, bool> mediumNachDinBerechnen)
        {
            return DinBerechnungen.Initialize(teilstreckenTyp, mediumNachDinBerechnen);
        }
    }
}

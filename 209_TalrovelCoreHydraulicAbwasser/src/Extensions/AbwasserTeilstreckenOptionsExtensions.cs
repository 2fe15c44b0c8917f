/*
 * Resolves the section design values (filling degree, velocity, slope) for one medium, preferring
 * user options over DIN defaults. GetAbwasserTeilstreckeOptions walks the default entries and asks
 * TryGetAbwasserTeilstreckeOptions for a user entry with the same section type and ventilation.
 * Its out flag reports whether every entry came from the defaults. The lookup first maps a pipe
 * kind to its flow regime through ZuStrömungsTyp, because user options are keyed by regime.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class AbwasserTeilstreckenOptionsExtensions
    {
        public static IEnumerable<AbwasserTeilstreckeOptionen> GetAbwasserTeilstreckeOptions(this AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions, Medium medium, out bool mediumNachDinBerechnen)
        {
            var abwasserTeilstrecken = new List<AbwasserTeilstreckeOptionen>();

            var dinValuesOptions = DefaultAbwasserTeilstreckenOptions.GetDinValues(medium);

            // The flag starts true and turns false on the first user entry found; with no default
            // entries it stays true and the list is empty.
            mediumNachDinBerechnen = true;
            foreach (var teilstreckenOption in dinValuesOptions)
            {
                // A null IsBelüftet in the default entry is looked up as not ventilated.
                var userOptions = abwasserTeilstreckenOptions.TryGetAbwasserTeilstreckeOptions(medium, (TeilstreckenTyp)teilstreckenOption.TeilstreckenTyp.TeilstreckenTyp, teilstreckenOption.TeilstreckenTyp.IsBelüftet.GetValueOrDefault());
                if (userOptions is not null)
                {
                    mediumNachDinBerechnen = false;
                    abwasserTeilstrecken.Add(userOptions);
                }
                else
                {
                    // The default entry is copied into a new options object with the same type and
                    // three values.
                    abwasserTeilstrecken.Add(new AbwasserTeilstreckeOptionen(teilstreckenOption.TeilstreckenTyp,
                        teilstreckenOption.Füllungsgrad, teilstreckenOption.Geschwindigkeit, teilstreckenOption.Gefälle));
                }
            }

            return abwasserTeilstrecken;
        }

        public static AbwasserTeilstreckeOptionen? TryGetAbwasserTeilstreckeOptions(this AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions, Medium medium, TeilstreckenTyp teilstreckenTyp, bool istBelüftet)
        {
            // The options are kept by flow regime (206), the sections by pipe kind.
            var strömungsTyp = teilstreckenTyp.IsAbwasser() ? ZuStrömungsTyp(teilstreckenTyp.AsAbwasser(), medium) : teilstreckenTyp;
            // An entry counts only when both its regime and its medium match.
            var optionsForTheRequestedTeilstrecken = abwasserTeilstreckenOptions.AbwasserTeilstreckeOptionen.Where(o => (TeilstreckenTyp)o.TeilstreckenTyp.TeilstreckenTyp == strömungsTyp && o.TeilstreckenTyp.Medium == medium).ToArray();

            if (!optionsForTheRequestedTeilstrecken.Any())
                return null;

            // A single match is returned whatever its ventilation flag says.
            if (optionsForTheRequestedTeilstrecken.Length == 1)
                return optionsForTheRequestedTeilstrecken.Single();

            // With several matches, the one whose flag equals istBelüftet wins; a null flag never
            // equals it, so the result is null if no flag matches.
            return optionsForTheRequestedTeilstrecken.FirstOrDefault(o => o.TeilstreckenTyp.IsBelüftet == istBelüftet);
        }

        /// <summary>
        /// The flow regime of a pipe kind after DIN 1986-100: connection pipes run in ("anlaufend"),
        /// collecting, ground and sewer pipes run full ("laufend"), stacks fall. Vent and pressure
        /// pipes have no regime; they keep their own kind and so find no option.
        /// </summary>
        public static TeilstreckenTyp.Abwasser ZuStrömungsTyp(TeilstreckenTyp.Abwasser rohrTyp, Medium medium)
        {
            var regen = medium.IstRegenwasserKompatiblesMedium();
            switch (rohrTyp)
            {
                case TeilstreckenTyp.Abwasser.Einzelanschlussleitung:
                case TeilstreckenTyp.Abwasser.Sammelanschlussleitung:
                    // Example: a Sammelanschlussleitung carrying a rain-compatible medium gives
                    // RegenwasserAnlaufend, any other medium gives SchmutzwasserAnlaufend.
                    return regen ? TeilstreckenTyp.Abwasser.RegenwasserAnlaufend : TeilstreckenTyp.Abwasser.SchmutzwasserAnlaufend;
                case TeilstreckenTyp.Abwasser.Sammelleitung:
                case TeilstreckenTyp.Abwasser.Grundleitung:
                case TeilstreckenTyp.Abwasser.Kanal:
                case TeilstreckenTyp.Abwasser.Kanalanschluss:
                    return regen ? TeilstreckenTyp.Abwasser.RegenwasserLaufend : TeilstreckenTyp.Abwasser.SchmutzwasserLaufend;
                case TeilstreckenTyp.Abwasser.Fallleitung:
                case TeilstreckenTyp.Abwasser.Fallleitungsverzug:
                    // Stacks get the foul-water falling regime even for rain-compatible media.
                    return TeilstreckenTyp.Abwasser.SchmutzwasserFallend;
                default:
                    return rohrTyp;
            }
        }

    }
}

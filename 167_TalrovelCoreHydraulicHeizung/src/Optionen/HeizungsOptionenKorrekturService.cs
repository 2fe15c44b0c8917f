/*
 * Brings stored heating options up to the current layout by rebuilding the immutable option tree.
 * Every part is copied unchanged except two. Execute descends through the calculation and
 * dimensioning options to the pipe-section types, where Fallleitung, Abwasserleitung and
 * AbwasserleitungKlebemuffe are appended when no existing type has that medium. Separately, it
 * renames symbol mappings whose id starts with the old prefix. All other settings are passed
 * through as the same references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Heizung.Optionen
{
    public class HeizungsOptionenKorrekturService
    {
        /// <summary>
        /// Only this prefix is replaced. A mapping renamed to the new prefix no longer starts with
        /// the old one, so running the correction again changes no mapping.
        /// </summary>
        const string AlterErzeugerLeitungsIdPrefix = "Wärmeerzeugerleitung";
        const string NeuerErzeugerLeitungsIdPrefix = "Erzeugerleitung";

        /// <summary>
        /// Returns a new HeizungsOptionen even when nothing needed correcting, and builds it
        /// without assigning to the argument.
        /// </summary>
        public static HeizungsOptionen Execute(HeizungsOptionen opts)
        {

            var neueHeizungsOptionen = new HeizungsOptionen(
                opts.HeizungsErfassungsOptionen,
                KorrigiereHeizungsBerechnungsOptionen(opts.HeizungsBerechnungsOptionen),
                opts.HerstellerId, opts.OptionenSindKonfiguriert, opts.ExpertenOptionenAktiv,
                KorrigiereSymbolToProduktfolgeMappings(opts.SymbolToProduktfolgeMappings),
                opts.AusgeblendeteRohre,
                opts.VerlegeArten);

            return neueHeizungsOptionen;
        }

        private static HeizungsBerechnungsOptionen
            KorrigiereHeizungsBerechnungsOptionen(HeizungsBerechnungsOptionen opts)
        {
            return new HeizungsBerechnungsOptionen(
                KorrigiereHeizungsDimensionierungsOptionen(opts.DimensioningOptions),
                opts.AbgleichOptions,
                opts.SystemTemperaturOptions,
                opts.TrinkwasserErwärmungsOptionen,
                opts.HeizungsBauteilEigenschaftenOptionen);
        }

        private static HeizungsDimensionierungsOptionen KorrigiereHeizungsDimensionierungsOptionen(
            HeizungsDimensionierungsOptionen opts)
        {
            return new HeizungsDimensionierungsOptionen(
                opts.FluidIdHeizung,
                opts.FluidIdKälte,
                opts.UnterBerücksichtigungVonZetawertenDimensionieren,
                opts.NetzabschnittOptionen,
                opts.TrinkwasserErwärmungsOptionen,
                KorrigiereTeilstreckenTypSpezifischeOptionen(opts.TeilstreckenTypSpezifischeOptionen),
                opts.BauteileOptions);
        }

        private static TeilstreckenTypSpezifischeOptionen KorrigiereTeilstreckenTypSpezifischeOptionen(
            TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            // Each call may replace the variable with a new instance, so the next check also sees
            // the media added by the previous calls.
            TryAddTeilstreckenTypSpezifischeOptionen(Medium.Fallleitung, ref teilstreckenTypSpezifischeOptionen);
            TryAddTeilstreckenTypSpezifischeOptionen(Medium.Abwasserleitung, ref teilstreckenTypSpezifischeOptionen);
            TryAddTeilstreckenTypSpezifischeOptionen(Medium.AbwasserleitungKlebemuffe, ref teilstreckenTypSpezifischeOptionen);

            return teilstreckenTypSpezifischeOptionen;
        }

        private static bool TryAddTeilstreckenTypSpezifischeOptionen(Medium medium, ref TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            // A medium that is already present is left alone, which keeps its existing settings.
            // Otherwise options for just that medium are created with the same factory and Heizung
            // type that HeizungsOptionenDefaults uses.
            if (teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m => m.Medium == medium) == null)
            {
                var neueOptionen = TeilstreckenOptionenFactory.CreateOptions(new[] { medium }, typeof(Talrovel.Core.Hydraulic.Teilstrecken.TeilstreckenTyp.Heizung));

                // New types are appended after the existing ones, which keeps their order, and the
                // DämmNormId is carried over. The ref parameter hands the new instance back to the
                // caller.
                teilstreckenTypSpezifischeOptionen
                    = new TeilstreckenTypSpezifischeOptionen(teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.Concat(neueOptionen.TeilstreckenTypen).ToArray(),
                        teilstreckenTypSpezifischeOptionen.DämmNormId);

                return true;
            }

            return false;
        }

        private static SymbolToProduktfolgeMappingOptionen[] KorrigiereSymbolToProduktfolgeMappings(SymbolToProduktfolgeMappingOptionen[] mappings)
        {
            // Set once any mapping is renamed. When none is renamed, the original array itself is
            // returned instead of the copy.
            bool hatGrundEinstellung = false;
            var ergebnis = new List<SymbolToProduktfolgeMappingOptionen>();

            foreach (var mapping in mappings)
            {
                if (mapping.SymbolId.StartsWith(AlterErzeugerLeitungsIdPrefix))
                {
                    // For example, "Wärmeerzeugerleitung_1" keeps the rest "_1" and becomes
                    // "Erzeugerleitung_1", and an id equal to the bare prefix becomes
                    // "Erzeugerleitung".
                    var idRest = mapping.SymbolId.Substring(AlterErzeugerLeitungsIdPrefix.Length);
                    var neueErzeugerLeitungsId = NeuerErzeugerLeitungsIdPrefix + idRest;

                    // The constructor takes the ProduktfolgeId first and the symbol id second. The
                    // ProduktfolgeId is kept, and the mapping keeps its position in the result.
                    ergebnis.Add(new SymbolToProduktfolgeMappingOptionen(mapping.ProduktfolgeId, neueErzeugerLeitungsId));
                    hatGrundEinstellung = true;
                }
                else
                {
                    ergebnis.Add(mapping);
                }
            }

            return hatGrundEinstellung
                ? ergebnis.ToArray()
                : mappings;
        }
    }
}

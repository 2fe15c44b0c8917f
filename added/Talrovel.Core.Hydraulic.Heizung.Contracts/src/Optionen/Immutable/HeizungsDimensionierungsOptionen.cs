/*
 * Collects the inputs for sizing a heating or cooling network: a fluid id for each, a flag for
 * including zeta values, per-section limits, drinking-water heating settings, section-type
 * settings and component limits. Every value is fixed by the constructor and read through get-only
 * properties.
 */
using System;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    /// <summary>
    /// Vorgaben für die Dimensionierung eines Heizungs- oder Kältenetzes.
    /// </summary>
    [Serializable]
    public class HeizungsDimensionierungsOptionen
    {
        public HeizungsDimensionierungsOptionen(FluidId fluidIdHeizung, FluidId fluidIdKälte,
            bool unterBerücksichtigungVonZetawertenDimensionieren, NetzabschnittOptionen[] netzabschnittOptionen,
            TrinkwasserErwärmungsOptionen trinkwasserErwärmungsOptionen,
            TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, HeizungsBauteileOptionen bauteileOptions)
        {
            FluidIdHeizung = fluidIdHeizung;
            FluidIdKälte = fluidIdKälte;
            UnterBerücksichtigungVonZetawertenDimensionieren = unterBerücksichtigungVonZetawertenDimensionieren;
            // The caller's array is stored as is, not copied. Nothing here rules out a null array
            // or two entries for the same HeizungsNetzabschnitt.
            NetzabschnittOptionen = netzabschnittOptionen;
            TrinkwasserErwärmungsOptionen = trinkwasserErwärmungsOptionen;
            TeilstreckenTypSpezifischeOptionen = teilstreckenTypSpezifischeOptionen;
            BauteileOptions = bauteileOptions;
        }

        public FluidId FluidIdHeizung { get; }
        public FluidId FluidIdKälte { get; }
        public bool UnterBerücksichtigungVonZetawertenDimensionieren { get; }
        public NetzabschnittOptionen[] NetzabschnittOptionen { get; }
        public TrinkwasserErwärmungsOptionen TrinkwasserErwärmungsOptionen { get; }
        public TeilstreckenTypSpezifischeOptionen TeilstreckenTypSpezifischeOptionen { get; }
        public HeizungsBauteileOptionen BauteileOptions { get; }
    }
}

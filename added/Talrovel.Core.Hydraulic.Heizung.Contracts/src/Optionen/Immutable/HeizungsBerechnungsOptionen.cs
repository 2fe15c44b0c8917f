/*
 * Bundles the five option groups of a heating calculation into one serializable object. The
 * constructor assigns each argument to its get-only property in parameter order and does no null
 * checks, so a missing group only shows up where a caller reads it.
 */
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    /// <summary>
    /// Alle Vorgaben einer Heizungsberechnung (Dimensionierung, Abgleich, Systemtemperaturen,
    /// Trinkwassererwärmung, Bauteileigenschaften).
    /// </summary>
    [Serializable]
    public class HeizungsBerechnungsOptionen
    {
        public HeizungsBerechnungsOptionen(HeizungsDimensionierungsOptionen dimensioningOptions,
            HeizungHydraulischerAbgleichOptionen abgleichOptions, HeizungsSystemTemperaturOptionen systemTemperaturOptions,
            TrinkwasserErwärmungsOptionen trinkwasserErwärmungsOptionen,
            HeizungsBauteilEigenschaftenOptionen heizungsBauteilEigenschaftenOptionen)
        {
            DimensioningOptions = dimensioningOptions;
            AbgleichOptions = abgleichOptions;
            SystemTemperaturOptions = systemTemperaturOptions;
            // The dimensioning options carry their own TrinkwasserErwärmungsOptionen. This class
            // does not compare the two, so whether they are the same instance is up to the caller.
            TrinkwasserErwärmungsOptionen = trinkwasserErwärmungsOptionen;
            HeizungsBauteilEigenschaftenOptionen = heizungsBauteilEigenschaftenOptionen;
        }

        public HeizungsDimensionierungsOptionen DimensioningOptions { get; }
        public HeizungHydraulischerAbgleichOptionen AbgleichOptions { get; }
        public HeizungsSystemTemperaturOptionen SystemTemperaturOptions { get; }
        public TrinkwasserErwärmungsOptionen TrinkwasserErwärmungsOptionen { get; }
        public HeizungsBauteilEigenschaftenOptionen HeizungsBauteilEigenschaftenOptionen { get; }
    }
}

/*
 * Brings loaded TrinkwasserOptionen up to date by checking three conditions and rebuilding only
 * the sub-options that fail them. Execute first asks IsUpToDate. If all three conditions hold, it
 * returns the instance it was given. Otherwise it builds a new TrinkwasserOptionen that copies
 * every other member and passes the dimensioning options, section-type options and simulation
 * options through the Korrigiere overloads. Each overload returns its input untouched when it is
 * already complete, so running Execute twice never adds an entry twice.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Persistence
{
    using System.Linq;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
    using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;

    public static class TrinkwasserOptionenKorrekturService
    {
        public static TrinkwasserOptionen Execute( TrinkwasserOptionen optionen )
        {
            // When nothing is missing, the original reference comes back and no copy is made.
            if ( IsUpToDate( optionen ) )
                return optionen;

            // Every member that is not corrected is passed through unchanged, in constructor
            // order. A member left out of this call would be dropped from every options object
            // that needs correction.
            return new TrinkwasserOptionen(
                optionen.Nutzungsarten,
                optionen.Nutzungseinheiten,
                optionen.ApparateDimensionierungsOptionen,
                optionen.BauteilEigenschaftenOptionen,
                Korrigiere( optionen.TrinkwasserDimensionierungsOptionen ),
                optionen.TrinkwasserValidierungsOptionen,
                optionen.VolumenstromBerechnungsOptionen,
                optionen.StagnationBeiTerminierungsbauteilenValidierungsOptionen,
                Korrigiere( optionen.TeilstreckenTypSpezifischeOptionen ),
                optionen.MindestdruckOptionen,
                optionen.NennweitenBerechnungsOptionen,
                optionen.TrinkwasserMaterialOptionen,
                optionen.SymbolToPrefixMappings,
                optionen.HerstellerId,
                optionen.OptionenSindKonfiguriert,
                optionen.ExpertenOptionenAktiv,
                optionen.SymbolToProduktfolgeMappings,
                optionen.AusgeblendeteRohre,
                optionen.VerlegeArten,
                optionen.HydrantenOptionen,
                Korrigiere( optionen.SimulationOptions ),
                optionen.IsSectionSplitSupported
                );
        }

        /// <summary>
        /// Returns false at the first missing piece: no MediumOptionen entry for Medium.U, no
        /// TeilstreckenTypen entry for Medium.U, or no simulation strategies. An empty
        /// MediumOptionen array makes All return true, so it counts as missing.
        /// </summary>
        private static bool IsUpToDate( TrinkwasserOptionen optionen )
        {
            if ( optionen.TrinkwasserDimensionierungsOptionen.MediumOptionen.All(
                     o => o.Medium != Medium.U ) )
                return false;

            if ( optionen.TeilstreckenTypSpezifischeOptionen.TeilstreckenTypen.All(
                     o => o.Medium != Medium.U ) )
                return false;

            // `?.Any() != true` treats a null list (which yields null) and an empty list alike as
            // missing.
            if ( optionen.SimulationOptions.SimulationStrategies?.Any() != true )
                return false;

            return true;
        }

        /// <summary>
        /// Copies all dimensioning settings unchanged and corrects only MediumOptionen.
        /// </summary>
        private static TrinkwasserDimensionierungsOptionen Korrigiere( TrinkwasserDimensionierungsOptionen optionen )
        {
            return new TrinkwasserDimensionierungsOptionen(
                optionen.DimensionierungLoggen,
                optionen.IstDimensionierungsVisualisierungAktiv,
                optionen.DimensionierungsFaktor,
                optionen.DimensionierungsFaktorBerücksichtigen,
                optionen.DruckVerlusteDurchTstückeBerücksichtigen,
                optionen.DruckVerlustÜberprüfen,
                optionen.DynamischerDimensionierungsFaktor,
                optionen.EntnahmeFließwegLängenMitRWert,
                optionen.ErlaubeUnterdimensionierungFallsBestMatch,
                optionen.FestgelegteTeilstreckenMitRealDruckRechnen,
                optionen.FließGeschwindigkeitÜberprüfen,
                Korrigiere( optionen.MediumOptionen ),
                optionen.NennweitenVerjüngungÜberprüfen,
                optionen.AnzahlPumpenInDruckErhöhungsAnlagen,
                optionen.AnzahlReservepumpenInDruckErhöhungsAnlagen,
                optionen.NennweitenBerechnungsOptionen,
                optionen.PwhImZirkulationsDimensionierungsOptionen,
                optionen.PwcImZirkulationsDimensionierungsOptionen,
                optionen.NormVolumenströmeVerwenden );
        }

        /// <summary>
        /// Keeps the existing entries in their order and appends one default Medium.U entry
        /// covering all hydraulic Trinkwasser section types. Example: entries [A, B] without
        /// Medium.U become [A, B, U].
        /// </summary>
        private static MediumOptionen[] Korrigiere( MediumOptionen[] optionen )
        {
            if ( optionen.Any( o => o.Medium == Medium.U ) )
                return optionen;

            // The List is a copy, so the caller's array is never modified.
            var optionenList = new System.Collections.Generic.List<MediumOptionen>( optionen );

            var mediumOption = TrinkwasserOptionenDefaults.InitTeilstreckenTypOptionenVonMedium(
                                   Medium.U,
                                   Teilstrecken.TeilstreckenTyp.AlleHydrTeilstreckenTypen.ToArray() );
            optionenList.Add( mediumOption );

            return optionenList.ToArray();
        }

        /// <summary>
        /// Works like the MediumOptionen overload, but the new entries come from
        /// TeilstreckenOptionenFactory. It may return several section-type entries for Medium.U,
        /// and all of them are appended after the existing ones.
        /// </summary>
        private static TeilstreckenTypSpezifischeOptionen Korrigiere( TeilstreckenTypSpezifischeOptionen optionen )
        {
            if ( optionen.TeilstreckenTypen.Any( ts => ts.Medium == Medium.U ) )
                return optionen;

            var optionenList =
                new System.Collections.Generic.List<Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.
                    TeilstreckenTypSpezifischeOption>( optionen.TeilstreckenTypen );

            var teilstreckenTypSpezifischeOption =
                Talrovel.Core.Hydraulic.Services.Optionen.Immutable.TeilstreckenOptionenFactory.CreateOptions(
                    new[]
                    {
                        Medium.U
                    },
                    typeof( Teilstrecken.TeilstreckenTyp.Trinkwasser ) );

            optionenList.AddRange( teilstreckenTypSpezifischeOption.TeilstreckenTypen );

            // DämmNormId is carried over, so only the entry list changes.
            return new Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.TeilstreckenTypSpezifischeOptionen(
                optionenList.ToArray(),
                optionen.DämmNormId );
        }

        /// <summary>
        /// When strategies are null or empty, the whole SimulationOptions is replaced by the
        /// defaults. The SimulatePwh, SimulatePwhDesinfection and SimulatePwc flags read from the
        /// file are therefore reset too, not only the strategies.
        /// </summary>
        private static SimulationOptions Korrigiere( SimulationOptions simulationOptions )
        {
            if ( simulationOptions.SimulationStrategies?.Any() != true )
                return new SimulationOptions(
                    TrinkwasserOptionenDefaults.SimulationOptions.SimulatePwh,
                    TrinkwasserOptionenDefaults.SimulationOptions.SimulatePwhDesinfection,
                    TrinkwasserOptionenDefaults.SimulationOptions.SimulatePwc,
                    TrinkwasserOptionenDefaults.SimulationOptions.SimulationStrategies );

            return simulationOptions;
        }
    }
}

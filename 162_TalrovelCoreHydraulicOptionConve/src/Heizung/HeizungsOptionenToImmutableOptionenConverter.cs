/*
 * Turns the mutable, serializable Model.HeizungsOptionen into the immutable heating option
 * records. Convert(Model.HeizungsOptionen) is the entry point: it builds the capture options from
 * the prefix mappings, hands the calculation part to ConvertToBerechnungsOptions, and copies the
 * plain flags and the shared lists. The calculation and dimensioning parts each pull their
 * sub-option objects from the model through LoadObject<T>. They then pass each object to the
 * matching Convert overload, which copies its fields one to one. Nothing is cached between calls,
 * so each call builds new objects.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;

namespace Talrovel.Core.Hydraulic.OptionConverter.Heizung;

public static class HeizungsOptionenToImmutableOptionenConverter
{
    /// <summary>
    /// Section splitting is passed as false here, so immutable options made through this path never
    /// enable it, whatever the model holds.
    /// </summary>
    public static HeizungsOptionen Convert(Model.HeizungsOptionen opts)
    {
        return new HeizungsOptionen
        (
            Convert(opts.PrefixMappings, false),
            ConvertToBerechnungsOptions(opts),
            opts.HerstellerId,
            opts.OptionenSindKonfiguriert,
            opts.ExpertenOptionenAktiv,
            Shared.OptionenToImmutableOptionenConverter.Convert(opts.AktiveProduktFolgen),
            Shared.OptionenToImmutableOptionenConverter.Convert(opts.AusgeblendeteRohre),
            Shared.OptionenToImmutableOptionenConverter.Convert(opts.VerlegeArten)
        );
    }

    /// <summary>
    /// DezentraleTweOptionen is converted here and again inside ConvertToDimensioningOptions, each
    /// time from its own LoadObject call, so the result carries two converted copies.
    /// </summary>
    public static HeizungsBerechnungsOptionen ConvertToBerechnungsOptions(Model.HeizungsOptionen opts)
    {
        return new HeizungsBerechnungsOptionen
        (
            ConvertToDimensioningOptions(opts),
            Convert(opts.LoadObject<Model.HeizungsHydraulischerAbgleichOptionen>()),
            Convert(opts.LoadObject<Model.HeizungsSystemTemperaturOptionen>()),
            Convert(opts.LoadObject<Model.DezentraleTweOptionen>()),
            Convert(opts.LoadObject<Model.HeizungsBauteilEigenschaftenOptionen>())
        );
    }

    /// <summary>
    /// ToArray builds the array at once and keeps the order of the mappings, so later changes to
    /// the source sequence do not reach the result; a null sequence makes Select throw
    /// ArgumentNullException.
    /// </summary>
    public static HeizungsErfassungsOptionen Convert(IEnumerable<Shared.SymbolToPrefixMapping> prefixMappings, bool isSectionSplitSupported)
    {
        return new HeizungsErfassungsOptionen
        (
            prefixMappings.Select(m => new SymbolToPrefixMappingOptionen(m.SymbolId, m.Prefix)).ToArray(),
            isSectionSplitSupported
        );
    }
    
    public static HeizungsBauteilEigenschaftenOptionen Convert(Model.HeizungsBauteilEigenschaftenOptionen heizungsBauteilEigenschaftenOptionen)
    {
        return new HeizungsBauteilEigenschaftenOptionen
        (
            heizungsBauteilEigenschaftenOptionen.MaterialauszugMitÜbermessenerLänge
        );
    }

    public static HeizungHydraulischerAbgleichOptionen Convert(Model.HeizungsHydraulischerAbgleichOptionen heizungsHydraulischerAbgleichOptionen)
    {
        return new HeizungHydraulischerAbgleichOptionen
        (
            heizungsHydraulischerAbgleichOptionen.ThermostatVentilautorität,
            heizungsHydraulischerAbgleichOptionen.ThermostatVentilautoritätMin,
            heizungsHydraulischerAbgleichOptionen.ThermostatVentilautoritätMax,
            heizungsHydraulischerAbgleichOptionen.StrangarmarturenVentilautorität,
            heizungsHydraulischerAbgleichOptionen.StrangarmarturenVentilautoritätMin,
            heizungsHydraulischerAbgleichOptionen.StrangarmarturenVentilautoritätMax,
            heizungsHydraulischerAbgleichOptionen.SindRücklaufverschraubungenVoreinstellbar,
            heizungsHydraulischerAbgleichOptionen.SindUngünstigsteThVentile50HPa,
            heizungsHydraulischerAbgleichOptionen.MaximalZulässigerRestdruck
        );
    }

    /// <summary>
    /// Only the four generator and mixer temperatures are copied; the four remaining constructor
    /// arguments are always null, whatever the model holds.
    /// </summary>
    public static HeizungsSystemTemperaturOptionen Convert
        (
        Model.HeizungsSystemTemperaturOptionen heizungsSystemTemperaturOptionen
        )
    {
        return new HeizungsSystemTemperaturOptionen
        (
            heizungsSystemTemperaturOptionen.VorlaufTemperaturWärmeerzeuger,
            heizungsSystemTemperaturOptionen.RücklaufTemperaturWärmeerzeuger,
            heizungsSystemTemperaturOptionen.VorlaufTemperaturMischer,
            heizungsSystemTemperaturOptionen.RücklaufTemperaturMischer,
            null,
            null,
            null,
            null
        );
    }

    public static TrinkwasserErwärmungsOptionen Convert(Model.DezentraleTweOptionen dezentraleTweOptionen)
    {
        return new TrinkwasserErwärmungsOptionen
        (
            dezentraleTweOptionen.GleichzeitigkeitId,
            dezentraleTweOptionen.PwcEintrittsTemperatur,
            dezentraleTweOptionen.DezentralePwhTemperaturOhneZirkulation,
            dezentraleTweOptionen.DezentralePwhTemperaturMitZirkulation,
            dezentraleTweOptionen.PwhTemperaturFürTrinkwasserErwärmer
        );
    }

    /// <summary>
    /// Select is lazy: the returned sequence reads the source list each time it is enumerated, not
    /// when this method returns. Each entry's insulation goes through GetImDämmung, and its section
    /// type is passed as its string value.
    /// </summary>
    public static IEnumerable<TeilstreckenTypSpezifischeOption> Convert(List<Shared.TeilstreckenTypSpezifischeOption> opts)
    {
        return opts.Select
            (
                o => new TeilstreckenTypSpezifischeOption
                (
                    o.Dämmung.GetImDämmung(),
                    o.DefaultUmgebungsTemperatur,
                    o.Medium,
                    o.TeilstreckenTyp.WertAlsString
                )
            );
    }
    
    /// <summary>
    /// Builds the same record that the lambda in the prefix-mapping overload builds, but for a
    /// single mapping.
    /// </summary>
    public static SymbolToPrefixMappingOptionen Convert(Shared.SymbolToPrefixMapping symbolToPrefixMapping)
    {
        return new SymbolToPrefixMappingOptionen
        (
            symbolToPrefixMapping.SymbolId,
            symbolToPrefixMapping.Prefix
        );
    }

    /// <summary>
    /// Loads the fluid, dimensioning and component parts of the model separately and combines them
    /// with the converted TWE and section-type options into one dimensioning record.
    /// </summary>
    public static HeizungsDimensionierungsOptionen ConvertToDimensioningOptions(Model.HeizungsOptionen heizungsOptionen)
    {
        var fluidOptions = heizungsOptionen.LoadObject<Model.FluidOptionen>();
        var heizungsDimensionierungsOptionen = heizungsOptionen.LoadObject<Model.HeizungsDimensionierungsOptionen>();
        var dimensioningOptions = new List<NetzabschnittOptionen>();
        // Each entry becomes one NetzabschnittOptionen holding its key, its RWert and its maximum
        // flow speed. Array order follows the collection's enumeration order, and an empty
        // collection yields an empty array.
        foreach (var option in heizungsDimensionierungsOptionen.NetzabschnittOptionen)
        {
            dimensioningOptions.Add
                (
                    new NetzabschnittOptionen
                    (
                        option.Key,
                        option.Value.RWert,
                        option.Value.MaxFließgeschwindigkeit
                    )
                );
        }
        var bauteileOptionen = heizungsOptionen.LoadObject<Model.HeizungsBauteileOptionen>();
        
        // The second fluid id always comes from Wasser.Fluid, whatever fluid is configured in the
        // first argument.
        var heizungsDimensionierungsOptionen1 = new HeizungsDimensionierungsOptionen
            (
                fluidOptions.Fluid.GetFluidId(),
                Common.Physics.Fluids.Wasser.Fluid.GetFluidId(),
                heizungsDimensionierungsOptionen.UnterBerücksichtigungVonZetawertenDimensionieren,
                dimensioningOptions.ToArray(),
                Convert(heizungsOptionen.LoadObject<Model.DezentraleTweOptionen>()),
                Shared.OptionenConverter.Convert(heizungsOptionen.LoadObject<Shared.TeilstreckenTypSpezifischeOptionen>()),
                new HeizungsBauteileOptionen
                (
                    bauteileOptionen.MaxDruckverlustWärmemengenzähler,
                    bauteileOptionen.MaxFließgeschwindigkeitHeizungsVerteiler
                )
            );
        return heizungsDimensionierungsOptionen1;
    }
}

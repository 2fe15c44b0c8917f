/*
 * Rebuilds an immutable HeizungsOptionen from the edited view model, reversing
 * HeizungsOptionenToOptionenViewModelConverter. Convert builds the capture options from the prefix
 * mappings and the calculation options from the section view models, and adds the header flags and
 * three lists handled by the common converter. The dimensioning network sections and component
 * limits come from objects stored with SaveObject and retrieved here with LoadObject. The
 * temperature, balancing, hot-water and component-property sections are read from view model
 * properties. The fluid IDs come from the temperature view model's selected fluids.
 */
using System.Linq;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.Converters;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Converters;

public static class HeizungsOptionenViewModelToOptionenConverter
{
    /// <summary>
    /// The arguments are positional and must follow the HeizungsOptionen constructor's order:
    /// capture options, calculation options, manufacturer, the two flags, then the three lists.
    /// </summary>
    public static HeizungsOptionen Convert(HeizungsOptionenViewModel opts)
    {
        return new HeizungsOptionen(
            Convert(opts.PrefixMappings, opts.IsSectionSplitSupported),
            ConvertToBerechnungsOptions(opts),
            opts.HerstellerId,
            opts.OptionenSindKonfiguriert,
            opts.ExpertenOptionenAktiv,
            OptionenViewModelToOptionenConverter.Convert(opts.AktiveProduktFolgen),
            OptionenViewModelToOptionenConverter.Convert(opts.AusgeblendeteRohre),
            OptionenViewModelToOptionenConverter.Convert(opts.VerlegeArten)
            );
    }

    /// <summary>
    /// The same temperature view model feeds two places: its fluids go into the dimensioning
    /// options, and its temperatures go into the separate HeizungsSystemTemperaturOptionen.
    /// </summary>
    public static HeizungsBerechnungsOptionen ConvertToBerechnungsOptions(HeizungsOptionenViewModel opts)
    {
        return new HeizungsBerechnungsOptionen(
            ConvertToDimensioningOptions(opts, opts.HeizungsSystemTemperaturOptionenViewModel),
            Convert((opts.HeizungsHydraulischerAbgleichOptionenViewModel)),
            Convert(opts.HeizungsSystemTemperaturOptionenViewModel),
            Convert(opts.DezentraleTweOptionenViewModel),
            Convert(opts.HzBauteilEigenschaftenOptionenViewModel)
        );
    }
    
    private static HeizungsBauteilEigenschaftenOptionen Convert(HzBauteilEigenschaftenOptionenViewModel opts)
    {
        return new HeizungsBauteilEigenschaftenOptionen(
            opts.MaterialauszugMitÜbermessenenLängen
        );
    }

    /// <summary>
    /// ToArray takes a snapshot, so later edits to the view model's mapping collection do not
    /// change the built options.
    /// </summary>
    public static HeizungsErfassungsOptionen Convert(IEnumerable<SymbolToPrefixMappingViewModel> prefixMappings, bool isSectionSplitSupported)
    {
        return new HeizungsErfassungsOptionen(prefixMappings.Select(m => new SymbolToPrefixMappingOptionen(m.SymbolId, m.Prefix)).ToArray(), isSectionSplitSupported);
    }

    /// <summary>
    /// Each value is passed by position. Because the Min and Max pairs are adjacent, swapping them
    /// would still compile if they share a type, so keep the constructor's order.
    /// </summary>
    public static HeizungHydraulischerAbgleichOptionen Convert(HeizungsHydraulischerAbgleichOptionenViewModel heizungsHydraulischerAbgleichOptionenViewModel)
    {
        return new HeizungHydraulischerAbgleichOptionen(
            heizungsHydraulischerAbgleichOptionenViewModel.ThermostatVentilautorität,
            heizungsHydraulischerAbgleichOptionenViewModel.ThermostatVentilautoritätMin,
            heizungsHydraulischerAbgleichOptionenViewModel.ThermostatVentilautoritätMax,
            heizungsHydraulischerAbgleichOptionenViewModel.StrangarmarturenVentilautorität,
            heizungsHydraulischerAbgleichOptionenViewModel.StrangarmarturenVentilautoritätMin,
            heizungsHydraulischerAbgleichOptionenViewModel.StrangarmarturenVentilautoritätMax,
            heizungsHydraulischerAbgleichOptionenViewModel.SindRücklaufverschraubungenVoreinstellbar,
            heizungsHydraulischerAbgleichOptionenViewModel.SindUngünstigsteThVentile50HPa,
            heizungsHydraulischerAbgleichOptionenViewModel.MaximalZulässigerRestdruck,
            heizungsHydraulischerAbgleichOptionenViewModel.RegelDifferenz
        );
    }

    /// <summary>
    /// The four heating values come first, each generator pair before the mixer pair, then the same
    /// four for cooling.
    /// </summary>
    public static HeizungsSystemTemperaturOptionen Convert(HeizungsSystemTemperaturOptionenViewModel viewModel)
    {
        return new HeizungsSystemTemperaturOptionen(
            viewModel.Heizung.VorlaufTemperaturThermischerErzeuger,
            viewModel.Heizung.RücklaufTemperaturThermischerErzeuger,
            viewModel.Heizung.VorlaufTemperaturMischer,
            viewModel.Heizung.RücklaufTemperaturMischer,
            viewModel.Kälte.VorlaufTemperaturThermischerErzeuger,
            viewModel.Kälte.RücklaufTemperaturThermischerErzeuger,
            viewModel.Kälte.VorlaufTemperaturMischer,
            viewModel.Kälte.RücklaufTemperaturMischer);
    }
    
    public static TrinkwasserErwärmungsOptionen Convert(DezentraleTweOptionenViewModel dezentraleTweOptionenViewModel)
    {
        return new TrinkwasserErwärmungsOptionen(
            dezentraleTweOptionenViewModel.GleichzeitigkeitId,
            dezentraleTweOptionenViewModel.PwcEintrittsTemperatur,
            dezentraleTweOptionenViewModel.DezentralePwhTemperaturOhneZirkulation,
            dezentraleTweOptionenViewModel.DezentralePwhTemperaturMitZirkulation,
            dezentraleTweOptionenViewModel.PwhTemperaturFürTrinkwasserErwärmer);
    }
    
    /// <summary>
    /// The Select is returned unmaterialized, so the list is read only when the result is
    /// enumerated. Each TeilstreckenTyp must be non-null there, because WertAlsString is read after
    /// the ! override.
    /// </summary>
    public static IEnumerable<TeilstreckenTypSpezifischeOption> Convert(List<TeilstreckenTypSpezifischeOptionModel> opts)
    {
        return opts.Select(o => new TeilstreckenTypSpezifischeOption(
            o.Dämmung.GetImDämmung(),
            o.DefaultUmgebungsTemperatur,
            o.Medium,
            o.TeilstreckenTyp!.WertAlsString));
    }

    /// <summary>
    /// The fully qualified type name pins the immutable contracts SymbolToPrefixMappingOptionen.
    /// </summary>
    public static Contracts.Optionen.Immutable.SymbolToPrefixMappingOptionen Convert(SymbolToPrefixMappingViewModel symbolToPrefixMappingViewModel)
    {
        return new Contracts.Optionen.Immutable.SymbolToPrefixMappingOptionen(
            symbolToPrefixMappingViewModel.SymbolId,
            symbolToPrefixMappingViewModel.Prefix);
    }
    
    public static HeizungsDimensionierungsOptionen ConvertToDimensioningOptions(
        HeizungsOptionenViewModel heizungsOptionenViewModel,
        HeizungsSystemTemperaturOptionenViewModel systemTemperaturOptionenViewModel)
    {
        // Retrieves the object stored with SaveObject in the forward converter.
        var optsViewModel = heizungsOptionenViewModel.LoadObject<HeizungsDimensionierungsOptionenViewModel>();

        var optionenList = new List<NetzabschnittOptionen>();

        // Produces one NetzabschnittOptionen per dictionary entry, in the dictionary's enumeration
        // order. Only RWert and MaxFließgeschwindigkeit are carried over besides the key.
        foreach (var kvp in optsViewModel.NetzabschnittOptionen)
        {
            optionenList.Add(new NetzabschnittOptionen(kvp.Key, kvp.Value.RWert, kvp.Value.MaxFließgeschwindigkeit));
        }

        var bauteileOptions = heizungsOptionenViewModel.LoadObject<HeizungsBauteileOptionenViewModel>();
        
        // The hot-water options are converted here as well as separately in
        // ConvertToBerechnungsOptions. The component limits are rebuilt from the object retrieved
        // with LoadObject.
        return new HeizungsDimensionierungsOptionen(
            systemTemperaturOptionenViewModel.Heizung.SelectedFluid.GetFluidId(),
            systemTemperaturOptionenViewModel.Kälte.SelectedFluid.GetFluidId(),
            optsViewModel.UnterBerücksichtigungVonZetawertenDimensionieren,
            optionenList.ToArray(),
            Convert(heizungsOptionenViewModel.DezentraleTweOptionenViewModel),
            OptionenConverter.Convert(heizungsOptionenViewModel.TeilstreckenTypSpezifischeOptionenModel), 
            new HeizungsBauteileOptionen(
                bauteileOptions.MaxDruckverlustWärmemengenzähler,
                bauteileOptions.MaxFließgeschwindigkeitHeizungsVerteiler));
    }
}

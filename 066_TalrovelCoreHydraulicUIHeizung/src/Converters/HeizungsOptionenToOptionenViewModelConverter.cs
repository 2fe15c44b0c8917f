/*
 * Turns an immutable HeizungsOptionen into the editable HeizungsOptionenViewModel. The public
 * Convert copies the header flags, hands the shared pipe and product parts to the common
 * converter, and appends the prefix mappings. It then builds one view model per option section
 * through the private and public Convert overloads, which the compiler picks by argument type.
 * Each section is stored on the main view model with SaveObject.
 * HeizungsOptionenViewModelToOptionenConverter later reads the dimensioning and component sections
 * back with LoadObject and rebuilds the immutable options from them.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.Converters;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using SymbolToPrefixMappingViewModel = Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.SymbolToPrefixMappingViewModel;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Converters;

public static class HeizungsOptionenToOptionenViewModelConverter
{
    public static HeizungsOptionenViewModel Convert(HeizungsOptionen opts)
    {
        // The split flag goes into the constructor, not an initializer. The reverse converter
        // reads it back as IsSectionSplitSupported.
        var viewModel = new HeizungsOptionenViewModel(opts.HeizungsErfassungsOptionen.IsSectionSplitSupported)
        {
            HerstellerId = opts.HerstellerId,
            OptionenSindKonfiguriert = opts.OptionenSindKonfiguriert,
            ExpertenOptionenAktiv = opts.ExpertenOptionenAktiv
        };

        // This receives both the target view model and the whole source options. The reverse path
        // rebuilds AktiveProduktFolgen, AusgeblendeteRohre and VerlegeArten through
        // OptionenViewModelToOptionenConverter.
        OptionenToOptionenViewModelConverter.ConvertRohrUndProduktOptions(viewModel, opts);
        // AddRange appends to whatever PrefixMappings already holds and keeps the source order.
        // Only SymbolId and Prefix are carried over.
        viewModel.PrefixMappings.AddRange(opts.HeizungsErfassungsOptionen.SymbolToPrefixMappings
            .Select(m => new SymbolToPrefixMappingViewModel(m.SymbolId) {Prefix = m.Prefix}));

        // The segment-type options live under DimensioningOptions in the source but are stored as
        // their own object on the view model.
        var teilstreckenModel = Convert(opts.HeizungsBerechnungsOptionen.DimensioningOptions.TeilstreckenTypSpezifischeOptionen);
        viewModel.SaveObject(teilstreckenModel);
        
        // Both fluid IDs come from DimensioningOptions, yet they end up as SelectedFluid on the
        // temperature view models. The reverse converter takes them from there with GetFluidId and
        // puts them back into the dimensioning options.
        var temperaturenViewModel = Convert(opts.HeizungsBerechnungsOptionen.SystemTemperaturOptions, opts.HeizungsBerechnungsOptionen.DimensioningOptions.FluidIdHeizung, opts.HeizungsBerechnungsOptionen.DimensioningOptions.FluidIdKälte);
        viewModel.SaveObject(temperaturenViewModel);
        
        var dimensionierungsOptionenViewModel = Convert(opts.HeizungsBerechnungsOptionen.DimensioningOptions);
        viewModel.SaveObject(dimensionierungsOptionenViewModel);
        
        var hydraulischerAbgleichOptionenViewModel = Convert(opts.HeizungsBerechnungsOptionen.AbgleichOptions);
        viewModel.SaveObject(hydraulischerAbgleichOptionenViewModel);
        
        var dezentraleTweOptionenViewModel = Convert(opts.HeizungsBerechnungsOptionen.TrinkwasserErwärmungsOptionen);
        viewModel.SaveObject(dezentraleTweOptionenViewModel);
        
        // The component options also sit under DimensioningOptions. ConvertToDimensioningOptions
        // in the reverse converter retrieves this stored object with
        // LoadObject<HeizungsBauteileOptionenViewModel>.
        var heizungsBauteileOptionenViewModel = Convert(opts.HeizungsBerechnungsOptionen.DimensioningOptions.BauteileOptions);
        viewModel.SaveObject(heizungsBauteileOptionenViewModel);
        
        var hzBauteilEigenschaftenOptionenViewModel = Convert(opts.HeizungsBerechnungsOptionen.HeizungsBauteilEigenschaftenOptionen);
        viewModel.SaveObject(hzBauteilEigenschaftenOptionenViewModel);

        return viewModel;
    }

    private static HeizungsBauteileOptionenViewModel Convert(HeizungsBauteileOptionen bauteileOptions)
    {
        return new HeizungsBauteileOptionenViewModel
        {
            MaxDruckverlustWärmemengenzähler = bauteileOptions.MaxDruckverlustWärmemengenzähler,
            MaxFließgeschwindigkeitHeizungsVerteiler = bauteileOptions.MaxFließgeschwindigkeitHeizungsVerteiler
        };
    }    
    
    private static HzBauteilEigenschaftenOptionenViewModel Convert(HeizungsBauteilEigenschaftenOptionen bauteileOptions)
    {
        return new HzBauteilEigenschaftenOptionenViewModel
        {
            MaterialauszugMitÜbermessenenLängen = bauteileOptions.MaterialauszugMitÜbermessenenLängen
        };
    }

    /// <summary>
    /// Fills network-section options only for the keys the newly created view model already holds
    /// in NetzabschnittOptionen.
    /// </summary>
    private static HeizungsDimensionierungsOptionenViewModel Convert(HeizungsDimensionierungsOptionen heizungsDimensionierungsOptionen)
    {
        var viewModel = new HeizungsDimensionierungsOptionenViewModel
        {
            UnterBerücksichtigungVonZetawertenDimensionieren = heizungsDimensionierungsOptionen.UnterBerücksichtigungVonZetawertenDimensionieren
        };

        // The keys are copied to an array first because the loop writes into the same dictionary,
        // and changing it while enumerating Keys would invalidate the enumerator.
        var allKeys = viewModel.NetzabschnittOptionen.Keys.ToArray();
        
        foreach (var netzabschnittOptionenKey in allKeys)
        {
            // Single requires exactly one source entry per key. Example: the view model holds keys
            // A and B, and the source holds A, B and C. C is ignored. If the source lacked B, or
            // held B twice, Single would throw InvalidOperationException.
            var netzabschnittOptionen =
                heizungsDimensionierungsOptionen.NetzabschnittOptionen.Single(optionen =>
                    optionen.HeizungsNetzabschnitt == netzabschnittOptionenKey);

            // Each entry is replaced with the result of the view model's static Convert, which is
            // given the key and the matched source entry.
            viewModel.NetzabschnittOptionen[netzabschnittOptionenKey] =
                HeizungsDimensionierungsOptionenViewModel.Convert(netzabschnittOptionenKey,
                    netzabschnittOptionen);
        }

        return viewModel;
    }

    /// <summary>
    /// The ten balancing values are copied one to one. The reverse converter passes them to the
    /// HeizungHydraulischerAbgleichOptionen constructor in this same order.
    /// </summary>
    private static HeizungsHydraulischerAbgleichOptionenViewModel Convert(HeizungHydraulischerAbgleichOptionen abgleichOptions)
    {
        return new HeizungsHydraulischerAbgleichOptionenViewModel
        {
            ThermostatVentilautorität = abgleichOptions.ThermostatVentilautorität,
            ThermostatVentilautoritätMin = abgleichOptions.ThermostatVentilautoritätMin,
            ThermostatVentilautoritätMax = abgleichOptions.ThermostatVentilautoritätMax,
            StrangarmarturenVentilautorität = abgleichOptions.StrangarmarturenVentilautorität,
            StrangarmarturenVentilautoritätMin = abgleichOptions.StrangarmarturenVentilautoritätMin,
            StrangarmarturenVentilautoritätMax = abgleichOptions.StrangarmarturenVentilautoritätMax,
            SindRücklaufverschraubungenVoreinstellbar = abgleichOptions.SindRücklaufverschraubungenVoreinstellbar,
            SindUngünstigsteThVentile50HPa = abgleichOptions.SindUngünstigsteThVentile50HPa,
            MaximalZulässigerRestdruck = abgleichOptions.MaximalZulässigerRestdruck,
            RegelDifferenz = abgleichOptions.RegelDifferenz,
        };
    }

    public static DezentraleTweOptionenViewModel Convert(TrinkwasserErwärmungsOptionen trinkwasserErwärmungsOptionen)
    {
        return new DezentraleTweOptionenViewModel
        {
            GleichzeitigkeitId = trinkwasserErwärmungsOptionen.GleichzeitigkeitId,
            PwcEintrittsTemperatur = trinkwasserErwärmungsOptionen.PwcEintrittsTemperatur,
            DezentralePwhTemperaturOhneZirkulation = trinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation,
            DezentralePwhTemperaturMitZirkulation = trinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation,
            PwhTemperaturFürTrinkwasserErwärmer = trinkwasserErwärmungsOptionen.PwhTemperaturFürTrinkwasserErwärmer
        };
    }
    
    /// <summary>
    /// Expects a non-null opts: the nullable annotation is overridden with ! and TeilstreckenTypen
    /// is then read directly.
    /// </summary>
    public static TeilstreckenTypSpezifischeOptionenModel Convert(TeilstreckenTypSpezifischeOptionen? opts)
    {
        return new TeilstreckenTypSpezifischeOptionenModel
        {
            DämmOptionenViewModel = new DämmOptionenViewModel
            {
                DämmNormId = opts!.GetDämmNormId()
            },
                
            TeilstreckenTypen = new(opts.TeilstreckenTypen.Select(t => new TeilstreckenTypSpezifischeOptionModel
            {
                Dämmung = t.GetAsDämmung(),
                DefaultUmgebungsTemperatur = t.DefaultUmgebungsTemperatur,
                Medium = t.Medium,
                TeilstreckenTyp = TeilstreckenTypConverter.FromFullString(t.TeilstreckenTypAsString)
            }))
        };
    }
    /// <summary>
    /// When options is null, every temperature on both circuits becomes null through ?., but
    /// SelectedFluid is still set from the fluid IDs.
    /// </summary>
    public static HeizungsSystemTemperaturOptionenViewModel Convert(HeizungsSystemTemperaturOptionen? options, FluidId fluidIdHeizung, FluidId fluidIdKälte)
    {
        // The generator temperatures named Wärmeerzeuger map onto the circuit-neutral
        // ThermischerErzeuger properties. The cooling block below uses the same view model type
        // for the Kälteerzeuger values.
        var heizung = new SystemTemperaturOptionenViewModel
        {
            VorlaufTemperaturThermischerErzeuger = options?.VorlaufTemperaturWärmeerzeuger,
            RücklaufTemperaturThermischerErzeuger = options?.RücklaufTemperaturWärmeerzeuger,
            VorlaufTemperaturMischer = options?.VorlaufTemperaturMischer,
            RücklaufTemperaturMischer = options?.RücklaufTemperaturMischer,
            SelectedFluid = Talrovel.Core.Hydraulic.Heizung.Optionen.HeizungsOptionenDefaults.GetFluid(fluidIdHeizung)
        };
        
        var kälte = new SystemTemperaturOptionenViewModel
        {
            VorlaufTemperaturThermischerErzeuger = options?.VorlaufTemperaturKälteerzeuger,
            RücklaufTemperaturThermischerErzeuger = options?.RücklaufTemperaturKälteerzeuger,
            VorlaufTemperaturMischer = options?.VorlaufTemperaturKälteMischer,
            RücklaufTemperaturMischer = options?.RücklaufTemperaturKälteMischer,
            SelectedFluid = Talrovel.Core.Hydraulic.Heizung.Optionen.HeizungsOptionenDefaults.GetFluid(fluidIdKälte)
        };
        
        return new HeizungsSystemTemperaturOptionenViewModel
        {
            Heizung = heizung,
            Kälte = kälte
        };
    }
}

/*
 * Turns the option view models behind the drinking-water options dialog into one immutable
 * TrinkwasserOptionen object. The top-level Convert pulls each sub-view-model out of the options
 * container with LoadObject and passes it to a Convert overload picked by parameter type.
 * Collections are copied into arrays, so the result keeps no live link to the view-model lists,
 * except the teilstrecken-type sequence built lazily further down. The class holds no state; every
 * method builds new objects from its argument alone, so calls can be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Immutable = Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.Converters;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using TrinkwasserDimensionierungsOptionen = Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable.TrinkwasserDimensionierungsOptionen;
using Talrovel.Core.Hydraulic.Model.Extensions;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters
{
    /// <summary>
    /// Static, stateless mapping class. Most members are Convert overloads, so adding a new option
    /// type means adding one overload and one matching argument in the main Convert.
    /// </summary>
    public static class TrinkwasserOptionenViewModelToOptionenConverter
    {
        /// <summary>
        /// Builds the full options object. Arguments are passed by position, so their order here
        /// must follow the TrinkwasserOptionen constructor parameter order exactly. Swapping two
        /// arguments of the same type, such as the bool flags, would compile but mix up the
        /// settings.
        /// </summary>
        public static Immutable.TrinkwasserOptionen Convert(TrinkwasserOptionenViewModel opts)
        {
            // Loaded once into a local because it is used twice: once converted in full and once
            // for its NennweitenBerechnungsOptionenModel, which is also passed on its own further
            // down.
            var dimensionierungsOpts = opts.LoadObject<TrinkwasserDimensionierungsOptionenViewModel>();

            // Each Select(Convert) is followed by ToArray, so the lists are copied once, right
            // here. Later edits to the view models do not change the result.
            return new Immutable.TrinkwasserOptionen(
                opts.Nutzungsarten.Select(Convert).ToArray(),
                opts.Nutzungseinheiten.Select(Convert).ToArray(),
                Convert(opts.LoadObject<ApparateDimensionierungsOptionenViewModel>()),
                Convert(opts.LoadObject<BauteilEigenschaftenOptionenViewModel>()),

                Convert(dimensionierungsOpts),
                Convert(opts.LoadObject<TrinkwasserValidierungsOptionenViewModel>()),
                Convert(opts.LoadObject<VolumenstromBerechnungsOptionenViewModel>()),
                Convert(opts.LoadObject<StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel>()),
                OptionenConverter.Convert(opts.LoadObject<TeilstreckenTypSpezifischeOptionenModel>()),
                Convert(opts.LoadObject<MindestdruckOptionenViewModel>()),
                ConvertToNotImmutableVariableNennweitenOptionen(dimensionierungsOpts.NennweitenBerechnungsOptionenModel),
                Convert(opts.LoadObject<MaterialOptionen>()),
                opts.PrefixMappings.Select(Convert).ToArray(),
                opts.HerstellerId,
                opts.OptionenSindKonfiguriert,
                opts.ExpertenOptionenAktiv,
                OptionenViewModelToOptionenConverter.Convert(opts.AktiveProduktFolgen),
                OptionenViewModelToOptionenConverter.Convert(opts.AusgeblendeteRohre),
                OptionenViewModelToOptionenConverter.Convert(opts.VerlegeArten),
                Convert(opts.LoadObject<HydrantenOptionenViewModel>()),
                Convert(opts.LoadObject<SimulationOptionsViewModel>()),

                opts.IsSectionSplitSupported,
                Convert(opts.LoadObject<ProbenahmeValidierungsOptionenViewModel>())
                );
        }

        /// <summary>
        /// Picks the options type by the runtime type of the view model. Linear Nutzungsarten carry
        /// a simultaneity factor and a minimum flow, while DIN ones carry the coefficients A, B and
        /// C. Any other subtype, or null (the `as` casts both give null), ends in an
        /// ArgumentException, so a new Nutzungsart subclass needs its own branch here.
        /// </summary>
        public static NutzungsartOptionen Convert(NutzungsartViewModel nutzungsartViewModel)
        {
            var lineareNutzungsartViewModel = nutzungsartViewModel as LineareNutzungsartViewModel;
            if (lineareNutzungsartViewModel != null)
            {
                return new LineareNutzungsartOptionen(
                    lineareNutzungsartViewModel.NutzungsartId,
                    lineareNutzungsartViewModel.IsStandardNutzungsart,
                    lineareNutzungsartViewModel.Name,
                    lineareNutzungsartViewModel.Description,
                    lineareNutzungsartViewModel.GleichzeitigkeitsFaktor,
                    lineareNutzungsartViewModel.MinimumVolumenstrom
                );
            }

            var nutzungsartNachDinViewModel = nutzungsartViewModel as NutzungsartNachDinViewModel;
            if (nutzungsartNachDinViewModel != null)
            {
                return new NutzungsartNachDinOptionen(
                    nutzungsartNachDinViewModel.NutzungsartId,
                    nutzungsartNachDinViewModel.IsStandardNutzungsart,
                    nutzungsartNachDinViewModel.Name,
                    nutzungsartNachDinViewModel.Description,
                    nutzungsartNachDinViewModel.FaktorA,
                    nutzungsartNachDinViewModel.ExponentB,
                    nutzungsartNachDinViewModel.SubtrahentC
                );
            }

            // Any Nutzungsart that is neither linear nor DIN stops the whole main Convert, since
            // this method is called for every entry of opts.Nutzungsarten.
            throw new ArgumentException("Unerwartete Nutzungsart");
        }

        /// <summary>
        /// Has no access modifier, so it is private. It is reached through the method group in the
        /// main Convert and copies three fields one to one.
        /// </summary>
        static NutzungseinheitOptionen Convert(NutzungseinheitViewModel nutzungseinheitViewModel)
        {
            return new NutzungseinheitOptionen(nutzungseinheitViewModel.NutzungseinheitId,
                nutzungseinheitViewModel.MaxAnzahlVerbraucher,
                nutzungseinheitViewModel.NonStandardVerbraucherBerücksichtigen);
        }

        /// <summary>
        /// Copies the same two flags as the Convert overload for NennweitenBerechnungsOptionenModel
        /// further down. It is used only for the separate Nennweiten argument of the main Convert.
        /// </summary>
        static Immutable.NennweitenBerechnungsOptionen ConvertToNotImmutableVariableNennweitenOptionen(
            NennweitenBerechnungsOptionenModel opts)
        {
            return new Immutable.NennweitenBerechnungsOptionen(
                opts.StockwerkUndEinzelzuleitungenNachFließgDimensionieren,
                opts.HauptVerteilungsleitungenTendenziellKleiner
                );
        }

        public static MindestdruckOptionen Convert(MindestdruckOptionenViewModel opts)
        {
            return new MindestdruckOptionen(
                opts.MaximalerRuheDruck,
                opts.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln,
                opts.MindestVersorgungsDruck,
                opts.DruckverlustDurchTeilstreckenbauteile,
                opts.Wasserhärte);
        }

        /// <summary>
        /// Returns a deferred LINQ query, not an array. GetImDämmung and the constructor run again
        /// each time the result is enumerated, and changes to the source list before that are
        /// reflected.
        /// </summary>
        public static IEnumerable<Contracts.Optionen.Immutable.TeilstreckenTypSpezifischeOption> Convert(
            List<TeilstreckenTypSpezifischeOptionModel> opts)
        {
            // The teilstrecken type is passed as its WertAlsString value here. The dimensionierung
            // options further down use TeilstreckenTypConverter.ToFullString instead.
            return opts.Select(o => new Contracts.Optionen.Immutable.TeilstreckenTypSpezifischeOption(o.Dämmung.GetImDämmung(),
                o.DefaultUmgebungsTemperatur,
                o.Medium,
                o.TeilstreckenTyp.WertAlsString));
        }

        public static StagnationBeiTerminierungsbauteilenValidierungsOptionen Convert(
            StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel opts)
        {
            return new StagnationBeiTerminierungsbauteilenValidierungsOptionen(opts.LängeZuDurchmesserVerhältnis,
                opts.MaxStagnationszeit,
                opts.MaxAusstoßzeit,
                opts.MaxPwcTemperatur,
                opts.AusstoßzeitBerechnungsArt);
        }

        public static VolumenstromBerechnungsOptionen Convert(VolumenstromBerechnungsOptionenViewModel opts)
        {
            return new VolumenstromBerechnungsOptionen(opts.DefaultNutzungsartId,
                opts.NutzungsArtenFaktor);
        }

        public static TrinkwasserValidierungsOptionen Convert(TrinkwasserValidierungsOptionenViewModel opts)
        {
            return new TrinkwasserValidierungsOptionen(opts.DuscheUndBadewannenAufVerbrühschutzPrüfen,
                opts.WaschtischeAufVerbrühschutzPrüfen);
        }

        public static Contracts.Optionen.Immutable.BauteilEigenschaftenOptionen Convert(
            BauteilEigenschaftenOptionenViewModel opts)
        {
            // Reads the pattern id through Value, so the view model must carry a pattern id before
            // conversion. The other two fields are passed unchanged.
            return new Contracts.Optionen.Immutable.BauteilEigenschaftenOptionen(opts.AusstattungsMusterId.Value,
                opts.VorwandSystemId,
                opts.MaterialauszugMitÜbermessenenLängen);
        }

        /// <summary>
        /// Maps the per-apparatus limits into two separate arrays, one for maximum pressure losses
        /// and one for maximum velocities. Each entry keeps its ApparateTyp, so one apparatus type
        /// can appear in both.
        /// </summary>
        public static ApparateDimensionierungsOptionen Convert(ApparateDimensionierungsOptionenViewModel opts)
        {
            return new ApparateDimensionierungsOptionen(
                opts.MaximaleDruckverluste.Select(a =>
                    new ApparateDruckverlustOptionen(a.ApparateTyp, a.MaximalerDruckVerlust)).ToArray(),
                opts.MaximaleGeschwindigkeiten.Select(a =>
                        new ApparateGeschwindigkeitOptionen(a.ApparateTyp, a.MaximaleGeschwindigkeit))
                    .ToArray());
        }

        /// <summary>
        /// Brings the dimensionierung settings together, including nested conversions. These are
        /// the fließweg lengths with R value, the per-medium options, the Nennweiten flags and
        /// separate circulation options for PWH and PWC, each built by the matching overload.
        /// </summary>
        public static TrinkwasserDimensionierungsOptionen Convert(TrinkwasserDimensionierungsOptionenViewModel opt)
        {
            return new TrinkwasserDimensionierungsOptionen(
                opt.DimensionierungLoggen,
                opt.IstDimensionierungsVisualisierungAktiv,
                opt.DimensionierungsFaktor,
                opt.DimensionierungsFaktorBerücksichtigen,
                opt.DruckVerlusteDurchTstückeBerücksichtigen,
                opt.DruckVerlustÜberprüfen,
                opt.DynamischerDimensionierungsFaktor,
                opt.EntnahmeFließwegLängenMitRWert.Select(Convert).ToArray(),
                opt.ErlaubeUnterdimensionierungFallsBestMatch,
                opt.FestgelegteTeilstreckenMitRealDruckRechnen,
                opt.FließGeschwindigkeitÜberprüfen,
                opt.MediumOptionen.Select(Convert).ToArray(),
                opt.NennweitenVerjüngungÜberprüfen,
                opt.AnzahlPumpenInDruckErhöhungsAnlagen,
                opt.AnzahlReservepumpenInDruckErhöhungsAnlagen,
                Convert(opt.NennweitenBerechnungsOptionenModel),
                Convert(opt.PwhZirkulationsDimensionierungsOptionenViewModel),
                Convert(opt.PwcZirkulationsDimensionierungsOptionenViewModel),
                opt.NormVolumenströmeVerwenden);
        }

        /// <summary>
        /// Used twice by the dimensionierung conversion, once for the PWH view model and once for
        /// the PWC one. Both go through this same field mapping.
        /// </summary>
        public static Immutable.ZirkulationsDimensionierungsOptionen Convert(
            ZirkulationsDimensionierungsOptionenViewModel opt)
        {
            return new Immutable.ZirkulationsDimensionierungsOptionen(opt.DefaultVorlaufTemperatur,
                opt.Beimischfaktor,
                opt.BeimischfaktorBerücksichtigen,
                opt.ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge,
                opt.MaximalZulässigeSpreizung,
                opt.MaxFließgeschwindigkeitFürKleinerDn20,
                opt.RWertFürZirkulationsleitungen,
                opt.MinimalerDruckverlustThermischesRegulierventil);
        }

        public static Immutable.NennweitenBerechnungsOptionen Convert(NennweitenBerechnungsOptionenModel opt)
        {
            return new Immutable.NennweitenBerechnungsOptionen(
                opt.StockwerkUndEinzelzuleitungenNachFließgDimensionieren,
                opt.HauptVerteilungsleitungenTendenziellKleiner);
        }

        /// <summary>
        /// Each entry of Options goes through the Convert overload that matches its element type,
        /// and the result is stored as an array next to the medium.
        /// </summary>
        public static MediumOptionen Convert(MediumOptionenViewModel opt)
        {
            return new MediumOptionen(opt.Medium, opt.Options.Select(Convert).ToArray());
        }

        public static TeilstreckenTypDimensionierungOptionen Convert(TeilstreckenTypDimensionierungOptionenModel opt)
        {
            // ToFullString turns the teilstrecken type into the string form the immutable options
            // use.
            return new TeilstreckenTypDimensionierungOptionen(
                TeilstreckenTypConverter.ToFullString(opt.TeilstreckenTyp),
                opt.MaxFließgeschwindigkeit);
        }

        public static FließwegLängeMitRWertOptionen Convert(FließwegLängeMitRWertViewModel opt)
        {
            return new FließwegLängeMitRWertOptionen(opt.RWert, opt.MinimaleLänge, opt.MaximaleLänge);
        }

        public static Contracts.Optionen.Immutable.SymbolToPrefixMappingOptionen Convert(
            SymbolToPrefixMappingViewModel symbolToPrefixMappingViewModel)
        {
            return new Contracts.Optionen.Immutable.SymbolToPrefixMappingOptionen(symbolToPrefixMappingViewModel.SymbolId,
                symbolToPrefixMappingViewModel.Prefix);
        }

        /// <summary>
        /// Maps the material settings, including the length threshold below which single connection
        /// pipes are suppressed.
        /// </summary>
        public static TrinkwasserMaterialOptionen Convert(MaterialOptionen materialOptionen)
        {
            return new TrinkwasserMaterialOptionen(materialOptionen.MassenermittlungSanitäreEinrichtungsgegenstände,
                materialOptionen.UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls);
        }

        private static HydrantenOptionen Convert(HydrantenOptionenViewModel viewModel)
        {
            // Converts both hydrant types through the private overload below. A missing
            // supply-security duration becomes 120 minutes, so a value of 0 passes through
            // unchanged while null becomes 120.
            return new HydrantenOptionen(Convert(viewModel.TypS), Convert(viewModel.TypF),
                viewModel.VersorgungssicherheitAnzahlMinuten ?? 120);
        }

        private static SimulationOptions Convert(SimulationOptionsViewModel viewModel)
        {
            // Copies the three simulation switches. Each strategy becomes a new SimulationStrategy
            // holding its id, optional flag and active flag, collected into an array.
            return new SimulationOptions(viewModel.SimulatePwh, viewModel.SimulatePwhDesinfection, viewModel.SimulatePwc,
                viewModel.SimulationStrategies.Select(s => new SimulationStrategy(s.StrategyId, s.IsOptional, s.IsActive)).ToArray());
        }

        private static HydrantOptionen Convert(HydrantOptionenViewModel viewModel)
        {
            // Converts one hydrant type and is used for both TypS and TypF by the hydrant overload
            // above.
            return new HydrantOptionen(viewModel.AnzahlGrößteVerbraucher, viewModel.MaxRuheDruck, viewModel.MaxFließDruck);
        }

        private static ProbenahmeValidierungsOptionen Convert(ProbenahmeValidierungsOptionenViewModel viewmodel)
        {
            // Wraps the single sampling-validation setting.
            return new ProbenahmeValidierungsOptionen(viewmodel.ProbenahmeValidierung);
        }
    }
}

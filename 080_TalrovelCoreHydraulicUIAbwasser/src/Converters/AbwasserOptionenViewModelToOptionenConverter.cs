/*
 * Converts the wastewater options editor's view models into immutable option objects.
 * Convert(AbwasserOptionenViewModel) is the entry point: it combines capture options, dimensioning
 * options from GetDimensioningOptions, component and material options, and shared conversions from
 * OptionenViewModelToOptionenConverter. GetDimensioningOptions loads the simultaneity and
 * rainwater view models through LoadObject and adds the results of GetRegenwasserOptions and
 * GetAbwasserTeilstreckenOptions. All values go positionally into constructors, and sequences are
 * turned into arrays with ToArray when the conversion runs.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels;
using Talrovel.Core.Hydraulic.UI.Common.Converters;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Converters
{
    public static class AbwasserOptionenViewModelToOptionenConverter
    {
        /// <summary>
        /// Copies the id, the standard flag, the discharge figure and the description text, in that
        /// constructor order.
        /// </summary>
        public static GleichzeitigkeitOptionen Convert(GleichzeitigkeitViewModel gleichzeitigkeit)
        {
            return new GleichzeitigkeitOptionen(gleichzeitigkeit.AbflusskennzahlId,
                gleichzeitigkeit.IstStandardGleichzeitigkeit, gleichzeitigkeit.Abflusskennzahl,
                gleichzeitigkeit.DescriptionDisplayText);
        }

        /// <summary>
        /// Carries over the same four fields that the lambda in GetAbwasserTeilstreckenOptions
        /// copies for each kept option.
        /// </summary>
        public static AbwasserTeilstreckeOptionen Convert(AbwasserTeilstreckeOptionenViewModel abwasserTeilstreckeOptionenViewModel)
        {
            return new AbwasserTeilstreckeOptionen(abwasserTeilstreckeOptionenViewModel.TeilstreckenTyp,
                abwasserTeilstreckeOptionenViewModel.Füllungsgrad, abwasserTeilstreckeOptionenViewModel.Geschwindigkeit,
                abwasserTeilstreckeOptionenViewModel.Gefälle);
        }

        /// <summary>
        /// Keeps only the entries whose IstStandardAbflussbeiwert is false, so built-in
        /// coefficients are not stored as custom ones. An empty input, or one holding only standard
        /// entries, gives an empty array, which is returned as an IEnumerable.
        /// </summary>
        public static IEnumerable<CustomAbflussbeiwert> ExtractCustomAbflussbeiwerte(IEnumerable<AbflussbeiwertViewModel> abflussbeiwerte)
        {
            return abflussbeiwerte.Where(vm => vm.IstStandardAbflussbeiwert == false)
                .Select(Convert).ToArray();
        }

        /// <summary>
        /// This private overload is passed as a method group to Select in
        /// ExtractCustomAbflussbeiwerte. It maps the id, the peak and mean coefficients, the
        /// open-area flag and the main group id.
        /// </summary>
        private static CustomAbflussbeiwert Convert(AbflussbeiwertViewModel abflussbeiwert)
        {
            return new CustomAbflussbeiwert(abflussbeiwert.AbflussbeiwertId,
                abflussbeiwert.SpitzenAbflussbeiwertCs, 
                abflussbeiwert.MittlererAbflussbeiwertCm,
                abflussbeiwert.IstFreiflächenAbflussbeiwert, 
                abflussbeiwert.HauptGruppenId);
        }

        /// <summary>
        /// abflussbeiwerte is expected to hold only the custom coefficients, as
        /// GetRegenwasserOptions supplies them. Each RegenspendenInfos entry is rebuilt as a
        /// RegenspendenInfo from its duration in minutes, its return period and RegenspendeHelper.
        /// </summary>
        public static RegenwasserOptionen Convert(RegenwasserOptionenViewModel viewModel,
            CustomAbflussbeiwert[] abflussbeiwerte)
        {
            // Constructor is positional, so argument order must match exactly. The trailing null
            // and three zeros are the legacy values, always passed as fixed values here; the
            // legacy frequencies keep the constructor's defaults.
            return new RegenwasserOptionen(viewModel.DefaultDachflächenAbflussbeiwertId,
                viewModel.IstNotentwässerungsSchutz, viewModel.SelectedRegenereignisDach,
                viewModel.SelectedRegenereignisNotentwässerung, viewModel.SelectedRegenereignisFreifläche,
                viewModel.RegenspendenInfos.Select(i =>
                    new RegenspendenInfo(i.RegendauerInMinuten, i.Jährlichkeit, i.RegenspendeHelper)).ToArray(),
                viewModel.IstFestgelegteRegenspende,
                viewModel.IstSicherheitsZuschlag,
                viewModel.IstKostra,
                viewModel.RegenspendeOrt,
                viewModel.RegenSpendePlz,
                viewModel.GeoCoordinateString,
                viewModel.MaximalZulässigeStauhöhe,
                viewModel.MaximalZulässigeStauhöheAufFreiflächen, viewModel.DefaultFreiflächenAbflussbeiwertId,
                abflussbeiwerte, (AbflussbeiwertOptionen[])null, 0, 0, 0);
        }

        /// <summary>
        /// The default backwater level height comes from the pipe-section view model, not from the
        /// top-level one. The cast on AktiveProduktFolgen selects the overload of
        /// OptionenViewModelToOptionenConverter.Convert that takes a sequence of
        /// SymbolToProduktfolgeMappingViewModel. Hidden pipes and laying types go through that
        /// converter as well.
        /// </summary>
        public static AbwasserOptionen Convert(AbwasserOptionenViewModel abwasserOptionenViewModel)
        {
            return new AbwasserOptionen(new AbwasserErfassungsOptionen(
                    abwasserOptionenViewModel.AbwasserTeilstreckenOptionenViewModel.DefaultRückstauEbenenHöhe,
                    abwasserOptionenViewModel.PrefixMappings.Select(
                            m => new SymbolToPrefixMappingOptionen(m.SymbolId, m.Prefix)
                        ).ToArray()),
                GetDimensioningOptions(abwasserOptionenViewModel),
                Convert(abwasserOptionenViewModel.BauteilEigenschaftenOptionenViewModel),
                Convert(abwasserOptionenViewModel.MaterialOptionenViewModel), abwasserOptionenViewModel.HerstellerId,
                abwasserOptionenViewModel.OptionenSindKonfiguriert,
                abwasserOptionenViewModel.ExpertenOptionenAktiv,
                OptionenViewModelToOptionenConverter.Convert(
                    (IEnumerable<SymbolToProduktfolgeMappingViewModel>)abwasserOptionenViewModel.AktiveProduktFolgen),
                OptionenViewModelToOptionenConverter.Convert(abwasserOptionenViewModel.AusgeblendeteRohre),
                OptionenViewModelToOptionenConverter.Convert(abwasserOptionenViewModel.VerlegeArten));
        }

        /// <summary>
        /// Does the same symbol-to-prefix mapping as the inline lambda used for PrefixMappings in
        /// Convert(AbwasserOptionenViewModel).
        /// </summary>
        public static SymbolToPrefixMappingOptionen Convert(SymbolToPrefixMappingViewModel symbolToPrefixMappingViewModel)
        {
            return new SymbolToPrefixMappingOptionen(symbolToPrefixMappingViewModel.SymbolId,
                symbolToPrefixMappingViewModel.Prefix);
        }

        /// <summary>
        /// AusstattungsMusterId is unwrapped with .Value, so it must hold a value before this
        /// conversion runs.
        /// </summary>
        public static AbwasserBauteilEigenschaftenOptionen Convert(AbwasserBauteilEigenschaftenOptionenViewModel abwasserBauteilEigenschaftenOptionenViewModel)
        {
            return new AbwasserBauteilEigenschaftenOptionen(
                abwasserBauteilEigenschaftenOptionenViewModel.AusstattungsMusterId.Value,
                abwasserBauteilEigenschaftenOptionenViewModel.VorwandSystemId,
                abwasserBauteilEigenschaftenOptionenViewModel.MaterialauszugMitÜbermessenenLängen);
        }

        /// <summary>
        /// Only the quantity-takeoff flag for pre-wall elements and fittings is carried into the
        /// material options.
        /// </summary>
        public static AbwasserMaterialOptionen Convert(MaterialOptionenViewModel materialOptionenViewModel)
        {
            return new AbwasserMaterialOptionen(materialOptionenViewModel
            .MassenermittlungVorwandelementeUndArmaturen);
        }

        /// <summary>
        /// Takes the rainwater settings from the view model that LoadObject returns. The custom
        /// coefficients come from the top-level Abflussbeiwerte list, not from the rainwater view
        /// model.
        /// </summary>
        public static RegenwasserOptionen GetRegenwasserOptions(AbwasserOptionenViewModel optionenViewModel)
        {
            RegenwasserOptionenViewModel regenwasserOptionen = optionenViewModel.LoadObject<RegenwasserOptionenViewModel>();

            // The Convert overload needs an array, so the sequence is materialized here.
            CustomAbflussbeiwert[] abflussbeiwerte = ExtractCustomAbflussbeiwerte(optionenViewModel.Abflussbeiwerte).ToArray();
            return Convert(regenwasserOptionen, abflussbeiwerte);
        }

        public static AbwasserTeilstreckenOptionen GetAbwasserTeilstreckenOptions(AbwasserOptionenViewModel optionenViewModel)
        {
            // This dictionary maps each medium to whether it is calculated by DIN instead of by
            // the per-section options.
            var mediumNachDinBerechnen = optionenViewModel.AbwasserTeilstreckenOptionenViewModel
                .MediumNachDinBerechnen;
            // An option is kept unless its medium is in the dictionary with the value true.
            // Example: with medium A mapped to true and B to false, options for A are dropped,
            // options for B are kept, and options for a medium C with no entry are kept as well.
            // The dictionary itself is also passed on as MediumNachDinOption entries.
            return new AbwasserTeilstreckenOptionen(
                    optionenViewModel.AbwasserTeilstreckenOptionenViewModel.OptionenCollection.Where(o =>
                            !mediumNachDinBerechnen.TryGetValue(o.TeilstreckenTyp.Medium, out bool b) || !b)
                        .Select(t => new AbwasserTeilstreckeOptionen(t.TeilstreckenTyp, t.Füllungsgrad, t.Geschwindigkeit,
                                t.Gefälle))
                        .ToArray()
                    , Convert(mediumNachDinBerechnen)
                    , optionenViewModel.AbwasserTeilstreckenOptionenViewModel.MinimalerFüllungsgrad,
                    optionenViewModel.AbwasserTeilstreckenOptionenViewModel.GefälleAusZeichnung,
                    optionenViewModel.AbwasserTeilstreckenOptionenViewModel.FrostfreieTiefe);
        }
            
        /// <summary>
        /// Produces one option per dictionary key, in the dictionary's enumeration order, with the
        /// flag read back through the indexer. An empty dictionary gives an empty array.
        /// </summary>
        private static MediumNachDinOption[] Convert(Dictionary<Medium, bool> berechnungNachDin)
        {
            return
                berechnungNachDin
                .Keys
                .Select
                (medium =>
                    new MediumNachDinOption
                    (
                        medium,
                        berechnungNachDin[medium])
                    )
                .ToArray();
        }

        /// <summary>
        /// The default roof-area coefficient id passed below is read from a
        /// RegenwasserOptionenViewModel loaded here. GetRegenwasserOptions makes its own LoadObject
        /// call to build the rainwater options.
        /// </summary>
        private static AbwasserDimensioningOptions GetDimensioningOptions(AbwasserOptionenViewModel abwasserOptionenViewModel)
        {
            var gleichzeitigkeitsOptionen = abwasserOptionenViewModel.LoadObject<GleichzeitigkeitsOptionenViewModel>();

            RegenwasserOptionen regenwasserOptionen = GetRegenwasserOptions(abwasserOptionenViewModel);

            RegenwasserOptionenViewModel regenwasserOptionenViewModel = abwasserOptionenViewModel.LoadObject<RegenwasserOptionenViewModel>();

            // The pipe-section options are built before the constructor call because their
            // MinimalerFüllungsgrad is passed again as a separate argument.
            var abwasserTeilstreckenOptionen = GetAbwasserTeilstreckenOptions(abwasserOptionenViewModel);
            return new AbwasserDimensioningOptions(OptionenConverter
                    .Convert(abwasserOptionenViewModel
                        .LoadObject<TeilstreckenTypSpezifischeOptionenModel>()),
                abwasserOptionenViewModel.Gleichzeitigkeiten.ToArray(),
                gleichzeitigkeitsOptionen.DefaultGleichzeitigkeitsId,
                gleichzeitigkeitsOptionen.HebeanlagenNachNorm,
                regenwasserOptionenViewModel.DefaultDachflächenAbflussbeiwertId,
                regenwasserOptionen,
                abwasserTeilstreckenOptionen,
                gleichzeitigkeitsOptionen.NutzungsArtenFaktor,
                abwasserTeilstreckenOptionen.MinimalerFüllungsgrad,
                abwasserOptionenViewModel.AbwasserTeilstreckenOptionenViewModel.MaxDruckUnterschreitung,
                abwasserOptionenViewModel.AbwasserTeilstreckenOptionenViewModel.MaxDruckÜberschreitung,
                abwasserOptionenViewModel.AbwasserTeilstreckenOptionenViewModel.PositiverRestdruckUngünstigstenFließweg,
                abwasserOptionenViewModel.AbwasserTeilstreckenOptionenViewModel.DimensionierungLoggen,
                abwasserOptionenViewModel.AbwasserTeilstreckenOptionenViewModel.AnlaufBedingungAlsRohrFilter,
                abwasserOptionenViewModel.AbwasserTeilstreckenOptionenViewModel.AnlaufBedingungDurchSimulation,
                abwasserOptionenViewModel.AbwasserTeilstreckenOptionenViewModel.RohrverjüngungInEinzelanschluss);
        }
    }
}

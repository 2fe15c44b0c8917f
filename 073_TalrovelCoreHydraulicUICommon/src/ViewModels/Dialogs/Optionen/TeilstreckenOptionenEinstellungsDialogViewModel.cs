/*
 * Holds the state of a dialog that edits one or more section-type options at once and writes the
 * result back to them when confirmed. Before Initialize is called, the caller must set
 * TeilstreckenTypSpezifischeOptionViewModels (non-empty) and DämmstoffAuswahlDialogViewModel.
 * Initialize compares every option with the first one and pre-fills insulation, pipe sequence and
 * ambient temperature only where the values agree. The pipe sequence list is built once, on first
 * read, from the provider that the factory supplies lazily. Ok copies every non-null choice into
 * all options and then asks each view model to refresh its bindings.
 */
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Utils.FacetedSearch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    public class TeilstreckenOptionenEinstellungsDialogViewModel : TalrovelDialogViewModel
    {
        /// <summary>
        /// Factory for the pipe sequence provider; it is only called on the first use of
        /// RohrfolgeProvider.
        /// </summary>
        private readonly Func<IRohrfolgeProvider> _produktFolgenRepositoryFactory;
        private IRohrfolgeProvider _rohrfolgeProvider;
        public IProductData ProductData { get; }
        public IManufacturerRepository ManufacturerRepository { get; }
        private readonly ITeilstreckenTypToBauteilIdMapper _teilstreckenTypToBauteilIdMapper;
        /// <summary>
        /// Cache for VerfügbareRohrfolgen; null means the list has not been built yet.
        /// </summary>
        private IProduktfolge[] _verfügbareRohrfolgen;

        public TeilstreckenOptionenEinstellungsDialogViewModel(Func<IRohrfolgeProvider> produktFolgenRepositoryFactory,
            ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper, IProductData productData,
            IManufacturerRepository manufacturerRepository)
        {
            ProductData = productData;
            ManufacturerRepository = manufacturerRepository;

            _produktFolgenRepositoryFactory = produktFolgenRepositoryFactory;
            _teilstreckenTypToBauteilIdMapper = teilstreckenTypToBauteilIdMapper;

            // The globalizer reads the private field and writes through SetUmgebungsTemperatur, so
            // text typed by the user ends up in _umgebungsTemperatur and raises change
            // notification.
            _gUmgebungsTemperaturGlobalizer =
                new TemperaturGlobalizer(() => _umgebungsTemperatur,
                    t => SetUmgebungsTemperatur(t));
        }

        /// <summary>
        /// Calls the factory once and stores the result, so every later access reuses the same
        /// provider instance.
        /// </summary>
        private IRohrfolgeProvider RohrfolgeProvider => _rohrfolgeProvider ?? (_rohrfolgeProvider = _produktFolgenRepositoryFactory());

        public DämmstoffAuswahlDialogViewModel DämmstoffAuswahlDialogViewModel { get; set; }
        public IList<ITeilstreckenTypSpezifischeOptionViewModel> TeilstreckenTypSpezifischeOptionViewModels { get; set; }

        public string SelectedDämmNormName { get; set; }
        public IProduktfolge SelectedRohrfolgen { get; set; }

        public IEnumerable<IProduktfolge> VerfügbareRohrfolgen
        {
            get
            {
                // The list is built once and never rebuilt, so it reflects
                // IsRohrfolgenAuswahlEnabled and the option list as they were at the first read.
                if (_verfügbareRohrfolgen == null)
                {
                    IEnumerable<IProduktfolge> x;
                    // When the options map to different symbol ids, no single set of pipe
                    // sequences fits all of them, so an empty list is offered.
                    if (!IsRohrfolgenAuswahlEnabled)
                    {
                        x = Enumerable.Empty<IProduktfolge>();
                    }
                    else
                    {
                        // Every option maps to the same symbol id here, so the first option's type
                        // and medium stand for the whole selection.
                        var rohrfolgen =
                            RohrfolgeProvider.GetRohrfolgen(
                                    TeilstreckenTypSpezifischeOptionViewModels.First().Model.TeilstreckenTyp,
                                    TeilstreckenTypSpezifischeOptionViewModels.First().Model.Medium)
                                .ToArray();
                        x = rohrfolgen;
                    }

                    _verfügbareRohrfolgen = x.ToArray();
                }

                return _verfügbareRohrfolgen;
            }
        }

        /// <summary>
        /// True only when all options map to exactly one distinct symbol id. An empty option list
        /// gives a count of 0 and therefore false.
        /// </summary>
        public bool IsRohrfolgenAuswahlEnabled => TeilstreckenTypSpezifischeOptionViewModels
            .Select(teilstreckenTypSpezifischeOptionViewModel =>
                _teilstreckenTypToBauteilIdMapper.GetSymbolId(teilstreckenTypSpezifischeOptionViewModel.Model
                    .TeilstreckenTyp,
                    teilstreckenTypSpezifischeOptionViewModel.Model.Medium)).Distinct().Count() == 1;

        private readonly TemperaturGlobalizer _gUmgebungsTemperaturGlobalizer;
        private Temperatur? _umgebungsTemperatur;

        public string UmgebungsTemperaturString
        {
            get => _gUmgebungsTemperaturGlobalizer.StringValue;
            set => _gUmgebungsTemperaturGlobalizer.StringValue = value;
        }

        /// <summary>
        /// Raises change notification only on a real change. Comparing two nulls counts as equal
        /// and raises nothing.
        /// </summary>
        private void SetUmgebungsTemperatur(Temperatur? value)
        {
            if (_umgebungsTemperatur != value)
            {
                _umgebungsTemperatur = value;
                OnPropertyChanged(nameof(UmgebungsTemperaturString));
            }
        }

        /// <summary>
        /// First() throws on an empty list. Except removes every element equal to the first, and
        /// then each check compares the remaining options against the first one.
        /// </summary>
        public void Initialize()
        {
            var ersteTeilstreckenTypSpezifischeOption = TeilstreckenTypSpezifischeOptionViewModels.First();
            bool einheitlicheDämmungUndUmgebungstemperatur =
                TeilstreckenTypSpezifischeOptionViewModels.Except(new[] { ersteTeilstreckenTypSpezifischeOption }).All(ts => ts.Model.Dämmung.Equals(ersteTeilstreckenTypSpezifischeOption.Model.Dämmung));

            string normID = Dämmung.GetDämmungsSymbolId(ersteTeilstreckenTypSpezifischeOption.Model.TeilstreckenTyp);

            // A null insulation is passed when the options differ, so the insulation dialog starts
            // without a common value.
            DämmstoffAuswahlDialogViewModel.Initialize(einheitlicheDämmungUndUmgebungstemperatur ? ersteTeilstreckenTypSpezifischeOption.Model.Dämmung : null, normID, SelectedDämmNormName);

            bool einheitlicheRohrfolge = TeilstreckenTypSpezifischeOptionViewModels.Except(new[] {ersteTeilstreckenTypSpezifischeOption}).All(ts => ts.RohrFolgeId == ersteTeilstreckenTypSpezifischeOption.RohrFolgeId);
            bool umgebungstemperaturIdentisch = TeilstreckenTypSpezifischeOptionViewModels.Except(new[]
            {
                ersteTeilstreckenTypSpezifischeOption
            }).All(ts => ts.Model.DefaultUmgebungsTemperatur.Equals(ersteTeilstreckenTypSpezifischeOption
                .Model.DefaultUmgebungsTemperatur));
            // && binds tighter than ||. A single option is always pre-filled, while several
            // options are pre-filled only when pipe sequence and ambient temperature both agree.
            if (TeilstreckenTypSpezifischeOptionViewModels.Count == 1 || einheitlicheRohrfolge && umgebungstemperaturIdentisch)
            {
                // SingleOrDefault yields null when the stored id is not in the available list, and
                // it throws if two sequences share that id.
                IProduktfolge selectedRohrfolge = VerfügbareRohrfolgen.SingleOrDefault(rf =>
                    rf.Id == TeilstreckenTypSpezifischeOptionViewModels.First().RohrFolgeId);
                SelectedRohrfolgen = selectedRohrfolge;
                SetUmgebungsTemperatur(TeilstreckenTypSpezifischeOptionViewModels.First().Model
                    .DefaultUmgebungsTemperatur);
            }
        }

        protected override bool CanOk()
        {
            // The dialog can be confirmed only when the insulation sub-dialog also reports valid
            // input.
            return base.CanOk() && DämmstoffAuswahlDialogViewModel.IsValid;
        }

        protected override void Ok()
        {
            // The insulation is cleaned up before it is cloned into the options below, so each
            // option receives the cleaned-up state.
            DämmstoffAuswahlDialogViewModel.CleanupDämmung();

            foreach (var teilstreckenTypSpezifischeOptionViewModel in TeilstreckenTypSpezifischeOptionViewModels)
            {
                // A null choice, for example when sequences differed and nothing was picked,
                // leaves each option's own value untouched. The same applies to temperature and
                // insulation below.
                if (SelectedRohrfolgen != null)
                    teilstreckenTypSpezifischeOptionViewModel.RohrFolgeId = SelectedRohrfolgen.Id;

                if (_umgebungsTemperatur != null)
                    teilstreckenTypSpezifischeOptionViewModel.Model.DefaultUmgebungsTemperatur = _umgebungsTemperatur;

                // Whether insulation is applied depends on MitDämmung not being null. Each option
                // gets the result of its own Clone call rather than one shared reference.
                if (DämmstoffAuswahlDialogViewModel.MitDämmung != null)
                    teilstreckenTypSpezifischeOptionViewModel.Model.Dämmung = DämmstoffAuswahlDialogViewModel.Dämmung.Clone();
                // Raised after all three assignments, so bound views refresh once per option.
                teilstreckenTypSpezifischeOptionViewModel.ModelChanged();
            }
            base.Ok();
        }
    }
}

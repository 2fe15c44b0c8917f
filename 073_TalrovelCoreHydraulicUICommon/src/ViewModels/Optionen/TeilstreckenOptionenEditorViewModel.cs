using AutoMapper;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Products;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    /// <summary>
    /// The pipes/insulation panel of a trade's options: one row per section type and medium of the
    /// trade, with its ambient temperature, insulation and pipe series. The pipe series of a row is
    /// the active one of the options and is written back to them on SaveModel.
    /// </summary>
    public class TeilstreckenOptionenEditorViewModel : HydraulikOptionenEditorPanelViewModel<TeilstreckenTypSpezifischeOptionenModel>
    {
        private readonly IAktiveRohrfolgenRepository _aktiveRohrfolgenRepository;
        private readonly IProductData _productData;
        private readonly ITeilstreckenTypToBauteilIdMapper _teilstreckenTypToBauteilIdMapper;
        private readonly IGewerk _optionenGewerk;
        private readonly Func<IGewerkspezifischerTeilstreckenOptionenEinstellungsDialog> _einstellungsDialogFactory;
        private bool _isButtonEnabled;

        public TeilstreckenOptionenEditorViewModel(IDocumentDataRepository objectRepository,
            DefaultHydraulicOptionen defaultHydraulicOptionen,
            Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
            IAktiveRohrfolgenRepository aktiveRohrfolgenRepository,
            IProductData productData,
            ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper,
            IGewerk optionenGewerk,
            Func<IGewerkspezifischerTeilstreckenOptionenEinstellungsDialog> einstellungsDialogFactory)
            : base("E_Material.40", Resources.OptionenViewModel_Material, Resources.OptionenViewModel_Rohre_Dämmung,
                objectRepository, defaultHydraulicOptionen)
        {
            _aktiveRohrfolgenRepository = aktiveRohrfolgenRepository;
            _productData = productData;
            _teilstreckenTypToBauteilIdMapper = teilstreckenTypToBauteilIdMapper;
            _optionenGewerk = optionenGewerk;
            _einstellungsDialogFactory = einstellungsDialogFactory;
        }

        public override OptionsDialogPanel OptionsDialogPanel => OptionsDialogPanel.TeilstreckenOptionenPanel;

        public virtual bool IsColumnDämmschichtDickeInProzentVisible => false;

        public virtual bool IsColumnWärmeleitfähigkeitVisible => false;

        /// <summary>
        /// Raised after the rows were built anew from reset options.
        /// </summary>
        public event EventHandler OnViewModelReseted;

        /// <summary>
        /// The view enables its edit button while cells are selected.
        /// </summary>
        public bool IsButtonEnabled
        {
            get => _isButtonEnabled;
            set
            {
                _isButtonEnabled = value;
                OnPropertyChanged(nameof(IsButtonEnabled));
            }
        }

        /// <summary>
        /// The rows of the trade's media, in medium and section-type order; empty until LoadModel.
        /// </summary>
        public List<ITeilstreckenTypSpezifischeOptionViewModel> TeilstreckenTypOptionViewModels { get; private set; } =
            new List<ITeilstreckenTypSpezifischeOptionViewModel>();

        /// <summary>
        /// The rows whose section type and medium map to the given pipe symbol, e.g. "TW-ROHRSYSTEM".
        /// </summary>
        public IEnumerable<ITeilstreckenTypSpezifischeOptionViewModel> GetTeilstreckenTypOptionViewModels(string symbolId)
        {
            return TeilstreckenTypOptionViewModels.Where(viewModel =>
                _teilstreckenTypToBauteilIdMapper.GetSymbolId(viewModel.Model.TeilstreckenTyp, viewModel.Model.Medium) == symbolId);
        }

        /// <summary>
        /// Opens the trade's settings dialog on the given rows; true when it was confirmed.
        /// </summary>
        public bool ShowEinstellungsDialog(List<ITeilstreckenTypSpezifischeOptionViewModel> teilstreckenTypSpezifischeOptionViewModels)
        {
            return _einstellungsDialogFactory().ShowDialog(teilstreckenTypSpezifischeOptionViewModels,
                Model.DämmOptionenViewModel.DämmNormId.Id);
        }

        /// <summary>
        /// The options of the sections are copied one by one, so the panel edits copies until
        /// SaveModel.
        /// </summary>
        protected override void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
        {
            base.CreateMapperConfiguration(cfg);
            cfg.CreateMap<ITeilstreckenTypSpezifischeOption, ITeilstreckenTypSpezifischeOption>().ConvertUsing((option, ziel) =>
                new TeilstreckenTypSpezifischeOptionModel
                {
                    TeilstreckenTyp = option.TeilstreckenTyp,
                    Medium = option.Medium,
                    DefaultUmgebungsTemperatur = option.DefaultUmgebungsTemperatur,
                    Dämmung = option.Dämmung?.Clone()
                });
        }

        public override void LoadModel()
        {
            base.LoadModel();
            CreateTeilstreckenTypOptionViewModels(_aktiveRohrfolgenRepository);
        }

        /// <summary>
        /// The pipe series of the rows become the active ones of the options.
        /// </summary>
        public override void SaveModel()
        {
            base.SaveModel();
            foreach (var viewModel in TeilstreckenTypOptionViewModels)
            {
                _aktiveRohrfolgenRepository.SetAktiveRohrFolgeId(viewModel.Model.TeilstreckenTyp, viewModel.Model.Medium, viewModel.RohrFolgeId);
            }
        }

        /// <summary>
        /// The code's defaults keep the series the options hold; the manufacturer's defaults bring
        /// their own.
        /// </summary>
        public override void ResetModel(bool resetToCodeDefaults)
        {
            base.ResetModel(resetToCodeDefaults);
            CreateTeilstreckenTypOptionViewModels(resetToCodeDefaults ? _aktiveRohrfolgenRepository : DefaultHydraulicOptionen.Optionen);
            OnViewModelReseted?.Invoke(this, EventArgs.Empty);
        }

        private void CreateTeilstreckenTypOptionViewModels(IReadOnlyAktiveRohrfolgenRepository aktiveRohrfolgen)
        {
            TeilstreckenTypOptionViewModels = Model.TeilstreckenTypen
                .Where(option => _optionenGewerk.Medien.Contains(option.Medium))
                .Select(option => new TeilstreckenTypSpezifischeOptionViewModel(option, _productData, _teilstreckenTypToBauteilIdMapper)
                {
                    RohrFolgeId = aktiveRohrfolgen.GetAktiveRohrFolgeId(option.TeilstreckenTyp, option.Medium)
                })
                .OrderBy(viewModel => viewModel.SortId)
                .Cast<ITeilstreckenTypSpezifischeOptionViewModel>()
                .ToList();
            OnPropertyChanged(nameof(TeilstreckenTypOptionViewModels));
        }
    }
}

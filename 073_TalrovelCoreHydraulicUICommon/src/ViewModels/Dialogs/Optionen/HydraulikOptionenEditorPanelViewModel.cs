using System;
using AutoMapper;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    /// <summary>
    /// One panel of the options dialog that edits a copy of the options object stored in the
    /// document under its type name. The copy goes back to the stored object only in SaveModel, so
    /// cancelling leaves the stored options untouched.
    /// </summary>
    public abstract class HydraulikOptionenEditorPanelViewModel<TModel> : ValidatableViewModel, IHydraulikOptionenEditorPanelViewModel
        where TModel : class, new()
    {
        private IMapper _mapper;
        private TModel _model;

        protected HydraulikOptionenEditorPanelViewModel(string priority, string category, string localizedName,
            IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen)
        {
            Priority = priority;
            Category = category;
            LocalizedName = localizedName;
            ContentHeader = category + " - " + localizedName;
            ServiceRuleRepository = serviceRuleRepository;
            DefaultHydraulicOptionen = defaultHydraulicOptionen;
        }

        protected IDocumentDataRepository ServiceRuleRepository { get; }

        protected DefaultHydraulicOptionen DefaultHydraulicOptionen { get; }

        public string Category { get; }

        public string ContentHeader { get; protected set; }

        public string LocalizedName { get; }

        public string Priority { get; }

        public bool IstOptionalesPanel { get; set; }

        public virtual OptionsDialogPanel OptionsDialogPanel => OptionsDialogPanel.Undefined;

        /// <summary>
        /// The copy being edited; null until LoadModel or ResetModel ran.
        /// </summary>
        public TModel Model
        {
            get => _model;
            protected set
            {
                _model = value;
                // Every property of the panel reads through the model.
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// Built on first use from CreateMapperConfiguration.
        /// </summary>
        protected IMapper Mapper => _mapper ?? (_mapper = new MapperConfiguration(CreateMapperConfiguration).CreateMapper());

        protected virtual void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<TModel, TModel>();
        }

        protected TModel CreateClone(TModel model)
        {
            return Mapper.Map<TModel>(model);
        }

        /// <summary>
        /// The defaults written in code.
        /// </summary>
        protected virtual TModel CreateViewModelFromCode()
        {
            return new TModel();
        }

        public virtual void MigrateModel()
        {
        }

        public virtual void LoadModel()
        {
            Model = CreateClone(ServiceRuleRepository.LoadObject<TModel>());
        }

        public virtual void SaveModel()
        {
            SaveModelBack(GetModel());
        }

        /// <summary>
        /// The stored options object, not the edited copy.
        /// </summary>
        protected TModel GetModel() => ServiceRuleRepository.LoadObject<TModel>();

        /// <summary>
        /// Writes the edited copy into the stored object.
        /// </summary>
        protected virtual void SaveModelBack(TModel originalModel)
        {
            Mapper.Map(Model, originalModel);
        }

        public virtual void CancelModel()
        {
        }

        /// <summary>
        /// Either the defaults of the code or those of the manufacturer's default options.
        /// </summary>
        public virtual void ResetModel(bool resetToCodeDefaults)
        {
            Model = resetToCodeDefaults
                ? CreateViewModelFromCode()
                : CreateClone(DefaultHydraulicOptionen.Optionen.LoadObject<TModel>());
        }

        private bool _isModified;

        /// <summary>
        /// Set by the panels when the user changes a value.
        /// </summary>
        public bool IsModified
        {
            get => _isModified;
            set
            {
                _isModified = value;
                OnPropertyChanged(nameof(IsModified));
            }
        }
    }
}

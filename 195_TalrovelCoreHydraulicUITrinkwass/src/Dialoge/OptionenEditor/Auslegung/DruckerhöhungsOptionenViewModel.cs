/*
 * Edits the pressure-booster options: the pump count and the reserve pump count, plus the
 * withdrawal flow-path table handled by a nested EntnahmeFließwegOptionenViewModel. LoadModel and
 * ResetModel give that nested panel a mapped clone of Model, so its edits stay apart from this
 * panel's model until SaveModelBack writes both pump counts and every table entry into the
 * original. Property changes go through a guarded OnPropertyChanged that marks the panel modified.
 * Validity requires both this panel and the nested panel to be valid.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using AutoMapper;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
    /// <summary>
    /// Recurring Code for a HydraulikOptionenEditorPanelViewModel dealing with Druckerhöhungsoptionen
    /// </summary>
    public class DruckerhöhungsOptionenViewModel : HydraulikOptionenEditorPanelViewModel<TrinkwasserDimensionierungsOptionenViewModel>, ITrinkwasserOptionenPanelViewModel
    {
        /// <summary>
        /// Guard flag so that notifications raised while a notification is already running are
        /// dropped, for example when IsModified is set from inside OnPropertyChanged.
        /// </summary>
        private bool _isPropertyChangedBusy;
        /// <summary>
        /// Returns false while no Model is loaded, unlike the pump count properties, which read
        /// Model without a null check.
        /// </summary>
        public bool FließGeschwindigkeitÜberprüfen => Model != null && Model.FließGeschwindigkeitÜberprüfen;
        public EntnahmeFließwegOptionenViewModel EntnahmeFließwegOptionenViewModel { get; }

        /// <inheritdoc />
        public override string this[string columnName]
        {
            get
            {
                // Column-level validation: a non-null string is the error shown for that property,
                // and other columns fall through to the base check.
                switch (columnName)
                {
                    case nameof(AnzahlPumpenInDruckErhöhungsAnlagen):
                        // Allowed range is 1 to 999, so a value of 0 pumps is reported, while the
                        // reserve count below accepts 0.
                        if (AnzahlPumpenInDruckErhöhungsAnlagen < 1 || AnzahlPumpenInDruckErhöhungsAnlagen > 999)
                        {
                            return Resources.DruckerhöhungsOptVM_Wert_Zwischen_0_999;
                        }

                        break;
                    case nameof(AnzahlReservepumpenInDruckErhöhungsAnlagen):
                        if (AnzahlReservepumpenInDruckErhöhungsAnlagen < 0 || AnzahlReservepumpenInDruckErhöhungsAnlagen > 999)
                        {
                            return Resources.DruckerhöhungsOptVM_Wert_Zwischen_0_999;
                        }

                        break;
                }

                return base[columnName];
            }
        }

        /// <summary>
        /// Normalerweise nur 1 Pumpe vorgegeben. Die Anzahl kann im Programm angegeben werden
        /// </summary>
        public int AnzahlPumpenInDruckErhöhungsAnlagen
        {
            get { return Model.AnzahlPumpenInDruckErhöhungsAnlagen; }
            set
            {
                // Skipping equal values keeps a rebind of the same number from raising a change
                // and setting IsModified.
                if (Model.AnzahlPumpenInDruckErhöhungsAnlagen == value) return;
                Model.AnzahlPumpenInDruckErhöhungsAnlagen = value;
                OnPropertyChanged(nameof(AnzahlPumpenInDruckErhöhungsAnlagen));
            }
        }

        /// <summary>
        /// Normalerweise nur eine Reservepumpe vorgegeben. Die Anzahl der Reservepumpen kann im Programm angegeben werden
        /// </summary>
        public int AnzahlReservepumpenInDruckErhöhungsAnlagen
        {
            get { return Model.AnzahlReservepumpenInDruckErhöhungsAnlagen; }
            set
            {
                if (Model.AnzahlReservepumpenInDruckErhöhungsAnlagen == value) return;
                Model.AnzahlReservepumpenInDruckErhöhungsAnlagen = value;
                OnPropertyChanged(nameof(AnzahlReservepumpenInDruckErhöhungsAnlagen));
            }
        }

        /// <inheritdoc />
        protected override void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
        {
            // The self-maps let Mapper.Map produce a new options instance and new flow-path
            // entries from an existing one, which CreateClone relies on.
            base.CreateMapperConfiguration(cfg);
            cfg.CreateMap<TrinkwasserDimensionierungsOptionenViewModel, TrinkwasserDimensionierungsOptionenViewModel>();
            cfg.CreateMap<FließwegLängeMitRWertViewModel, FließwegLängeMitRWertViewModel>();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DruckerhöhungsOptionenViewModel(EntnahmeFließwegOptionenViewModel entnahmeFließwegOptionenViewModel, IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("D_Berechnen.30", Common.Properties.Resources.OptionenViewModel_Berechnung, Resources.OptionenViewModel_Druckerhöhung, serviceRuleRepository, defaultHydraulicOptionen)
        {
            EntnahmeFließwegOptionenViewModel = entnahmeFließwegOptionenViewModel;
            ContentHeader = LocalizedName;
        }

        /// <inheritdoc />
        public override void LoadModel()
        {
            base.LoadModel();
            // The nested panel works on a clone, so its edits reach the original only through
            // SaveModelBack.
            EntnahmeFließwegOptionenViewModel.Model = CreateClone(Model);
        }

        private TrinkwasserDimensionierungsOptionenViewModel CreateClone(TrinkwasserDimensionierungsOptionenViewModel model)
        {
            return Mapper.Map<TrinkwasserDimensionierungsOptionenViewModel>(model);
        }

        /// <inheritdoc />
        protected override void SaveModelBack(TrinkwasserDimensionierungsOptionenViewModel originalModel)
        {
            originalModel.AnzahlPumpenInDruckErhöhungsAnlagen = AnzahlPumpenInDruckErhöhungsAnlagen;
            originalModel.AnzahlReservepumpenInDruckErhöhungsAnlagen = AnzahlReservepumpenInDruckErhöhungsAnlagen;

            // Entries are written back by position, so the original list must have at least as
            // many entries as the clone's list.
            for (var index = 0; index < EntnahmeFließwegOptionenViewModel.AvailableEntnahmeFließwegLängenMitRWert.Count(); index++)
            {
                originalModel.EntnahmeFließwegLängenMitRWert[index] = EntnahmeFließwegOptionenViewModel.AvailableEntnahmeFließwegLängenMitRWert.ElementAt(index);
            }
        }
        /// <inheritdoc />
        public override void ResetModel(bool resetToCodeDefaults)
        {
            base.ResetModel(resetToCodeDefaults);
            // After the reset the nested panel gets a fresh clone of the reset model, and the
            // empty property name refreshes every binding without setting IsModified.
            EntnahmeFließwegOptionenViewModel.Model = CreateClone(Model);
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Reads the Default-Config
        /// </summary>
        protected override TrinkwasserDimensionierungsOptionenViewModel CreateViewModelFromCode()
        {
            // Builds the default model from the code-side Trinkwasser defaults instead of stored
            // settings.
            return TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.TrinkwasserDimensionierungsOptionen);
        }

        /// <inheritdoc />
        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (_isPropertyChangedBusy) return;
            try
            {
                _isPropertyChangedBusy = true;
                base.OnPropertyChanged(propertyName);
                // A change to IsModified itself, or an empty or null name (the refresh-all case),
                // does not mark the panel modified; any other name, for example
                // AnzahlPumpenInDruckErhöhungsAnlagen, sets IsModified to true.
                if (propertyName != nameof(IsModified) && !string.IsNullOrEmpty(propertyName)) IsModified = true;
            }
            finally { _isPropertyChangedBusy = false; }
        }

        /// <inheritdoc />
        public override bool IsValid
        {
            get
            {
                if (!base.IsValid) return false;
                if (!EntnahmeFließwegOptionenViewModel.IsValid) return false;
                return true;
            }
        }
    }
}

/*
 * Editor panel for the maximum pressure losses and flow velocities of apparatus in the options
 * dialog. LoadModel and ResetModel fill the two bound lists with copies of the Model's
 * collections, built by AutoMapper through the self-maps registered in CreateMapperConfiguration,
 * so the panel edits copies and not the model. SaveModelBack maps the edited lists into new
 * collections and assigns them to the original model. Model and Mapper come from the generic base
 * class, so the base LoadModel or ResetModel runs first in each override before the lists are
 * copied.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using AutoMapper;

using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
    public class ApparateDimensionierungsOptionenPanelViewModel :

        HydraulikOptionenEditorPanelViewModel<ApparateDimensionierungsOptionenViewModel>, ITrinkwasserOptionenPanelViewModel
    {
        /// <summary>
        /// Working copy bound to the view; as a plain auto-property, a new assignment raises no
        /// change notification by itself.
        /// </summary>
        public IEnumerable<ApparateDruckverlust> MaximaleDruckverluste { get; set; }

        /// <summary>
        /// Working copy of the velocity limits; like MaximaleDruckverluste it is replaced, not
        /// edited in place, on load and reset.
        /// </summary>
        public IEnumerable<ApparateGeschwindigkeit> MaximaleGeschwindigkeiten { get; set; }


        public ApparateDimensionierungsOptionenPanelViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("D_Berechnen.50",
                   Resources.OptionenViewModel_Berechnung,
                   Properties.Resources.OptionenViewModel_Apparate,
                   serviceRuleRepository,
                   defaultHydraulicOptionen)
        { }

        /// <summary>
        /// Same-type maps for each element type let the collection mappings below create element
        /// instances of their own; the ApparateTyp map is registered with them, though no mapping
        /// in this class targets that type directly.
        /// </summary>
        protected override void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
        {
            base.CreateMapperConfiguration(cfg);
            cfg.CreateMap<ApparateDruckverlust, ApparateDruckverlust>();
            cfg.CreateMap<ApparateGeschwindigkeit, ApparateGeschwindigkeit>();
            cfg.CreateMap<ApparateTyp, ApparateTyp>();
        }

        /// <summary>
        /// Recomputed on each read, so the label shows whichever pressure unit the global
        /// globalizer holds when the binding reads it.
        /// </summary>
        public string MaxDruckVerlustLabel
                                        => string.Format(Properties.Resources.ApparateDimensionierungsOptionenPanelVM_MaxZulDruckverlust, DruckHPaGlobalizer.Global.Unit);

        /// <summary>
        /// Same pattern as MaxDruckVerlustLabel, with the global velocity unit.
        /// </summary>
        public string MaxGeschwindigkeitLabel
                                                                => string.Format(Properties.Resources.ApparateDimensionierungsOptionenPanelVM_MaxZulGeschwindigkeit,
                                                                                 StrömungsgeschwindigkeitMsGlobalizer.Global.Unit);


        public override void LoadModel()
        {
            base.LoadModel();
            // Copied after base.LoadModel so that Model is already set and panel edits stay out of
            // it until SaveModelBack.
            MaximaleDruckverluste = CreateCloneDruckverluste(Model.MaximaleDruckverluste);
            MaximaleGeschwindigkeiten = CreateCloneGeschwindigkeiten(Model.MaximaleGeschwindigkeiten);
        }

        protected override void SaveModelBack(ApparateDimensionierungsOptionenViewModel originalModel)
        {
            // Maps again instead of assigning the working list, so the original model receives its
            // own collection and later edits in the panel do not reach it.
            originalModel.MaximaleDruckverluste = Mapper.Map<ObservableCollection<ApparateDruckverlust>>(MaximaleDruckverluste);
            originalModel.MaximaleGeschwindigkeiten = Mapper.Map<ObservableCollection<ApparateGeschwindigkeit>>(MaximaleGeschwindigkeiten);
        }

        public override void ResetModel(bool resetToCodeDefaults)
        {
            base.ResetModel(resetToCodeDefaults);
            MaximaleDruckverluste = CreateCloneDruckverluste(Model.MaximaleDruckverluste);
            MaximaleGeschwindigkeiten = CreateCloneGeschwindigkeiten(Model.MaximaleGeschwindigkeiten);
            // An empty property name tells WPF bindings that every property changed, which is
            // needed because the two list properties raise nothing on assignment.
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Mapping into an ObservableCollection yields a new collection filled through the element
        /// self-map.
        /// </summary>
        private IEnumerable<ApparateDruckverlust> CreateCloneDruckverluste(ObservableCollection<ApparateDruckverlust> modelMaximaleDruckverluste)
        {
            return Mapper.Map<ObservableCollection<ApparateDruckverlust>>(modelMaximaleDruckverluste);
        }

        private IEnumerable<ApparateGeschwindigkeit> CreateCloneGeschwindigkeiten(ObservableCollection<ApparateGeschwindigkeit> modelMaximaleGeschwindigkeiten)
        {
            return Mapper.Map<ObservableCollection<ApparateGeschwindigkeit>>(modelMaximaleGeschwindigkeiten);
        }
    }
}

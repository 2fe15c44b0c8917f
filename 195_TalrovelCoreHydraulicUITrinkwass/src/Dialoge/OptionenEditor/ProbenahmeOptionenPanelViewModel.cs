/*
 * Options panel for choosing a ProbenahmeValidierung from all values of that enum. LoadModel
 * copies the stored options object from the document repository into the selection. ResetModel
 * reads either the default options or, for code defaults, the contract's built-in default.
 * SaveModel writes the selection into the object loaded from the repository. Each direction goes
 * through its own private mapping method, so a new setting has to be added to both.
 */
using Talrovel.Common.Services.Contracts.Persistence;

using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;

using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

using Talrovel.Ui.Wpf;

using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    public class ProbenahmeOptionenPanelViewModel : HydraulikOptionenEditorPanelViewModel<ProbenahmeValidierungsOptionenViewModel>, ITrinkwasserOptionenPanelViewModel
    {
        private readonly IDocumentDataRepository _serviceRuleRepository;
        private readonly DefaultHydraulicOptionen _defaultHydraulicOptionen;
        private ProbenahmeValidierung _selectedProbenahmeValidierung;

        public ProbenahmeOptionenPanelViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen) : base("B_Validierung.02", Resources.OptionenViewModel_Validierung, Resources.OptionenViewModel_Probenahme, serviceRuleRepository, defaultHydraulicOptionen)
        {
            _serviceRuleRepository = serviceRuleRepository;
            _defaultHydraulicOptionen = defaultHydraulicOptionen;
            // Built once in the constructor and holds every defined member of the enum for the
            // selection list.
            AvailableProbenahmeValidierungen = Enum.GetValues(typeof (ProbenahmeValidierung)).OfType<ProbenahmeValidierung>().ToArray();
        }

        public ProbenahmeValidierung[] AvailableProbenahmeValidierungen { get; }

        public ProbenahmeValidierung SelectedProbenahmeValidierung
        {
            get { return _selectedProbenahmeValidierung; }
            set
            {
                // Assigning the current value returns early without a change notification.
                if (value == _selectedProbenahmeValidierung) return;
                _selectedProbenahmeValidierung = value;
                OnPropertyChanged(nameof(SelectedProbenahmeValidierung));
            }
        }

        public override void LoadModel()
        {
            var settings = _serviceRuleRepository.LoadObject<ProbenahmeValidierungsOptionenViewModel>();
            SetControlsFromModel(settings);
        }

        public override void SaveModel()
        {
            var settings = _serviceRuleRepository.LoadObject<ProbenahmeValidierungsOptionenViewModel>();
            // The repository must return a non-null object here, because SetModelFromControls
            // writes to the model without a null check.
            SetModelFromControls(settings);
        }

        public override void ResetModel(bool resetToCodeDefaults)
        {
            if (resetToCodeDefaults)
            {
                // Passing null makes SetControlsFromModel fall back to the contract's built-in
                // default.
                SetControlsFromModel(null);
                return;
            }

            var optionen = _defaultHydraulicOptionen.Optionen.LoadObject<ProbenahmeValidierungsOptionenViewModel>();
            SetControlsFromModel(optionen);
        }

        private void SetControlsFromModel(ProbenahmeValidierungsOptionenViewModel model)
        {
            // A null model and a missing value both resolve to
            // ProbenahmeValidierungsOptionen.DefaultProbenahmeValidierung.
            SelectedProbenahmeValidierung = model?.ProbenahmeValidierung ?? ProbenahmeValidierungsOptionen.DefaultProbenahmeValidierung;
        }

        private void SetModelFromControls(ProbenahmeValidierungsOptionenViewModel model)
        {
            model.ProbenahmeValidierung = SelectedProbenahmeValidierung;
        }
    }
}

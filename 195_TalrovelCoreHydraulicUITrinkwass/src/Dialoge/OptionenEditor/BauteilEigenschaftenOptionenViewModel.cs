using System;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using CommonResources = Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    /// <summary>
    /// Panel of the drinking-water component-property options (equipment pattern, pre-wall system, material lists
    /// with measured-over lengths), as the wastewater trade has it; the wizard's pipe-definition page edits its model.
    /// </summary>
    public class BauteilEigenschaftenOptionenViewModel
        : HydraulikOptionenEditorPanelViewModel<Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.BauteilEigenschaftenOptionenViewModel>,
          ITrinkwasserOptionenPanelViewModel
    {
        public BauteilEigenschaftenOptionenViewModel(IDocumentDataRepository serviceRuleRepository,
                                                     Func<IGefiltertesPickerDataRepository> pickerDataRepositoryFactory,
                                                     DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("E_Material.20", CommonResources.OptionenViewModel_Material, CommonResources.OptionenViewModel_Bauteileigenschaften,
                   serviceRuleRepository, defaultHydraulicOptionen)
        {
        }
    }
}

/*
 * Exposes one Boolean option for a heating options panel whose data and title strings come from
 * the generic base panel; the property reads and writes the base's Model directly, so no separate
 * copy has to be saved back.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
    public class HzBauteilEigenschaftenOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<HzBauteilEigenschaftenOptionenViewModel>, IHeizungsOptionenPanelViewModel
    {
        /// <summary>
        /// Passes the fixed key "F_Material", two resource strings and the injected repository and
        /// defaults to the base panel.
        /// </summary>
        public HzBauteilEigenschaftenOptionenEditorPanelViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("F_Material", Resources.HzBauteilEigenschaftenOptionenEditorPanelViewModel_Material, Resources.HzBauteilEigenschaftenOptionenEditorPanelViewModel_Bauteileigenschaften, serviceRuleRepository, defaultHydraulicOptionen) { }

        public bool MaterialauszugMitÜbermessenenLängen
        {
            get { return this.Model.MaterialauszugMitÜbermessenenLängen; }
            set
            {
                // An unchanged value leaves the Model untouched and raises no PropertyChanged.
                if (value == this.Model.MaterialauszugMitÜbermessenenLängen)
                    return;

                this.Model.MaterialauszugMitÜbermessenenLängen = value;
                this.OnPropertyChanged(nameof(this.MaterialauszugMitÜbermessenenLängen));
            }
        }
    }
}

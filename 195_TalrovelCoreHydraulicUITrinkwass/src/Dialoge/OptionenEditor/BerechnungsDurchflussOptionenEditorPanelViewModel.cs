/*
 * Binds the drinking-water sizing options to an options-editor panel that exposes one flag:
 * whether the standard volume flows are used for the design flows. The flag is kept in a private
 * field. LoadModel and ResetModel first let the base class do its work, then copy Model's value
 * into the property so the view gets a change notification. SaveModelBack writes the flag onto the
 * model it is given, so edits stay on the panel until a save.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using CommonResources = Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    /// <summary>
    /// Panel for the design flow rates of the draw-off points: after DIN 1988-300 or after the
    /// manufacturer's data. The choice is edited on its own property and reaches the model when the
    /// panel is saved.
    /// </summary>
    public class BerechnungsDurchflussOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<TrinkwasserDimensionierungsOptionenViewModel>,
                                                                     ITrinkwasserOptionenPanelViewModel
    {
        private bool _normVolumenströmeVerwenden;

        public BerechnungsDurchflussOptionenEditorPanelViewModel(IDocumentDataRepository serviceRuleRepository,
                                                                 DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("A_Erfassen.10",
                   CommonResources.OptionenViewModel_Erfassung,
                   Resources.BerechnungsDurchflussOptionenEditorPanelVM_Berechnungsdurchflüsse,
                   serviceRuleRepository,
                   defaultHydraulicOptionen)
        {
        }

        public bool NormVolumenströmeVerwenden
        {
            get => _normVolumenströmeVerwenden;
            set
            {
                // Returning early on an equal value means the view is only notified when
                // LoadModel, ResetModel or the user actually changes the flag.
                if (_normVolumenströmeVerwenden == value) return;
                _normVolumenströmeVerwenden = value;
                OnPropertyChanged(nameof(NormVolumenströmeVerwenden));
            }
        }

        public override void LoadModel()
        {
            // The base call runs first, so the next line reads the flag from the model as the base
            // class leaves it.
            base.LoadModel();
            NormVolumenströmeVerwenden = Model.NormVolumenströmeVerwenden;
        }

        public override void ResetModel(bool resetToCodeDefaults)
        {
            // As in LoadModel, the base reset comes first and the flag is then read from the reset
            // model.
            base.ResetModel(resetToCodeDefaults);
            NormVolumenströmeVerwenden = Model.NormVolumenströmeVerwenden;
        }

        protected override void SaveModelBack(TrinkwasserDimensionierungsOptionenViewModel originalModel)
        {
            // This method writes only the flag; it leaves every other value of the original model
            // as it is.
            originalModel.NormVolumenströmeVerwenden = NormVolumenströmeVerwenden;
        }
    }
}

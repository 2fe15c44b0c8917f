/*
 * Switches the document into the Label perspective. Activation cancels any running command, loads
 * the labelling layer settings from an embedded XML file and regenerates the view; deactivation
 * restores the saved layer state and clears accentuation. No events are subscribed, so there is
 * nothing to detach.
 */
using System.ComponentModel.Design.Serialization;

using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.ViewModels;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public class LabelPerspectiveBehaviour : PerspektiveBehaviour
    {
        public LabelPerspectiveBehaviour(DocumentViewModel documentViewModel, IDpniTradeItem dpniTradeItem, LayerSettingsController layerSettingsController)
            : base(documentViewModel, dpniTradeItem, layerSettingsController, Core.Calculation.Ui.PerspectiveType.Label)
        {
        }

        public override void OnActivate(Perspektive previousPerspective, Perspektive currentPerspective)
        {
            SendEscapeToCommandLine();

            LayerSettingsController.LoadFromEmbeddedResource("LayerSettings_BeschriftenPerspektive.xml");
            PerspektiveDocument.Editor.Regen();
        }

        public override void OnDeactivate()
        {
            LayerSettingsController.RestoreSavedLayerState();
            DocumentViewModel.AccentuationController?.RemoveAccentuationItems();
        }
    }
}

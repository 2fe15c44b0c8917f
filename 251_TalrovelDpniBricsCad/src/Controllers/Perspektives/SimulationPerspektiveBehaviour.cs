/*
 * While the simulation view is active, applies the layer settings from the embedded analysis
 * resource and keeps them out of saved files. Just before each save the stored user layer state is
 * restored, and after the save completes the view's settings are applied again. Deactivation
 * undoes all of this and removes any highlighting.
 */
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.ViewModels;
using Teigha.DatabaseServices;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public class SimulationPerspektiveBehaviour : EditCalculateSimulateBehaviour
    {
        public SimulationPerspektiveBehaviour(DocumentViewModel documentViewModel, IDpniTradeItem dpniTradeItem,
            LayerSettingsController layerSettingsController)
            : base(documentViewModel, dpniTradeItem, layerSettingsController,
                   PerspectiveType.Simulate)
        {
        }

        public override void OnActivate(Perspektive previousPerspective, Perspektive currentPerspective)
        {
            // The view's layer settings are applied before the base behaviour activates.
            LayerSettingsController.LoadFromEmbeddedResource("LayerSettings_AnalysierenPerspektive.xml");

            // Each activation adds handlers, so every OnActivate must be paired with OnDeactivate;
            // otherwise each save would restore and reload the layers more than once.
            PerspektiveDocument.Database.BeginSave += Database_BeginSave;
            PerspektiveDocument.Database.SaveComplete += Database_SaveComplete;
            base.OnActivate(previousPerspective, currentPerspective);
        }

        public override void OnDeactivate()
        {
            // The base deactivates first, and only afterwards are the user's layers restored.
            base.OnDeactivate();
            LayerSettingsController.RestoreSavedLayerState();
            PerspektiveDocument.Database.SaveComplete -= Database_SaveComplete;
            PerspektiveDocument.Database.BeginSave -= Database_BeginSave;

            // When the view model has no accentuation controller, the null-conditional call skips
            // the highlight removal.
            DocumentViewModel.AccentuationController?.RemoveAccentuationItems();
        }

        private void Database_SaveComplete(object sender, DatabaseIOEventArgs e)
        {
            LayerSettingsController.LoadFromEmbeddedResource("LayerSettings_AnalysierenPerspektive.xml");
        }

        private void Database_BeginSave(object sender, DatabaseIOEventArgs e)
        {
            // Relies on a snapshot taken earlier by StoreCurrentLayerState; with none stored
            // nothing changes, and the file is saved with the view's settings.
            LayerSettingsController.RestoreSavedLayerState();
        }

        /// <summary>
        /// Base-class switches for this view: Fließwege can be selected, and a new selection
        /// replaces the old one instead of adding to it.
        /// </summary>
        protected override bool CanSelectFließwege => true;

        protected override bool ExtendOldSelection => false;
    }
}

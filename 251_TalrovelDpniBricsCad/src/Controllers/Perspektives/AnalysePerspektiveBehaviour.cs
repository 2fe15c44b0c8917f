/*
 * Drives the Analyse perspective in a BricsCAD document. Activation cancels any running command,
 * loads the Analyse layer settings from an embedded XML file, subscribes to editor selection, DPNI
 * accentuation requests and database save events, then regenerates the view. Deactivation restores
 * the saved layer state, drops those subscriptions and clears accentuation. While active, DPNI
 * accentuation requests become coloured outlines keyed by component handle, and every BricsCAD
 * selection is followed by an escape sent to the command line.
 */
using System.Collections.Generic;

using Bricscad.EditorInput;

using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Accentuation;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.ViewModels;

using Teigha.DatabaseServices;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public class AnalysePerspektiveBehaviour : PerspektiveBehaviour
    {
        private readonly Editor _editor;

        public AnalysePerspektiveBehaviour(DocumentViewModel documentViewModel, IDpniTradeItem dpniTradeItem, LayerSettingsController layerSettingsController)
            : base(documentViewModel, dpniTradeItem, layerSettingsController, Core.Calculation.Ui.PerspectiveType.Analyse)
        {
            _editor = PerspektiveDocument.Editor;
        }

        /// <summary>
        /// Every handler attached here is detached in UnRegisterSelectionEvents, which OnDeactivate
        /// calls, so the two lists must stay in step.
        /// </summary>
        private void RegisterEvents()
        {
            _editor.SelectionAdded += EditorSelectionAdded;

            //send error accentuation
            DpniTradeItem.DpniUi.AccentuateComponents += DpniUi_AccentuateComponents;

            PerspektiveDocument.Database.BeginSave += Database_BeginSave;
            PerspektiveDocument.Database.SaveComplete += Database_SaveComplete;
        }

        /// <summary>
        /// Around a save, BeginSave puts back the saved layer state and SaveComplete loads the
        /// Analyse layer settings again, so the file is written with the restored layers and the
        /// screen returns to the Analyse layers afterwards.
        /// </summary>
        private void Database_SaveComplete(object sender, DatabaseIOEventArgs e)
        {

            LayerSettingsController.LoadFromEmbeddedResource("LayerSettings_AnalysierenPerspektive.xml");
        }

        private void Database_BeginSave(object sender, DatabaseIOEventArgs e)
        {
            LayerSettingsController.RestoreSavedLayerState();
        }

        private void UnRegisterSelectionEvents()
        {
            PerspektiveDocument.Database.SaveComplete -= Database_SaveComplete;
            PerspektiveDocument.Database.BeginSave -= Database_BeginSave;

            _editor.SelectionAdded -= EditorSelectionAdded;

            DpniTradeItem.DpniUi.AccentuateComponents -= DpniUi_AccentuateComponents;
        }

        public override void OnActivate(Perspektive previousPerspective, Perspektive currentPerspective)
        {
            SendEscapeToCommandLine();

            LayerSettingsController.LoadFromEmbeddedResource("LayerSettings_AnalysierenPerspektive.xml");

            RegisterEvents();

            PerspektiveDocument.Editor.Regen();
        }

        public override void OnDeactivate()
        {
            LayerSettingsController.RestoreSavedLayerState();
            UnRegisterSelectionEvents();
            DocumentViewModel.AccentuationController?.RemoveAccentuationItems();
        }

        private void DpniUi_AccentuateComponents(object sender, ComponentsAccentuationEventArgs e)
        {
            var allComponentAccentuations = new Dictionary<string, AccentuationItem>();
            foreach (var componentAccentuation in e.ComponentAccentuations)
            {
                var componentHandle = componentAccentuation.Key;
                // Each value is an ARGB integer turned into a colour, and every component gets
                // line weight 0.40 mm. A handle that appears twice would make Dictionary.Add
                // throw.
                var accentuationItem = new AccentuationItem(System.Drawing.Color.FromArgb(componentAccentuation.Value), LineWeight.LineWeight040, 0);

                allComponentAccentuations.Add(componentHandle, accentuationItem);
            }

            // With no accentuation controller nothing is accentuated, but the regen still runs.
            DocumentViewModel.AccentuationController?.SetAccentuationItems(allComponentAccentuations);
            PerspektiveDocument.Editor.Regen();
        }

        private void EditorSelectionAdded(object sender, SelectionAddedEventArgs e)
        {
            SendEscapeToCommandLine();
        }
    }
}

/*
 * Handles switching into and out of the Draw perspective. On activation from Edit with a selected
 * trade, the DPNI selection is carried over as the BricsCAD selection after the view is
 * regenerated; from any other perspective only the regen happens. On deactivation the current
 * layer state is stored.
 */
using System.Linq;

using Bricscad.EditorInput;

using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.ViewModels;

using Teigha.DatabaseServices;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public class DrawingPerspektiveBehaviour : PerspektiveBehaviour
    {
        private readonly DocumentViewModel _documentViewModel;
        
        public DrawingPerspektiveBehaviour(DocumentViewModel documentViewModel, IDpniTradeItem dpniTradeItem, LayerSettingsController layerSettingsController) 
            : base(documentViewModel, dpniTradeItem, layerSettingsController, Core.Calculation.Ui.PerspectiveType.Draw)
        {
            _documentViewModel = documentViewModel;
        }

        public override void OnActivate(Perspektive previousPerspective, Perspektive currentPerspective)
        {
            string[] componentHandlesBeforeSwitch = null;

            // Only a switch from Edit with a selected trade carries the selection over; a null
            // previous perspective counts as not Edit.
            if (_documentViewModel.SelectedTrade != null && previousPerspective?.PerspectiveType == Core.Calculation.Ui.PerspectiveType.Edit)
            {
                var currentSelection = _documentViewModel.SelectedTrade.DpniUi
                        ?.Selection.GetCurrentSelection();
                // Level3 entries and empty keys are dropped, so {"1A": Level1, "2B": Level3, "":
                // Level2} yields ["1A"]. A null DpniUi leaves the array null and nothing is
                // selected.
                componentHandlesBeforeSwitch = currentSelection
                        ?.Where(kv => kv.Value != HighlightType.Level3 && !string.IsNullOrEmpty(kv.Key))
                        .Select(kv => kv.Key)
                        .ToArray();
            }
            PerspektiveDocument.Editor.Regen();
            if (componentHandlesBeforeSwitch != null)
            {
                // Handles that fail IsValidBricsCadDrawingHandle are discarded before being
                // wrapped in CadHandle, and the selection is set only after Regen.
                var cadhandles = componentHandlesBeforeSwitch
                        .Where(BricsCadBlockTableTools.IsValidBricsCadDrawingHandle)
                        .Select(h => new CadHandle(h))
                        .ToArray();
                _documentViewModel.Editor.SetSelectedHandles(cadhandles);
            }
        }

        public override void OnDeactivate()
        {
            LayerSettingsController.StoreCurrentLayerState();
        }
    }
}

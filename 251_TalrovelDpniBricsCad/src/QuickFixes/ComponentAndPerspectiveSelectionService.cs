/*
 * Routes selection and zoom requests to the document view model. Perspective checks and switches
 * read or write the perspective controller's SelectedPerspectiveType directly. SetSelectedHandles
 * may switch the perspective first, then picks a target by perspective. In the draw perspective,
 * valid BricsCAD drawing handles go to the CAD editor. Otherwise, the DPNI UI selection object for
 * the current perspective selects the components. ZoomHandles applies the same handle filter
 * before zooming.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Calculation.Ui.Extensions;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Dpni.BricsCad.ViewModels;

namespace Talrovel.Dpni.BricsCad.QuickFixes
{
    class ComponentAndPerspectiveSelectionService : IComponentSelectionService, IPerspectiveSelectionService
    {
        private readonly DocumentViewModel _documentViewModel;

        public ComponentAndPerspectiveSelectionService(DocumentViewModel documentViewModel)
        {
            _documentViewModel = documentViewModel;
        }

        public bool IsDrawingPerspectiveActive()
        {
            return _documentViewModel.PerspectiveController.SelectedPerspectiveType ==
                   PerspectiveType.Draw;
        }

        public bool IsCalculationPerspectiveActive()
        {
            return _documentViewModel.PerspectiveController.SelectedPerspectiveType ==
                   PerspectiveType.Calculate;
        }
        
        public void ActivateDrawingPerspective()
        {
            _documentViewModel.PerspectiveController.SelectedPerspectiveType = PerspectiveType.Draw;
        }

        public void ActivateEditPerspective()
        {
            _documentViewModel.PerspectiveController.SelectedPerspectiveType = PerspectiveType.Edit;
        }

        public void SetSelectedHandles(IEnumerable<string> handles, bool? handlesBelongToSameFlowPath, bool? allHandlesCaptured = null)
        {
            // Reuses the sequence when it is already an array, so it is enumerated at most once.
            var selectedHandles = handles as string[] ?? handles.ToArray();

            //If not all corresponding drawing handles exist, we show the whole path in the drawing
            if (allHandlesCaptured == false)
            {
                // Only an explicit false switches; null or true leave the perspective as it is.
                // After the switch, the draw branch below handles the selection.
                ActivateDrawingPerspective();
            }

            if (IsDrawingPerspectiveActive())
            {
                // Handles that fail the drawing-handle check are dropped, so the editor can
                // receive an empty array.
                var drawingHandles = selectedHandles.Where(BricsCadBlockTableTools.IsValidBricsCadDrawingHandle).ToArray().Select(h => new CadHandle(h)).ToArray();
                _documentViewModel.Editor.SetSelectedHandles(drawingHandles);
                return;
            }

            //Move to full edit mode when multiple paths are selected and calculation perspective is active
            if (handlesBelongToSameFlowPath != true && _documentViewModel.PerspectiveController.SelectedPerspectiveType == PerspectiveType.Calculate &&
                 selectedHandles.Length > 1)
            {
                // Example: three handles in the calculation perspective, with
                // handlesBelongToSameFlowPath false or null, switch to edit mode and are then
                // selected as sections.
                ActivateEditPerspective();
            }
            // The mode is read after any switch above: Edit gives Section, Calculate gives
            // Flowpath, and any other perspective gives Component.
            _documentViewModel.DpniUi.GetSelectionObject(_documentViewModel.PerspectiveController.SelectedPerspectiveType)
                .SelectComponents(selectedHandles, _documentViewModel.PerspectiveController.SelectedPerspectiveType ==
                                                           PerspectiveType.Edit ? DpniSelectionMode.Section :
                                                           IsCalculationPerspectiveActive() ? DpniSelectionMode.Flowpath :
                                                           DpniSelectionMode.Component, false);
        }

        public void ZoomHandles(IEnumerable<string> handles)
        {
            var drawingHandles =
                    handles.Where(BricsCadBlockTableTools.IsValidBricsCadDrawingHandle).ToArray();
            _documentViewModel.InvokeZoomHandles(drawingHandles);
        }
    }
}

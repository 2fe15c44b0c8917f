using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Calculation.Ui.Extensions;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Dpni.Perspectives;

namespace Talrovel.Studio.Dpni.Services
{
    /// <summary>
    /// Lets the calculation and its quick fixes select components and switch perspectives of a drawing: in the draw
    /// perspective the CAD selection is set, in the others the selected trade's selection.
    /// </summary>
    public class ComponentAndPerspectiveSelectionService : IComponentSelectionService, IPerspectiveSelectionService
    {
        private readonly ICadEditor _cadEditor;
        private readonly DpniPerspectiveController _perspectiveController;

        public ComponentAndPerspectiveSelectionService(ICadEditor cadEditor, DpniPerspectiveController perspectiveController)
        {
            _cadEditor = cadEditor;
            _perspectiveController = perspectiveController;
        }

        public DocumentContext DocumentContext { get; set; }

        public ICalculationDocument CalculationDocument { get; set; }

        public bool IsDrawingPerspectiveActive() => _perspectiveController.TryGetActiveDpniPerspectiveType() == PerspectiveType.Draw;

        public bool IsCalculationPerspectiveActive() => _perspectiveController.TryGetActiveDpniPerspectiveType() == PerspectiveType.Calculate;

        public void ActivateDrawingPerspective() => _perspectiveController.ActivatePerspective(PerspectiveType.Draw);

        public void ActivateEditPerspective() => _perspectiveController.ActivatePerspective(PerspectiveType.Edit);

        public void SetSelectedHandles(IEnumerable<string> handles, bool? handlesBelongToSameFlowPath = null, bool? allHandlesCaptured = null)
        {
            var selectedHandles = handles as string[] ?? handles.ToArray();

            // If not all handles are captured by the trade, the whole path is shown in the drawing.
            if (allHandlesCaptured == false)
            {
                ActivateDrawingPerspective();
            }

            if (IsDrawingPerspectiveActive())
            {
                _cadEditor.SetSelectedHandles(selectedHandles.Select(h => new CadHandle(h)).ToArray());
                return;
            }

            // Several paths selected in the calculate perspective: on to the edit perspective.
            if (handlesBelongToSameFlowPath != true && IsCalculationPerspectiveActive() && selectedHandles.Length > 1)
            {
                ActivateEditPerspective();
            }

            var perspectiveType = _perspectiveController.TryGetActiveDpniPerspectiveType();
            var trade = DocumentContext?.SelectedTrade;
            if (perspectiveType == null || trade == null)
            {
                return;
            }

            // The modes of the document context's CAD selection: sections in edit, flow paths in calculate and simulate.
            var mode = perspectiveType == PerspectiveType.Edit
                           ? DpniSelectionMode.Section
                           : perspectiveType == PerspectiveType.Calculate || perspectiveType == PerspectiveType.Simulate
                               ? DpniSelectionMode.Flowpath
                               : DpniSelectionMode.Component;
            trade.DpniUi.GetSelectionObject(perspectiveType.Value).SelectComponents(selectedHandles, mode, false);
        }

        public void ZoomHandles(IEnumerable<string> handles) => DocumentContext?.InvokeZoomHandles(handles);
    }
}

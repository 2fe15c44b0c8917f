/*
 * Shows the objects named in the solution's "ids" parameter. It switches to the drawing
 * perspective, zooms to those handles, clears existing markers and highlights, and then selects
 * the handles in the CAD editor. The drawing itself is not changed, and HasProblemBeenSolved is
 * never set.
 */
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("HighlightHandleQuickFix", false)]
    class HighlightHandleQuickFix : QuickFix
    {
        private readonly ICadEditor _cadEditor;
        private readonly IComponentSelectionService _componentSelectionService;
        private readonly IPerspectiveSelectionService _perspectiveSelectionService;

        public HighlightHandleQuickFix(ICadEditor cadEditor, IComponentSelectionService componentSelectionService, IPerspectiveSelectionService perspectiveSelectionService)
        {
            this._cadEditor                = cadEditor;
            this._componentSelectionService = componentSelectionService;
            this._perspectiveSelectionService = perspectiveSelectionService;
        }


        #region Overrides of QuickFix

        public override string Text => "Anzeigen";

        public override string Description => "Zeigt alle fehlerhaften Objekte an.";
        #endregion

        #region Overrides of WorkitemActionBase

        public override void Execute(object parameter)
        {
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));

            // An empty handle list returns before the perspective switch, so the view stays as it
            // was.
            if (!handles.Any())
            {
                return;
            }
            _perspectiveSelectionService.ActivateDrawingPerspective();
            _componentSelectionService.ZoomHandles(handles);

            // Clearing happens after the zoom and before the selection, so earlier markers do not
            // remain next to the new selection.
            _cadEditor.ClearMarkersAndHighlights();

            _cadEditor.SetSelectedHandles(handles.Select(h => new CadHandle(h)));

        }

        #endregion
    }
}

/*
 * Starts the ModifyVerticalPipesFunction for the first handle in the solution's "ids" parameter,
 * after switching to the drawing perspective. Building data and levels come from the injected
 * IDrawingFunctions. The function's return value decides whether the problem counts as solved.
 */
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("ModifyVerticalPipes", false)]
    public class ModifyVerticalPipesQuickfix : QuickFix
    {
        private readonly ICadEditor _cadEditor;
        private readonly IDrawingFunctions _drawingFunctions;
        private readonly IPerspectiveSelectionService _perspectiveSelectionService;

        public ModifyVerticalPipesQuickfix(ICadEditor cadEditor, IDrawingFunctions drawingFunctions, IPerspectiveSelectionService perspectiveSelectionService)
        {
            _cadEditor          = cadEditor;
            _drawingFunctions   = drawingFunctions;
            _perspectiveSelectionService = perspectiveSelectionService;
        }

        #region Overrides of QuickFix

        public override void Execute(object parameter)
        {
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));

            // Both a null result and zero handles end the fix early, without touching the view or
            // HasProblemBeenSolved.
            if (handles == null || handles.Length == 0)
            {
                return;
            }

            // Only the first handle is preselected: for ids A, B and C the function starts with A
            // alone, and B and C are not used.
            var preselectedHandles = handles.Take(1).Select(h => new CadHandle(h)).ToArray();
            _perspectiveSelectionService.ActivateDrawingPerspective();
            var function = new ModifyVerticalPipesFunction(_cadEditor, _drawingFunctions.BuildingData,_drawingFunctions.Levels)
                           {
                               PreselectedCadHandles = preselectedHandles
                           };
            var functionReturnValue = function.Execute();
            // Any return value other than Success sets the flag to false, overwriting a true value
            // set earlier.
            HasProblemBeenSolved = functionReturnValue == DrawingFunctionReturnValue.Success;
        }

        public override string Description => Resources.ModifyVerticalPipesQuickfix_Modifiziert_Steig_Fallleitungen;

        #endregion
    }
}

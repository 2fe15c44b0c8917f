/*
 * Quick fix for "AddReferencePoint". It switches to the drawing perspective, runs the injected
 * building-data function, and marks the problem solved. The order matters: the perspective is
 * activated before the function is invoked.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.QuickFixes.Properties;
using System;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixToAttribute("AddReferencePoint")]
    public class AddReferencePointQuickFix : QuickFix
    {
        private readonly Func<DrawingFunctionReturnValue> _editBuildingDataFunction;
        private readonly IPerspectiveSelectionService _perspectiveSelectionService;

        public override string Description
        {
            get { return Resources.AddReferencePointQuickFix_Erstellt_einen_neuen_Referenzpunkt; }
        }

        public AddReferencePointQuickFix(Func<DrawingFunctionReturnValue> editBuildingDataFunction, 
            IPerspectiveSelectionService perspectiveSelectionService)
        {
            _editBuildingDataFunction = editBuildingDataFunction;
            _perspectiveSelectionService = perspectiveSelectionService;
        }

        public override void Execute(object parameter)
        {
            _perspectiveSelectionService.ActivateDrawingPerspective();
            // The DrawingFunctionReturnValue is discarded, so a cancelled or failed edit is not
            // detected.
            _editBuildingDataFunction.Invoke();
            // Set unconditionally after the function returns, so the problem counts as solved even
            // if no reference point was created.
            HasProblemBeenSolved = true;
        }
    }
}

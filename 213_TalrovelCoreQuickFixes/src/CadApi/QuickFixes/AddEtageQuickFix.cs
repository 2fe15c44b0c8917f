/*
 * Quick fix for "AddEtage" that runs the injected building-data function and then marks the
 * problem solved. The function's return value is discarded.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.QuickFixes.Properties;
using System;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixToAttribute("AddEtage")]
    public class AddEtageQuickFix : QuickFix
    {
        private readonly Func<DrawingFunctionReturnValue> _editBuildingDataFunction;

        public override string Description
        {
            get { return Resources.AddEtageQuickFix_Erstellt_einen_neuen_Etagenrahmen; }
        }

        public AddEtageQuickFix(Func<DrawingFunctionReturnValue> editBuildingDataFunction)
        {
            _editBuildingDataFunction = editBuildingDataFunction;
        }

        public override void Execute(object parameter)
        {
            _editBuildingDataFunction.Invoke();
            // Set even when the user cancels or the function fails, since nothing is checked.
            HasProblemBeenSolved = true;
        }
    }
}

/*
 * Wraps a building-data editing function supplied by the caller and runs it when the quick fix is
 * executed.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.QuickFixes.Properties;
using System;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("ShowBuildingDataEditor", false)]
    public class EditBuildingDataQuickFix : QuickFix
    {
        /// <summary>
        /// Injected delegate; Execute ignores the DrawingFunctionReturnValue it returns.
        /// </summary>
        private readonly Func<DrawingFunctionReturnValue> _editBuildingDataFunction;

        #region Overrides of QuickFix

        public override string Text => Resources.EditBuildingDataQuickFix_Gebäudedaten_editieren;

        public override string Description => Resources.EditBuildingDataQuickFix_Öffnet_den_Gebäudedateneditor;

        public EditBuildingDataQuickFix(Func<DrawingFunctionReturnValue> editBuildingDataFunction)
        {
            this._editBuildingDataFunction = editBuildingDataFunction;
        }

        public override void Execute(object parameter)
        {
            _editBuildingDataFunction();
            // The problem counts as solved whenever the delegate returns, whatever value it
            // produced; if the delegate throws, this line is skipped.
            base.HasProblemBeenSolved = true;
        }

        #endregion
    }
}

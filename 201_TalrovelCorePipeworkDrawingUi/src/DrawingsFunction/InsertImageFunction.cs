/*
 * Inserts a bitmap. A dialog first asks for the file, its width in metres and its rotation. The
 * insertion point is then picked in the drawing. Cancelling either step returns Cancel without
 * adding anything.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Ui.Dialogs;
using Talrovel.Core.CadApi.Ui.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class InsertImageFunction : DrawingFunction
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="InsertImageFunction" /> class.
        /// </summary>
        public InsertImageFunction(ICadEditor cadEditor) : base(cadEditor)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var dialog = new InsertBitmapDialog(new InsertBitmapViewModel());
            // A false or null dialog result ends the command before a point is requested.
            if (dialog.ShowDialog() != true)
            {
                return DrawingFunctionReturnValue.Cancel;
            }

            var filename = dialog.ViewModel.FileName;
            var width = dialog.ViewModel.BitmapWidthInMeter;
            var rotation = dialog.ViewModel.Rotation;

            // Einfügepunkt vom Nutzer abfragen
            var startPoint = CadEditor.UserActions.StartOnePointSelection("Startpunkt?");
            // The dialog values are already read at this point, but no bitmap is added unless a
            // point was picked.
            if (!startPoint.HasValue)
            {
                return DrawingFunctionReturnValue.Cancel;
            }

            CadEditor.Drawing.AddBitmap(filename, startPoint.Value, width, rotation);

            return DrawingFunctionReturnValue.Success;
        }
    }
}

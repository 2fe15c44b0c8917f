/*
 * Asks the user for a multiline text in an editor dialog, then places it repeatedly as a block
 * reference on layer DEND_TEXT until a placement prompt is ended.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.CadApi.Ui.Dialogs;
using Talrovel.Core.CadApi.Ui.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class AddMTextFunction : DrawingFunction
    {
        public AddMTextFunction(ICadEditor cadEditor) : base(cadEditor)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var multilineText = new MultilineCadTextBuildingService();
            var view = new CadTextEditorDialog(new CadTextEditorViewModel(multilineText, CadEditor));
            // The starting text is empty, with height 0.175 and the default style; the dialog
            // edits this object, and its values are read back afterwards.
            var text = new CadText
            {
                Text = string.Empty,
                Height = 0.175,
                Style = CadApi.CadFormat.CadTextStyle.DefaultTextStyle
            };

            // Edit returns a nullable bool, and both false and null lead to Cancel.
            if (!view.Edit(text) ?? true)
                return DrawingFunctionReturnValue.Cancel;

            // Blank or whitespace-only text also cancels.
            if (string.IsNullOrWhiteSpace(text.Text))
                return DrawingFunctionReturnValue.Cancel;

            var s = false;
            double rot = 0;
            // s becomes true once InsertBlockReference returns false, which ends the loop with
            // Success. Each true result leaves a placed copy whose handle is exploded before a
            // fresh block reference is built.
            while (!s)
            {
                var textBlockReference = multilineText.CreateMultiLineTextBlockReference(
                    text.Text, 
                    text.Height, 
                    text.Style, 
                    new CadFormat(),
                    "DEND_TEXT");
                textBlockReference.RotationZ = rot;
                s = !CadEditor.UserActions.InsertBlockReference("Einfügepunkt:", textBlockReference, 45, true);

                // The rotation of the last copy carries over to the next one.
                rot = textBlockReference.RotationZ;

                if (s == false)
                    Drawing.ExplodeHandle(textBlockReference.Handle);
            }

            return DrawingFunctionReturnValue.Success;
        }
    }
}

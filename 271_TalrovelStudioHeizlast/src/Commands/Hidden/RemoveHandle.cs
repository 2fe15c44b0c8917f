/*
 * Erases one drawing object chosen by its handle. GetUserInput reads the handle text from an input
 * box and stores it in upper case. ExecuteNonInteractive walks the results of a filter created on
 * the drawing. It compares each object's handle in upper case with the stored one and erases the
 * first match. It then reports success or failure in a message box and requests a redraw.
 */
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Startet den Dialog für die Eingabe des Entity Handles
    /// </summary>
    [CommandRegistration("RemoveHandle", Hidden = true)]
    public class RemoveHandle : CadEntityCommand
    {
        private readonly IInputBoxDialog _inputBox;
        private CadHandle _handle;

        public RemoveHandle(IInputBoxDialog inputBox)
        {
            _inputBox = inputBox;
        }

        public override bool GetUserInput()
        {
            string input = _inputBox.GetString("Entity löschen", null, "", "Bitte geben Sie das Handle des zu löschenden Entities ein:");
            // An empty entry or a cancelled input box ends the command.
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }

            // The string is assigned straight to a CadHandle. Upper-casing it, together with the
            // comparison below, makes input such as 1a2f match the handle 1A2F.
            _handle = input.ToUpper();
            return true;
        }

        public override void ExecuteNonInteractive()
        {
            CadFilter filter = CadDocument.Drawing.CreateFilter();
            bool success = false;
            foreach (CadGraphicObject cadObj in filter.Results)
            {
                if (cadObj.Handle.ToString().ToUpper() == _handle.ToString())
                {
                    CadDocument.Drawing.CadObjects.Erase(cadObj.Handle);
                    success = true;
                    // Stops at the first match, so at most one object is erased.
                    break;
                }
            }

            StudioDialogs.ShowMessageBox(success
                ? $"Das Entity mit dem Handle {_handle} wurde gelöscht."
                : $"Es wurde kein Entity mit dem Handle {_handle} gefunden.",
                "Hinweis", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Information);
            // Runs after either message.
            CadEditor.RequestRedraw();
        }
    }
}

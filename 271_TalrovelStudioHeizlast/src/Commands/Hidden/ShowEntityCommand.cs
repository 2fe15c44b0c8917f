/*
 * Selects and zooms to a drawing object given by its handle. GetUserInput reads the handle from an
 * input box and looks it up in the entity repository. If no entity is found, the user decides
 * whether to try highlighting the handle anyway. If the lookup throws InvalidCadObjectException, a
 * fatal-error message is added to the heating-load messages and the command still goes on.
 * ExecuteNonInteractive selects the one handle in the editor and zooms to it.
 */
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Studio.CadApi.DocumentHandling;
using System;

using Talrovel.Core.CadApi.GraphicPrimitives;
namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Startet den Dialog für die Eingabe des Entity Handles
    /// </summary>
    [CommandRegistration("ShowEntity", Hidden = true)]
    public class ShowEntityCommand : CadEntityCommand
    {
        private CadHandle _handle;
        private readonly IInputBoxDialog _inputBox;
        /// <summary>
        /// A delegate, so the message collection is looked up from the toolbar view model only when
        /// an invalid object is reported, not when the command is built.
        /// </summary>
        private readonly Func<IMessageCollection> _messageCollection;
        private readonly IMessageBox _messageBox;

        public ShowEntityCommand(IInputBoxDialog inputBox, IMessageBox messageBox)
        {
            _messageCollection = () => HaustechnikContext.Instance.HaustechnikToolbarViewModel.HeizlastMessages;
            _messageBox = messageBox;
            _inputBox = inputBox;
        }

        public override bool GetUserInput()
        {
            // The string result is assigned to a CadHandle, and the empty check below depends on
            // CadHandle converting back to string.
            _handle = _inputBox.GetString("Entity suchen", null, "", "Bitte geben Sie das Handle des zu suchenden Entities ein:");
            if (string.IsNullOrEmpty(_handle))
            {
                return false;
            }

            try
            {
                if (EntityRepository.GetEntity(_handle) == null)
                {
                    // A null result means there is no entity for this handle, although it may
                    // still be a plain CAD object. Yes goes on to select and zoom, and No ends the
                    // command.
                    return _messageBox.Show(
                        $"Das Zeichnungsobjekt mit dem Handle {_handle} wurde nicht gefunden oder es ist kein Entity Objekt. " +
                        $"Soll probiert werden das Handle zu markieren, wenn es kein Entity Objekt ist?",
                        "Information", TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Question) == TalrovelMessageBoxResult.Yes;
                }
            }
            catch (InvalidCadObjectException exception)
            {
                // An invalid CAD object is recorded as a fatal-error message, and its deletion is
                // disabled. The command still goes on to highlight the handle.
                _messageCollection().Add(new InvalidDrawingObjectException(Talrovel.Messages.Contracts.DitaText.Create_Deprecated(exception.Message, "MSG_InvalidCadObjectException-ShowEntity"), _handle)
                {
                    CanDeleteDrawingObject = false
                }, MessageLevel.FatalError);
            }
            // Reached both when the entity exists and after an invalid object was reported.
            return true;
        }

        public override void ExecuteNonInteractive()
        {
            // The same one-element array feeds both the selection and the zoom collection.
            CadHandle[] handles = new[] { _handle };
            CadEditor.SetSelectedHandles(handles.AsEnumerable());
            CadEditor.Zoom(new CadHandleCollection(CadEditor.Drawing) { handles });
        }
    }
}

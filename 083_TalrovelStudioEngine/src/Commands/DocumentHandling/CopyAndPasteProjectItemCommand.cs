/*
 * Registers a command named CopyAndPasteProjectItem for Document items. It takes copy and paste
 * command instances at construction and reports itself executable for any parameter. Its execution
 * and copy and paste helpers have empty bodies, so running it changes no state.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Dialogs;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Documents;
using System;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("CopyAndPasteProjectItem", new Type[] {typeof(Document)}) ]
    class CopyAndPasteProjectItemCommand : StudioCommand
    {
        public DocumentBase DocumentToCopy { get; set; }
        
        public CopyAndPasteProjectItemCommand(CopyProjectItemCommand copyCommand, PasteFromClipboardCommand pasteCommand)
        {
        }

        // Returns true whatever the parameter is, null included.
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void ExecuteNonInteractive()
        {
        }

        #region members

        private void CopyDocument()
        {
        }

        private void PasteDocument()
        { 
        }


        #endregion

    }
}

using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    /// <summary>
    /// The default command of a document: opens the document in its editor, or switches to it when
    /// it is open already (DocumentBase.Edit).
    /// </summary>
    [CommandRegistration("EditDocument", CommandAdapterType = typeof(ProjectIsOpenAdapter), Hidden = true)]
    public class EditDocumentCommand : StudioCommand
    {
        public DocumentBase DocumentToEdit { get; set; }

        public override bool CanExecute(object parameter)
        {
            return DocumentToEdit != null;
        }

        public override void ExecuteNonInteractive()
        {
            DocumentToEdit.Edit();
        }
    }
}

/*
 * Saves the active document of the active project and then publishes a DocumentSavingEvent
 * carrying the document and its file name. GetUserInput records that file name in the command
 * arguments.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.Events.Document;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("SaveDocument", CommandAdapterType = typeof (DocumentIsOpenAdapter))]
    public class SaveDocumentCommand : StudioCommand
    {
        private readonly IDocumentEventAggregator _documentEventAggregator;
        private readonly IProjectServices _projectServices;

        public SaveDocumentCommand(IProjectServices projectServices, IDocumentEventAggregator documentEventAggregator)
        {
            _projectServices = projectServices;
            _documentEventAggregator = documentEventAggregator;
        }

        /// <summary>
        /// Both the project and its active document must exist, because ExecuteNonInteractive and
        /// GetUserInput use them without checking again.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return _projectServices.ActiveProject != null && _projectServices.ActiveProject.ActiveDocument != null;
        }
        public override void ExecuteNonInteractive()
        {
            var currentDocument = _projectServices.ActiveProject.ActiveDocument;
            currentDocument.Save();            
            // Published only after Save returns, so an exception while saving means no event is
            // sent.
            _documentEventAggregator.Publish(new DocumentSavingEvent {Sender = currentDocument, FileName = currentDocument.FileName});
        }

        public override bool GetUserInput()
        {
            AddToCommandArgs(_projectServices.ActiveProject.ActiveDocument.FileName);
            return true;
        }
    }
}

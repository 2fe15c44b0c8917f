/*
 * Shows the properties of the target document in the shared property tool view of the main window.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.UI.WPF.Views;
using Talrovel.Studio.UI.WPF.Views.Intern;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "ShowDocumentProperties", PermittedNodeTypes = new[] { typeof( Document ) } )]
    public class ShowDocumentPropertiesCommand : StudioCommand
    {
        public DocumentBase DocumentToShow { get; set; }

        public override void ExecuteNonInteractive()
        {
            var toolview = MainWindow.Instance.ToolViews.GetView<PropertyView>();
            toolview.SelectedObject = DocumentToShow.DocumentProperties;            
            toolview.Show();
        }

        public override bool CanExecute( object parameter )
        {
            // CanExecute also sets state: it stores CommandTarget as DocumentToShow.
            // ExecuteNonInteractive therefore relies on CanExecute having seen a document target,
            // and any target that is not a document disables the command.
            DocumentToShow = CommandTarget as DocumentBase;

            return DocumentToShow != null;
        }
    }

}

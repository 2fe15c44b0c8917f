#region Usings

using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;

#endregion

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    /// <summary>
    /// Creates a new document
    /// </summary>
    [CommandRegistration("CreateDocument", new Type[] { typeof(Project), typeof(DocumentFolder) },
        CommandAdapterType = typeof(ProjectIsOpenAdapter)
        )]
    public class CreateDocumentCommand : StudioCommand
    {
        #region fields

        DocumentTypeProviderRegistry documentTypeProvider;
        
        #endregion

        #region properties

        /// <summary>
        /// Gets the folder containing this document (either Project or any other folder in the project)
        /// </summary>
        public DocumentFolder ParentFolder { get; set; }

        #endregion

        #region constructor

        public CreateDocumentCommand(DocumentTypeProviderRegistry documentTypeProvider)
        {
            this.documentTypeProvider = documentTypeProvider;
        }

        #endregion

        #region public methods

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override bool GetUserInput()
        {
            return true;
        }

        /// <summary>
        /// Executes the command without asking for user input.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
        }
        #endregion
    }
}

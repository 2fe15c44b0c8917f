/*
 * Registers the SaveDocumentAs command with no context types and attaches DocumentIsOpenAdapter.
 * It holds the project services supplied at construction.
 */
#region Usings

using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Services;

#endregion

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("SaveDocumentAs", new System.Type[] { },
    CommandAdapterType = typeof(DocumentIsOpenAdapter))]
    public class SaveDocumentAsCommand : StudioCommand
    {
        #region fields

        private IProjectServices projectServices;

        #endregion

        #region constructor

        public SaveDocumentAsCommand(IProjectServices projectServices)
        {
            this.projectServices = projectServices;
        }

        #endregion

        #region public members

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            return true;
        }

        // Returns true for any parameter, null included. Within this class, the only other
        // condition attached to the command is the adapter type named in its registration.
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }
}

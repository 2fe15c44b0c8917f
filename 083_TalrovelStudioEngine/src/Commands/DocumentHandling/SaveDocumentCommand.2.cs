/*
 * Registers the SaveDocument command with no context types, attaches DocumentIsOpenAdapter and
 * stores the project services given to its constructor.
 */
#region Usings

using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Services;

#endregion

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("SaveDocument", new System.Type[] { },
    CommandAdapterType = typeof(DocumentIsOpenAdapter))]
    public class SaveDocumentCommand : StudioCommand
    {
        #region fields

        private IProjectServices projectServices;

        #endregion

        #region constructor

        public SaveDocumentCommand(IProjectServices projectServices)
        {
            this.projectServices = projectServices;
        }

        #endregion

        #region public members

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        // Unlike SaveDocumentAs, this input hook takes a ref cancel flag rather than returning a
        // bool. It leaves the flag untouched, so whatever value the caller passed in stands.
        public override void GetUserInput(ref bool cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
        }

        #endregion
    }
}

/*
 * Saves the whole active project in one call, enabled only while a project is open.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("SaveAllDocuments", CommandAdapterType = typeof(ProjectIsOpenAdapter))]
    public class SaveAllDocumentsCommand : StudioCommand
    {
        private readonly IProjectServices _ProjectServices;

        public SaveAllDocumentsCommand(IProjectServices projectServices)
        {
            _ProjectServices = projectServices;
        }

        /// <summary>
        /// This guard matters because ExecuteNonInteractive dereferences ActiveProject without its
        /// own null check.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return _ProjectServices.ActiveProject != null;
        }
        public override void ExecuteNonInteractive()
        {
            _ProjectServices.ActiveProject.Save();
        }

    }
}

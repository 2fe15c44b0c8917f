/*
 * Registers a studio command under the name RestoreProjectFromZip and keeps the project services
 * and application info passed to its constructor. The private helpers for target directory, file
 * name and project lookup sit beside the input hook and ExecuteNonInteractive. The directory and
 * file-name helpers return true, and the folder, file-name and zip-entry helpers return null.
 */
#region Usings

using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Services;

#endregion

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    /// <summary>
    /// The empty Type array gives this command no context types, and no CommandAdapterType is set,
    /// unlike the document and project commands registered alongside it.
    /// </summary>
    [CommandRegistration("RestoreProjectFromZip", new Type[] { })]
    public class RestoreProjectFromZipCommand : StudioCommand
    {
        #region private fields

        private IProjectServices projectServices;
        private IApplicationInfo applicationInfo;

        #endregion

        #region constructor

        public RestoreProjectFromZipCommand(IProjectServices projectServices, IApplicationInfo applicationInfo)
        {
            this.projectServices = projectServices;
            this.applicationInfo = applicationInfo;
        }

        #endregion

        #region public members

        public override void GetUserInput(ref bool cancel)
        {
        }

        private bool SetTargetDirectory(ref bool Cancel)
        {
            return true;
        }

        private bool SetFileName(ref bool Cancel)
        {
            return true;
        }
        
        public override void ExecuteNonInteractive()
        {
        }
        #endregion

        #region helpers

        private string GetProjectFolder()
        {
            return null;
        }

        private string GetProjectFileName()
        {
            return null;
        }

        private string TryFindProjectFileZipEntryName()
        {
            return null;
        }

        #endregion
    }
}

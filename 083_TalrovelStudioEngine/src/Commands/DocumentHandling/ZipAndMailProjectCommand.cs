/*
 * Registers the ZipAndMailProject command for a Project context behind ProjectIsOpenAdapter and
 * inherits the zip-file naming and modified-document handling of SaveProjectAsZipFileCommand. Its
 * constructor hands both services straight to the base class, and it overrides
 * ExecuteNonInteractive in place of the base version.
 */
#region Usings

using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Services;

#endregion

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("ZipAndMailProject", new Type[] { typeof(Project) },
        CommandAdapterType = typeof(ProjectIsOpenAdapter)
        )]
    public class ZipAndMailProjectCommand : SaveProjectAsZipFileCommand
    {
        public ZipAndMailProjectCommand(IProjectServices projectServices, IApplicationInfo applicationInfo)
            : base(projectServices, applicationInfo)
        {
        }

        public override void ExecuteNonInteractive()
        {
        }

        private void MailZipFile()
        {
        }
    }
}

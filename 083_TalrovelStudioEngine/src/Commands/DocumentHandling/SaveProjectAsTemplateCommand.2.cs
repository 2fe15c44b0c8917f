/*
 * Registers the SaveProjectAsTemplate command for a Project context behind ProjectIsOpenAdapter,
 * receiving project services, application info, an input box and a message box through its
 * constructor. Executing it resolves the ProjectTemplates folder under the application's common
 * data folder and creates that directory when it is missing.
 */
#region Usings

using System;
using System.IO;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.ResolvedDialogs.MessageBox;
using Talrovel.Studio.Services;
using Talrovel.Services.UserInterface.StandardDialogs;

#endregion

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("SaveProjectAsTemplate", new Type[] { typeof(Project) },
        CommandAdapterType = typeof(ProjectIsOpenAdapter)
        )]
    public class SaveProjectAsTemplateCommand : StudioCommand
    {
        #region fields

        private IProjectServices projectServices;
        private IApplicationInfo applicationInfo;
        private IMessageBox messageBox;
        private IInputBox inputBox;

        #endregion

        #region constructor

        // The input box arrives before the message box, but each is stored in the field of its own
        // type, so the assignment order below has no effect.
        public SaveProjectAsTemplateCommand(IProjectServices projectServices, 
            IApplicationInfo applicationInfo,
            IInputBox inputBox,
            IMessageBox messageBox
            )
        {
            this.projectServices = projectServices;
            this.applicationInfo = applicationInfo;
            this.messageBox = messageBox;
            this.inputBox = inputBox;
        }

        #endregion

        #region public members
        
        public override void GetUserInput(ref bool cancel)
        {
        }
        
        public override void ExecuteNonInteractive()
        {
            // For example, a common data folder of C:\Data\Studio yields
            // C:\Data\Studio\ProjectTemplates, because Path.Combine inserts the separator only
            // when it is missing.
            var templateFolder = Path.Combine(applicationInfo.CommonApplicationDataFolder, "ProjectTemplates");
            // Directory.CreateDirectory also creates missing parent folders and does not fail when
            // the folder already exists, so this Exists check only skips a redundant call.
            if (!Directory.Exists(templateFolder))
                Directory.CreateDirectory(templateFolder);
        }
        #endregion
    }
}

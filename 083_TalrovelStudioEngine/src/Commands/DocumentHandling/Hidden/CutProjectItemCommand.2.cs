/*
 * Declares the hidden CutProjectItem command, tied to ProjectIsOpenAdapter, which carries the
 * document to cut in DocumentToCut. Its ExecuteNonInteractive is empty and CanExecute returns true
 * for any parameter, so the command is always enabled.
 */
using System;

using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Services.Logging;
using Talrovel.Studio.Engine.Services.Service.Base;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling.Hidden
{
    [CommandRegistration("CutProjectItem", new Type[] {}, CommandAdapterType = typeof(ProjectIsOpenAdapter), Hidden = true)]
    public class CutProjectItemCommand : CommandModel.StudioCommand
    {
        #region Properties

        public DocumentBase DocumentToCut { get; set; }

        #endregion Properties

        #region Methods

        public override void ExecuteNonInteractive()
        {
       	}
 
		public override bool CanExecute(object parameter) { return true; }

        #endregion Methods

        #region Constructors

        public CutProjectItemCommand()
        {
        }

        #endregion Constructors
    }
}

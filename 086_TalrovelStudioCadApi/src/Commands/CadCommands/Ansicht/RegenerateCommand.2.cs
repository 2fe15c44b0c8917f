/*
 * Declares the command class carrying the "_regen" registration key, with an ExecuteNonInteractive
 * override that does no work of its own. The VectorDraw ActionUtilities using directive sits
 * inside the namespace block, so it applies only within that block.
 */
using System.ComponentModel.Composition;
using Talrovel.Studio.CadApi.Commands.Support;
using Talrovel.Studio.CadApi.DomainSepcificApi;
using Talrovel.Studio.CadApi.Helper.Level1.Naming;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Macro;
using Talrovel.Studio.Engine.DialogSenderService_;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ansicht
{
    using VectorDraw.Professional.ActionUtilities;

    [CommandRegistration("_regen")]
    public class RegenerateCommand : CadApiCommand
    {

        #region Overrides of StudioCommand

        public override void ExecuteNonInteractive()
        {
            
        }

        #endregion
    }
}

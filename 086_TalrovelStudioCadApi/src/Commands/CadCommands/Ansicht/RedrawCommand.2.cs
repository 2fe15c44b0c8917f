/*
 * Declares the command class carrying the "_redraw" registration key, whose ExecuteNonInteractive
 * override does no work of its own when run.
 */
using System.ComponentModel.Composition;
using Talrovel.Studio.CadApi.Commands.Support;
using Talrovel.Studio.CadApi.DomainSepcificApi;
using Talrovel.Studio.CadApi.Helper.Level1.Naming;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Macro;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ansicht
{
    /// <summary>
    /// The key string given to CommandRegistration is separate from the class name, so renaming the
    /// class leaves the key unchanged.
    /// </summary>
    [CommandRegistration("_redraw")]
    public class RedrawCommand : CadApiCommand
    {

        #region Overrides of StudioCommand

        public override void ExecuteNonInteractive()
        {
            
        }

        #endregion
    }
}

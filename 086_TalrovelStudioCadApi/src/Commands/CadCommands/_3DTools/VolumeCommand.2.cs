/*
 * Declares the command class registered as "_volume", derived from CadApiCommand. Its
 * ExecuteNonInteractive and GetUserInput overrides do no work of their own. The VectorDraw
 * Constants using directive sits inside the namespace, so it applies only within that block.
 */
using System.ComponentModel.Composition;
using Talrovel.Studio.CadApi.Commands.Support;
using Talrovel.Studio.CadApi.DomainSepcificApi;
using Talrovel.Studio.CadApi.Helper.Level1.Naming;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Macro;
using Talrovel.Studio.Engine.DialogSenderService_;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities.SubAction;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.Commands.CadCommands._3DTools
{
    using VectorDraw.Professional.Constants;

    [CommandRegistration("_volume")]
    public class VolumeCommand : CadApiCommand
    {

        #region Overrides of StudioCommand

        public override void ExecuteNonInteractive()
        {
            
        }

        /// <summary>
        /// Cancel is passed by reference but never written, so a caller that set it to true before
        /// the call still sees true afterwards.
        /// </summary>
        public override void GetUserInput(ref bool Cancel)
        {
            
        }

        #endregion
    }
}

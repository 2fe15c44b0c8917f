/*
 * Declares the command class registered as "_intersection", derived from CadApiCommand. Its
 * ExecuteNonInteractive and GetUserInput overrides do no work of their own.
 */
using System.ComponentModel.Composition;
using Talrovel.Studio.CadApi.Commands.Support;
using Talrovel.Studio.CadApi.DomainSepcificApi;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi.Entities.General;
using Talrovel.Studio.CadApi.Helper.Level1.Naming;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Macro;
using Talrovel.Studio.Engine.DialogSenderService_;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;

namespace Talrovel.Studio.CadApi.Commands.CadCommands._3DTools
{
    [CommandRegistration("_intersection")]
    public class IntersectionCommand : CadApiCommand
    {
        #region Overrides of StudioCommand

        public override void ExecuteNonInteractive()
        {
            
        }

        /// <summary>
        /// Cancel is passed by reference and never written here, so the flag keeps exactly the
        /// value the caller supplied.
        /// </summary>
        public override void GetUserInput(ref bool Cancel)
        {
            
        }

        #endregion
    }
}

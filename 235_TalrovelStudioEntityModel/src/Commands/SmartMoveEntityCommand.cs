/*
 * Registers the SmartMove command, which is executable for any parameter and has fields for a
 * moved block reference and an old one.
 */
using Talrovel.Services.DeveloperExceptionManager;
using Talrovel.Services.UserInterface;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.EntityModel.Commands
{
    [CommandRegistration("SmartMove")]
    public class SmartMoveEntityCommand : CadEntityCommand
    {
        private CadBlockReference _movedBlockRef;
        private CadBlockReference _oldBlockRef;

        public SmartMoveEntityCommand()
        {
        }

        /// <summary>
        /// Returns true for every parameter, so the command is never disabled.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void GetUserInput(ref bool Cancel)
        {
        }


        public override void ExecuteNonInteractive()
        {
        }
    }
}

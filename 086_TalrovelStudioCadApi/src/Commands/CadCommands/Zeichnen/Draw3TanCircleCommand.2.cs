/*
 * Registers _3TanCircle with an empty ExecuteNonInteractive, so running it adds nothing to the
 * drawing.
 */
using Talrovel.Studio.Engine.CommandModel;
using System;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_3TanCircle", new Type[] { })]
    public class Draw3TanCircleCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {

        }
    }
}

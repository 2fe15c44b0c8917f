/*
 * Registers _3pCircle with an empty ExecuteNonInteractive, so running it adds nothing to the
 * drawing.
 */
using Talrovel.Studio.Engine.CommandModel;
using System;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_3pCircle", new Type[] { })]
    public class Draw3PCircleCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {

        }
    }
}

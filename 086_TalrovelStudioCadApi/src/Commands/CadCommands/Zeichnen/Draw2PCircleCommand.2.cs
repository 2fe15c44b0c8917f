/*
 * Registers _2pCircle with an empty ExecuteNonInteractive, so running it adds nothing to the
 * drawing.
 */
using Talrovel.Studio.Engine.CommandModel;
using System;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_2pCircle", new Type[] { })]
    public class Draw2PCircleCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {

        }
    }
}

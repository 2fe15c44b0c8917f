/*
 * Registers _box with an empty ExecuteNonInteractive, so running it adds nothing to the drawing.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen.Objekte3D
{
    [CommandRegistration("_box", new Type[] { })]
    public class Draw3DBoxCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {

        }
    }
}

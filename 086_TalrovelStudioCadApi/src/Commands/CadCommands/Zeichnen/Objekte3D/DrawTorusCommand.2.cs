/*
 * Registers _torus with an empty ExecuteNonInteractive, so running it adds nothing to the drawing.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen.Objekte3D
{
    [CommandRegistration("_torus", new Type[] { })]
    public class DrawTorusCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {

        }
    }
}

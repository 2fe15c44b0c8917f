/*
 * Calls CadCommands.ToFront on the document, cast to the concrete CadDocument class, whenever it
 * runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge;

[CommandRegistration("MoveForward")]
public class ToFrontCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.ToFront();
    }
}

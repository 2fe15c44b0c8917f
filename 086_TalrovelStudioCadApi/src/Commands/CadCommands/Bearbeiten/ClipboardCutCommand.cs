/*
 * Does its work in GetUserInput, which calls CadCommands.ClipboardCut on the concrete CadDocument
 * and returns true, so ExecuteNonInteractive is left empty.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bearbeiten;

[CommandRegistration("_ClipCut")]
public class ClipboardCutCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.ClipboardCut();
        return true;
    }
}

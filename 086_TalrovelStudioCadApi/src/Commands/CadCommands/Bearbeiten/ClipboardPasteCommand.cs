/*
 * Does its work in GetUserInput, which calls CadCommands.ClipboardPaste on the concrete
 * CadDocument and returns true, so ExecuteNonInteractive stays empty; the constructor also sets
 * IsExecutedAsync to false for every instance.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bearbeiten;

[CommandRegistration("_ClipPaste")]
public class ClipboardPasteCommand : CadApiCommand
{
    public ClipboardPasteCommand()
    {
        IsExecutedAsync = false;
    }

    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.ClipboardPaste();
        return true;
    }
}

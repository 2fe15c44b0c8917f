/*
 * Does its work in GetUserInput, which calls CadCommands.Redo on the concrete CadDocument and
 * returns true, so ExecuteNonInteractive stays empty.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bearbeiten;

[CommandRegistration("_Redo")]
public class RedoCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.Redo();
        return true;
    }
}

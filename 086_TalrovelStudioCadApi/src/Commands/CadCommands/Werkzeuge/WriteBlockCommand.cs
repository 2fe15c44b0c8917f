/*
 * Does its work in GetUserInput, which calls CadCommands.WriteBlock on the concrete CadDocument
 * and returns true, so ExecuteNonInteractive is left empty.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge;

[CommandRegistration("_block")]
public class WriteBlockCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.WriteBlock();
        return true;
    }
}

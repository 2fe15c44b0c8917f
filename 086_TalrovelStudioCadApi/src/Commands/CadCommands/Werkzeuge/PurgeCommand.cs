/*
 * Does its work in GetUserInput, which calls CadCommands.Purge on the concrete CadDocument and
 * returns true, so ExecuteNonInteractive stays empty.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge;

[CommandRegistration("_purge")]
public class PurgeCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.Purge();
        return true;
    }
}

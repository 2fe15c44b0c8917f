/*
 * Does its work in GetUserInput, which calls CadCommands.BkWorld on the concrete CadDocument and
 * returns true, so ExecuteNonInteractive is left empty.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Einstellungen;

[CommandRegistration("_ucsw")]
public class BkWorldCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.BkWorld();
        return true;
    }
}

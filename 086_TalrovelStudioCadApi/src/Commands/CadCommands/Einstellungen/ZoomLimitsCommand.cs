/*
 * Does its work in GetUserInput, which calls CadCommands.ZoomLimits on the concrete CadDocument
 * and returns true, so ExecuteNonInteractive is left empty.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Einstellungen;

[CommandRegistration("_limits")]
public class ZoomLimitsCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.ZoomLimits();
        return true;
    }
}

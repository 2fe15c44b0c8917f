/*
 * Does its work in GetUserInput, which calls CadCommands.CopyWithBasePoint on the concrete
 * CadDocument and returns true, so ExecuteNonInteractive stays empty.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bearbeiten;

[CommandRegistration("CopyBasePoint")]
public class CopyWithBasePointCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.CopyWithBasePoint();
        return true;
    }
}

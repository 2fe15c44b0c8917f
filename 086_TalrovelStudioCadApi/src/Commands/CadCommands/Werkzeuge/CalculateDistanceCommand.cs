/*
 * Does its work in GetUserInput, which calls CadCommands.CalculateDistance on the concrete
 * CadDocument and always returns true, so ExecuteNonInteractive stays empty.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge;

[CommandRegistration("MeasureDistance")]
public class CalculateDistanceCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.CalculateDistance();
        return true;
    }
}

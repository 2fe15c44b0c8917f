/*
 * Calls CadCommands.AddAngularDimension on the document, cast to the concrete CadDocument class,
 * during non-interactive execution.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen;

[CommandRegistration("_DimAngular")]
public class AddAngularDimensionCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.AddAngularDimension();
    }
}

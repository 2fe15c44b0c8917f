/*
 * Calls CadCommands.AddDiameterDimension on the document, cast to the concrete CadDocument class,
 * during non-interactive execution.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen;

[CommandRegistration("_DimDiameter")]
public class AddDiameterDimensionCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.AddDiameterDimension();
    }
}

/*
 * Calls CadCommands.AddAlignedDimension on the document, cast to the concrete CadDocument class,
 * during non-interactive execution.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen;

[CommandRegistration("_DimAligned")]
public class AddAlignedDimensionCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.AddAlignedDimension();
    }
}

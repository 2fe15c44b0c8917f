/*
 * Calls CadCommands.AddVerticalDimension on the document, cast to the concrete CadDocument class,
 * whenever the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen;

[CommandRegistration("_DimRotatedVer")]
public class AddVerticalDimensionCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.AddVerticalDimension();
    }
}

/*
 * Calls CadCommands.AddAutoRotatedDimension on the document, cast to the concrete CadDocument
 * class, whenever the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen;

[CommandRegistration("_DimRotatedAuto")]
public class AddAutoRotatedDimension : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.AddAutoRotatedDimension();
    }
}

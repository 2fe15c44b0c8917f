/*
 * Calls CadCommands.ZoomToObject on the document, cast to the concrete CadDocument class, whenever
 * the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Zoom;

[CommandRegistration("_zoomToObject")]
public class ZoomToObjectCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.ZoomToObject();
    }
}

/*
 * Calls CadCommands.SetRenderModeToWire2D on the document, cast to the concrete CadDocument class,
 * whenever the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Rendern;

[CommandRegistration("_View3DWire2D")]
public class SetRenderModeToWire2DCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.SetRenderModeToWire2D();
    }
}

/*
 * Calls CadCommands.SetRenderModeToRender on the document, cast to the concrete CadDocument class,
 * whenever the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Rendern;

[CommandRegistration("_View3DRender")]
public class SetRenderModeToRenderCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.SetRenderModeToRender();
    }
}

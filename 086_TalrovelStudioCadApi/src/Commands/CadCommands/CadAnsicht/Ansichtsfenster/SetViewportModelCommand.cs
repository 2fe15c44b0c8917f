/*
 * Passes ViewportType.Single to SetViewPort on the concrete CadDocument itself, not through
 * CadCommands, whenever the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Core.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Ansichtsfenster;

[CommandRegistration("setviewportmodel")]
public class SetViewportModelCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).SetViewPort(ViewportType.Single);
    }
}

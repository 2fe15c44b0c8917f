/*
 * Passes ViewportType.TwoVertical to SetViewPort on the concrete CadDocument itself, not through
 * CadCommands, whenever the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Core.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Ansichtsfenster;

[CommandRegistration("setviewporttwovertical")]
public class SetViewportTwoVerticalCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).SetViewPort(ViewportType.TwoVertical);
    }
}

/*
 * Calls CadCommands.SetViewPointToNorthEast on the document, cast to the concrete CadDocument
 * class, whenever the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.AnsichtVon;

[CommandRegistration("_NO")]
public class SetViewPointToNorthEastCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.SetViewPointToNorthEast();
    }
}

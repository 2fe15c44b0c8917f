/*
 * Calls CadCommands.SetViewPointToSouthEast on the document, cast to the concrete CadDocument
 * class, whenever the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.AnsichtVon;

[CommandRegistration("_SO")]
public class SetViewPointToSouthEastCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.SetViewPointToSouthEast();
    }
}

/*
 * Calls CadCommands.SetViewPointToTop on the document, cast to the concrete CadDocument class,
 * during non-interactive execution.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.AnsichtVon;

[CommandRegistration("_Top")]
public class SetViewPointToTopCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.SetViewPointToTop();
    }
}

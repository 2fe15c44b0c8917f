/*
 * Calls CadCommands.Regenerate on the document, cast to the concrete CadDocument class, whenever
 * the command runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ansicht;

[CommandRegistration("_regen")]
public class RegenerateCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.Regenerate();
    }
}

/*
 * Calls CadCommands.ExportToPdf on the document, cast to the concrete CadDocument class, during
 * non-interactive execution.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge;

[CommandRegistration("_exportpdf")]
public class ExportToPdfCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.ExportToPdf();
    }
}

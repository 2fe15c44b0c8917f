/*
 * Calls CadCommands.ImportPdf on the document, cast to the concrete CadDocument class, whenever it
 * runs non-interactively.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge;

[CommandRegistration("_importpdf")]
public class ImportPdfCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
        ((CadDocument)CadDocument).CadCommands.ImportPdf();
    }
}

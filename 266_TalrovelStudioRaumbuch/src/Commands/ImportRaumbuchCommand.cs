/*
 * Exposes a registered command that, when run interactively, runs the CSV import on the injected
 * document if that document is a RaumbuchDocument.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Raumbuch.DocumentHandling;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Raumbuch.Commands
{
    [CommandRegistration(@"ImportRaumbuch")]
    internal class ImportRaumbuchCommand : StudioCommand
    {
        [Dependency]
        public Talrovel.Studio.Engine.DocumentModel.IDocument Document { get; set; }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
			var raumbuchDocument = Document as RaumbuchDocument;
		    // False for other document types, or when the import returns no room book.
		    return raumbuchDocument != null && raumbuchDocument.ImportRaumbuch();
        }
    }
}

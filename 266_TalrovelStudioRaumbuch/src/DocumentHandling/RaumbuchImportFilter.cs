/*
 * Loads a ".raumbuch" file through the persistor and replaces the document's room book and
 * requirements repository with the loaded contents.
 */
using Talrovel.Raumbuch.Infrastructure.Persistence;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.Raumbuch.DocumentHandling
{
	public class RaumbuchImportFilter : ImportFilter
	{
		public RaumbuchImportFilter() : base( ".raumbuch", "Raumbuch" )
		{
		}

		public override void LoadDocument( DocumentBase document, string fileName )
		{
			var raumbuchDocument = (RaumbuchDocument)document;
			var container = RbPersistor.Load( fileName );
			// A new repository is filled from the file alone, so requirements from the previous
			// room book are dropped, not merged.
			var anforderungsRepository = new RaumanforderungsRepository();
			anforderungsRepository.AddRange( container.Raumanforderungen );
			// First kill the old raumbuch, then update the raumanforderungen and finally set the loaded raumbuch
			raumbuchDocument.Raumbuch = null;
			raumbuchDocument.AnforderungsRepository = anforderungsRepository;
			// Assigned last so anything reacting to the room book change already finds the new
			// requirements in place.
			raumbuchDocument.Raumbuch = container.Raumbuch;
		}
	}
}

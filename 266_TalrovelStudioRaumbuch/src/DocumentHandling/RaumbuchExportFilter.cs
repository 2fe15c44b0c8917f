/*
 * Saves a RaumbuchDocument to a ".raumbuch" file by handing its room book and an array of its
 * requirements to the persistor.
 */
using System.Linq;
using Talrovel.Raumbuch.Infrastructure.Persistence;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.Raumbuch.DocumentHandling
{
    public class RaumbuchExportFilter : ExportFilter
    {
        public RaumbuchExportFilter() : base( ".raumbuch", "Raumbuch" )
        {
        }

        public override void SaveDocument( DocumentBase document, string fileName)
        {
            // The direct cast throws for any other document type.
            var raumbuchDocument = (RaumbuchDocument) document;
            RbPersistor.Save( raumbuchDocument.Raumbuch, raumbuchDocument.AnforderungsRepository.ToArray(), fileName);
        }
    }
}

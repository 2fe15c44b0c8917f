/*
 * Extends CadDocument with a marker call that takes handles and a marker entity, and with a lookup
 * of the document's entity repository, which DeletedEntitiesTracker calls per erased handle; as
 * written, the lookup returns null.
 */
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;

using Talrovel.Studio.EntityModel.SymbolEntityContainer;
using Talrovel.Studio.EntityModel.Entities;
using System.Collections.Generic;

namespace Talrovel.Studio.EntityModel
{
    public static class CadDocumentExtensions
    {
        public static void AddMarkers(this CadDocument CadDocument, IEnumerable<CadHandle> handles, Entities.MarkerEntities.MarkerEntity marker)
        {
           
        }

        public static CadEntityRepository GetEntityRepository(this CadDocument cadDocument)
        {
            return null;
        }
    }
}

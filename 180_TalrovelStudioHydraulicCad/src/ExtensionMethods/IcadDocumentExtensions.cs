/*
 * Fetches entities from the drawing's entity repository, filtered either to the trade's own layers
 * or to a caller-given list of layer names.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Hydraulic.Cad.Layermodel;

namespace Talrovel.Studio.Hydraulic.Cad.ExtensionMethods
{
    public static class ICadDocumentExtensions
    {
        public static IEnumerable<CadEntity> GetAllEntitiesFromGewerk(this IDrawing cadDocument)
        {
            // The layer names come from the GewerkLayerManager singleton, so the result follows
            // whatever layers it holds at call time.
            var gwLayers = GewerkLayerManager.Instance.Layers.Select(x => x.CadLayerID).ToArray();
            return cadDocument.GetEntityRepository().GetEntities(layerNames: gwLayers);
        }

        public static IEnumerable<CadEntity> GetAllLayerEntities(this IDrawing cadDocument, string[] layers)
        {
            return cadDocument.GetEntityRepository().GetEntities(layerNames: layers);
        }
    }
}

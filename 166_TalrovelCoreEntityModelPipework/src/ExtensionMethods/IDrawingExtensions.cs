/*
 * Derives helpers from a drawing and its entity repository. One picks a coordinate transformation
 * by drawing type. The other turns the layers registered for a Gewerk id into CAD layer IDs and
 * asks the repository for the entities on those layers, optionally limited to a search box.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Etagen;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using System.Collections.Generic;
using System.Linq;


namespace Talrovel.Core.EntityModel.Pipework.ExtensionMethods
{
    public static class IDrawingExtensions
    {
        public static IZeichnungsKoordinatenTransformation CreateZeichnungsKoordinatenTransformation(this IDrawing drawing)
        {
            // Only floor plans (the building drawing of the storeys) get per-floor coordinate mapping; every other drawing type
            // keeps its coordinates unchanged.
            if (drawing.DrawingInfo.DrawingType != DrawingType.plan)
                return new IdentityKoordinatenTransformation();

            var entityRepository = drawing.GetEntityRepository();

            return new EtagenZeichnungsKoordinatenTransformation(entityRepository);
        }
        public static IEnumerable<CadEntity> GetAllEntitiesFromGewerk(this IDrawing cadDocument, GewerkId gewerkId, BoundingBox searchBox = null)
        {
            // The CAD layer IDs are collected into an array before the query runs; a null
            // searchBox is passed through unchanged, so how an absent box filters is left to the
            // repository.
            var loaderLayer = GewerkLayerManager.Instance.GetLayers(gewerkId).Select(x => x.CadLayerID).ToArray();

            var entityRepository = cadDocument.GetEntityRepository();
            return entityRepository.GetEntities(searchBox, loaderLayer);
        }

    }
}

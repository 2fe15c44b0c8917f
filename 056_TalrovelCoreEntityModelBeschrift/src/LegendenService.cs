/*
 * Creates, replaces, removes and checks legends of entity type T in one drawing. ErzeugeLegende
 * builds a LegendeSymbol and adds it to the drawing. AktualisiereLegende reads the frame of the
 * first existing legend of T, deletes every legend of T together with its block, and creates a new
 * one in that frame. The update does nothing when no legend of T exists.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende
{
    public class LegendenService : ILegendenService
    {
        private readonly IDrawing _cadDocument;

        public LegendenService(IDrawing cadDocument)
        {
            _cadDocument = cadDocument;
        }

        public void ErzeugeLegende<T>(string titel, IEnumerable<LegendeItem> legendeItems, BoundingBox boundingBox, string layerId, double boundingBoxScaleFactor = 1)
            where T : LegendeBaseEntity, new()
        {
            var legendeSymbol = new LegendeSymbol<T>(_cadDocument, titel, legendeItems, boundingBox, boundingBoxScaleFactor,layerId);
            legendeSymbol.AddToDrawing(_cadDocument,false);
        }

        public void AktualisiereLegende<T>(string titel, IEnumerable<LegendeItem> legendeItems, string layerId) where T : LegendeBaseEntity, new()
        {
            var legendeEntity = GetLegendeEntities<T>().FirstOrDefault();
            if (legendeEntity == null)
            {
                return;
            }

            // The frame has to be read here, before LöscheLegendeWennExistiert erases the entity
            // and removes the block the frame is measured from.
            var boundingBox = legendeEntity.GetRahmen();
            
            LöscheLegendeWennExistiert<T>();
            // The new legend always uses the default bounding-box scale factor of 1.
            ErzeugeLegende<T>(titel, legendeItems, boundingBox, layerId);
        }

        public void LöscheLegendeWennExistiert<T>() where T: LegendeBaseEntity, new()
        {
            var legendeEntities = GetLegendeEntities<T>();
            foreach (var legendeEntity in legendeEntities)
            {
                // The block name is read before Erase so the block can still be looked up
                // afterwards.
                var blockname = ((CadBlockReference)legendeEntity.GetCadObject()).ReferencedBlockName;
                legendeEntity.Erase();

                var block = _cadDocument.Blocks[blockname];
                // The null check skips a block that is not found in the table, for example one
                // already removed for an earlier legend.
                if (block != null)
                {
                    _cadDocument.Blocks.Remove(block);
                }
            }
        }

        public bool LegendeExists<T>() where T : LegendeBaseEntity, new()
        {
            return GetLegendeEntities<T>().Any();
        }

        private IEnumerable<T> GetLegendeEntities<T>()
            where T : LegendeBaseEntity, new()
        {
            return _cadDocument.GetEntityRepository().GetEntities<T>();
        }
    }
}

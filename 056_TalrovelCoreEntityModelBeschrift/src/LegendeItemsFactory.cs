/*
 * Builds the legend rows for a drawing from two sources. CreateLegendeItems groups every
 * RohrnetzEntity by component name plus a DIN or non-DIN suffix and makes one row per group, using
 * the first member's referenced block as the symbol. It then appends one row per pipe layer that
 * holds RohrsegmentEntity instances, each with a new block containing a unit line on that layer.
 * Those layer blocks are added to the drawing's block table only as the sequence is enumerated.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.BauteilLibrary.Model;

namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende
{
    public class LegendeItemsFactory
    {
        /// <summary>
        /// Lazy iterator: each block is created and registered only when its element is enumerated,
        /// which here happens in the AddRange call in CreateLegendeItems.
        /// </summary>
        private IEnumerable<LegendeMitCadBlockItem> AddRohrLayersToLegendeDaten(IDrawing cadDocument)
        {
            foreach (var layerData in GetRohrLayers(cadDocument))
            {
                var cadBlock = new CadBlock();
                // A line from the origin to (1,0,0) on the pipe layer with ByLayer color, so the
                // symbol takes that layer's color.
                var cadLine = new CadLine(Point3d.Origin, Point3d.Origin.Add(new Vector3d(1, 0, 0)))
                {
                    LayerID = "0",
                    Layer = cadDocument.Layers[layerData.Key],
                    Format =
                        new CadFormat(CadColors.ByLayer)
                };

                cadBlock.Add(cadLine);
                cadDocument.Blocks.Add(cadBlock);

                yield return new LegendeMitCadBlockItem
                {
                    Text = layerData.Value,
                    CadBlock = cadBlock
                };
            }
        }

        /// <summary>
        /// Yields pairs of CAD layer ID and logical layer description, one per pipe-network layer
        /// that holds at least one pipe segment, sorted by layer ID.
        /// </summary>
        private IEnumerable<KeyValuePair<string, string>> GetRohrLayers(IDrawing cadDocument)
        {
            var rohrLayerIds = LogicalLayers.Instance.GetRohrnetzLayers().Select(item => item.CadLayerID);

            return cadDocument.GetEntityRepository()
                .GetEntities<RohrsegmentEntity>(null, rohrLayerIds.ToArray())
                .GroupBy(item => item.GetCadObject().LayerID)
                .OrderBy(g => g.Key)
                .Select(g =>
                    new KeyValuePair<string, string>(g.Key,
                        LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(g.Key).Description));
        }

        public IEnumerable<LegendeItem> CreateLegendeItems(IDrawing cadDocument)
        {
            // The group key includes the suffix, so one component used with both a DIN and a
            // non-DIN block gives two rows with the same text. For example, blocks "XschemaDIN"
            // and "X" for component name N produce the keys "N_DIN" and "N_keinDIN".
            var legendeItems = cadDocument.GetEntityRepository()
                .GetEntities().OfType<RohrnetzEntity>().ToArray()
                .GroupBy(entity => TryGetBauteilNameFromEntity(entity) + DinSuffix(entity))
                .OrderBy(g => g.Key)
                .Select(g =>
                    new LegendeMitCadBlockItem
                    {
                        Text = TryGetBauteilNameFromEntity(g.First()),
                        CadBlock = (g.First().GetCadObject() as CadBlockReference)
                            .ReferencedBlock,
                    }).ToList();

            // Layer rows always follow the sorted component rows and are not sorted together with
            // them.
            legendeItems.AddRange(AddRohrLayersToLegendeDaten(cadDocument));
            
            return legendeItems;
        }

        private string DinSuffix(RohrnetzEntity item)
        {
            // The cast requires the entity's CAD object to be a block reference.
            return (item.GetCadObject() as CadBlockReference).ReferencedBlock.Name.EndsWith("schemaDIN") ? "_DIN" : "_keinDIN";
        }

        private string TryGetBauteilNameFromEntity(RohrnetzEntity rohrnetzEntity)
        {
            // Falls back to SymbolId when OriginalSymbolId is null.
            var originalSymbolId = rohrnetzEntity.OriginalSymbolId ?? rohrnetzEntity.SymbolId;
            Talrovel.Core.BauteilLibrary.Contracts.IComponent component;
            // Any exception from the lookup counts as a missing component, so the row falls back
            // to the entity's localized type name.
            try
            {
                component = ComponentRepository.DefaultInstance.GetComponent(new ComponentId(originalSymbolId));
            }
            catch (System.Exception)
            {
                component = null;
            }

            if (component == null)
            {
                return rohrnetzEntity.LocalizedEntityTypeName;
            }

            return component.Name;
        }
    }
}

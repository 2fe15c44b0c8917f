/*
 * Finds duplicated geometry among the given entities in two ways. FindOverlappingEntities groups
 * network entities by SymbolId, runs a duplicate point search with tolerance 0.045 in each group
 * and sorts each hit by its distance into an overlapping or a nearly overlapping list.
 * FindOverlappingPipes groups pipe segments by layer, passes their lines to a sweep-line overlap
 * search per layer and maps the reported handles back to input entities, giving one result per
 * affected layer. Entities are only compared within their own group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules.Services
{
    public static class OverlappingEntitiesValidationService
    {
        public static bool FindOverlappingEntities(IEnumerable<CadEntity> zuPrüfendeEntities, out List<CadEntity> overlappingEntities, out List<CadEntity> nearlyoverlappingEntities)
        {
            // Grouping by SymbolId means only entities of the same symbol are checked against each
            // other.
            var rohrnetzEntities = zuPrüfendeEntities.OfType<RohrnetzEntity>().Select(item => new
                {
                    Entity = item,
                    item.SymbolId,
                    CenterPoint = item.GetCadObject().CenterPoint
                })
                .GroupBy(e => e.SymbolId);

            overlappingEntities = new List<CadEntity>();
            nearlyoverlappingEntities = new List<CadEntity>();

            foreach (var rohrnetzEntity in rohrnetzEntities)
            {
                // A new finder for each group keeps the hits of one symbol apart from those of
                // another.
                var overlapDetection = new DuplicatePointsFinderAlgorithm(0.045);

                overlapDetection.AddRohrnetzEntities(rohrnetzEntity.Select(g => g.Entity));
                overlapDetection.Execute();

                foreach (var duplicateRohrnetzEntity in overlapDetection.DuplicateRohrnetzEntities)
                {
                    // The split is by reported distance: 0.005 goes to overlappingEntities, while
                    // 0.03 goes to nearlyoverlappingEntities.
                    if (duplicateRohrnetzEntity.Distance < 0.01)
                    {
                        overlappingEntities.Add(duplicateRohrnetzEntity.RohrnetzEntity);
                    }
                    else
                    {
                        nearlyoverlappingEntities.Add(duplicateRohrnetzEntity.RohrnetzEntity);
                    }
                }
            }

            // Empty input gives no groups, so both lists stay empty and the result is false.
            return overlappingEntities.Any() || nearlyoverlappingEntities.Any();
        }

        public static List<OverlappingErrorResult> FindOverlappingPipes(IEnumerable<CadEntity> zuPrüfendeEntities)
        {
            var errors = new List<OverlappingErrorResult>();

            // Turned into an array once, because the handle lookup below walks all input entities
            // again for every layer with hits.
            var zuPrüfendeEntitiesArray = zuPrüfendeEntities as CadEntity[] ?? zuPrüfendeEntities.ToArray();
            var rohrsegmentEntities = zuPrüfendeEntitiesArray.OfType<RohrsegmentEntity>().GroupBy(pipe => pipe.GetCadObject().LayerID)
                .Select(groups => groups);
            
            foreach (var rohrsegmentEntity in rohrsegmentEntities)
            {
                var sweepLine = new Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine.OverlappingLineFinderAlgorithm();

                foreach (var item in rohrsegmentEntity)
                {
                    sweepLine.AddLines(item.GetCadObject() as CadLine);
                }

                sweepLine.Execute();

                var errorHandles = sweepLine.OverlappedPipes.Select(item => item.Handle).ToArray();

                if (errorHandles.Any())
                {
                    // Matches handles against all input entities, not only this layer's pipes, so
                    // any input entity whose CAD object has a reported handle is included.
                    var errorEntities = zuPrüfendeEntitiesArray.Where(item => errorHandles.Contains(item.GetCadObject().Handle)).ToList();
                    errors.Add(new OverlappingErrorResult() { CadEntities = errorEntities, Layer = rohrsegmentEntity.Key, Length = errorEntities.Count });
                }

            }

            return errors;
        }

        /// <summary>
        /// One entry per layer with overlaps; Length is the number of entities matched to that
        /// layer's handles.
        /// </summary>
        public class OverlappingErrorResult
        {
            public List<CadEntity> CadEntities { get; set; }
            public string Layer { get; set; }
            public int Length { get; set; }
        }
    }
}

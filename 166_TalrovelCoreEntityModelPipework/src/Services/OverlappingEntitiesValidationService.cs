/*
 * Runs two overlap checks on CAD entities. FindOverlappingEntities groups pipe network entities by
 * symbol and uses a point-duplicate sweep on their centre points, splitting the hits into
 * overlapping and nearly overlapping. FindOverlappingPipes groups pipe segments by layer, runs a
 * line-overlap sweep per layer and reports the overlapping pipes of each layer as one
 * OverlappingErrorResult.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;

namespace Talrovel.Core.EntityModel.Pipework.Services
{
    public class OverlappingEntitiesValidationService
    {
        public bool FindOverlappingEntities(IEnumerable<CadEntity> zuPrüfendeEntities, out List<CadEntity> overlappingEntities, out List<CadEntity> nearlyoverlappingEntities)
        {
            //Group entities by symbolid to compare them with each other, otherwise they would have the same point of origin
            var entityGroups = zuPrüfendeEntities.OfType<RohrnetzEntity>().Select(item => (Entity: item, item.SymbolId, Point: item.GetCadObject().CenterPoint)).GroupBy(e => e.SymbolId);

            overlappingEntities = new List<Enities.CadEntity>();
            nearlyoverlappingEntities = new List<Enities.CadEntity>();

            foreach (var group in entityGroups)
            {
                // Any pair of centres closer than 0.045 counts as a hit. Each group gets a new
                // algorithm, so points from different symbols are never compared.
                var algorithm = new DublicatePointsFinderAlgorithm(0.045);
                algorithm.AddRohrnetzEntities(group.Select(g => g.Entity));
                algorithm.Execute();

                // Only the entity that a sweep marks as the duplicate is reported. The earlier
                // point of the pair that claimed it is not.
                foreach (var result in algorithm.DublicateRohrnetzEntities)
                {
                    // Splits the hits by distance. For example, 0.005 goes to overlapping, while
                    // 0.02, which is at least 0.01 and below 0.045, goes to nearly overlapping.
                    if (result.Distance < 0.01)
                    {
                        overlappingEntities.Add(result.RohrnetzEntity);
                    }
                    else
                    {
                        nearlyoverlappingEntities.Add(result.RohrnetzEntity);
                    }
                }
            }
            return overlappingEntities.Any() || nearlyoverlappingEntities.Any();
        }
        public List<OverlappingErrorResult> FindOverlappingPipes(IEnumerable<CadEntity> zuPrüfendeEntities)
        {
            //All Pipes should be in a list, so it is easier and faster to interact
            var validationResults = new List<OverlappingErrorResult>();
            // The input is materialized once because it is enumerated again below, for every layer
            // that has overlaps.
            var pipeEntities = zuPrüfendeEntities as CadEntity[] ?? zuPrüfendeEntities.ToArray();

            var pipeGroups = pipeEntities.OfType<RohrsegmentEntity>().GroupBy(pipe => pipe.GetCadObject().LayerID).Select(groups => groups);
            foreach (var group in pipeGroups)
            {
                //SweepLineAlgotrithm to Find Error
                var algorithm = new SweepLine.SweepLine.OverlappingLineFinderAlgorithm();
                // Adds each pipe's CAD object cast as a CadLine. The as-cast yields null for any
                // other primitive type.
                foreach (var pipe in group) algorithm.AddLines(pipe.GetCadObject() as CadApi.GraphicPrimitives.CadLine);

                algorithm.Execute();

                //Get the Pipes which Intersects
                var errorHandles = algorithm.OverlappedPipes.Select(item => item.Handle).ToArray();
                if (errorHandles.Any())
                {
                    //Create ErrorResult and Add to group the Pipes with the CadHandle
                    var pipesList = pipeEntities.Where(item => errorHandles.Contains(item.GetCadObject().Handle)).ToList();
                    // Length is the number of matched entities, the same as CadEntities.Count.
                    validationResults.Add(new OverlappingErrorResult() { CadEntities = pipesList, Layer = group.Key, Length = pipesList.Count });
                }
            }
            return validationResults;
        }
        /// <summary>
        /// One result per layer, holding that layer's overlapping pipes, the layer ID and their
        /// count.
        /// </summary>
        public class OverlappingErrorResult
        {
            public List<CadEntity> CadEntities { get; set; }
            public string Layer { get; set; }
            public int Length { get; set; }
        }
    }
}

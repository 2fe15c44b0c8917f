/*
 * Splits and joins drawn pipe lines in a CAD drawing, one layer at a time. OptimizePipeNetwork
 * loads the pipe-network entities on the given layers and first splits their lines at connection
 * points. It then reloads the entities, because splitting rewrote the drawing, and joins collinear
 * lines with the injected LeitungsVerbindungsAlgorithmus. That algorithm instance is shared across
 * layers and calls, so it is cleared before each layer. The two-line methods build segments from
 * the four endpoint pairings. The collinear join keeps the longest span and replaces both lines,
 * while the shortest-path join adds a bridging line.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung
{
    public class GezeichnetesRohrnetzOptimierungsService : IGezeichnetesRohrnetzOptimierungsService
    {
        /// <summary>
        /// One instance serves every layer and every call, so any lines and points left from an
        /// earlier run must be cleared before reuse.
        /// </summary>
        private readonly LeitungsVerbindungsAlgorithmus _leitungsVerbindungsAlgorithmus;


        public GezeichnetesRohrnetzOptimierungsService(LeitungsVerbindungsAlgorithmus leitungsVerbindungsAlgorithmus)
        {
            _leitungsVerbindungsAlgorithmus = leitungsVerbindungsAlgorithmus;
        }

        #region Public
        /// <summary>
        /// Checks collinearity with a tolerance of 0.001. The merge it calls repeats the check with
        /// the default tolerance, so the result can still be null.
        /// </summary>
        public CadLine OptimiereLeitungen(IDrawing cadDocument, CadLine line1, CadLine line2)
        {

            if (line1.LineSegment3d.IsCollinearTo_(line2.LineSegment3d, new Tolerance(0.001, 0.001)))
            {
                return VerbindeColineareLeitungen(cadDocument, line1, line2);
            }

            return null;
        }

        public void OptimizePipeNetwork(IDrawing cadDocument, IEnumerable<string> zuOptimierendeLayer, IExceptionalProgressIndicator progressIndicator)
        {
            // Materialises the layer list once, because it is passed to both entity queries below.
            var layerIds = zuOptimierendeLayer as string[] ?? zuOptimierendeLayer.ToArray();

            var rohrnetzEntities = cadDocument.GetEntityRepository().GetEntities(null, layerIds)
                .OfType<RohrnetzBaseEntity>().ToArray();

            // Splitting writes new lines and removes old ones, so the entity array is stale
            // afterwards and is fetched again before joining.
            TrenneLeitungenAnAnschlussPunkten(cadDocument, rohrnetzEntities);

            //update rohrnetzentities
            rohrnetzEntities = cadDocument.GetEntityRepository().GetEntities(null, layerIds)
                .OfType<RohrnetzBaseEntity>().ToArray();

            // Joins run on the split result, so pieces that are collinear and not separated by a
            // connection point can merge again.
            VerbindeColineareLeitungen(cadDocument, rohrnetzEntities);
        }

        /// <summary>
        /// Maps the logical layers to their CAD layer ids and delegates to the string overload.
        /// </summary>
        public void OptimizePipeNetwork(IDrawing cadDocument, IEnumerable<LogicalLayer> zuOptimierendeLayer, IExceptionalProgressIndicator progressIndicator)
        {
            var layerIds = zuOptimierendeLayer.Select(layer => layer.CadLayerID).ToArray();
            OptimizePipeNetwork(cadDocument, layerIds, progressIndicator);
        }

        /// <summary>
        /// Returns the ids written by each layer's split. It returns an empty list when no pipe
        /// segment is drawn as a CadLine.
        /// </summary>
        public IEnumerable<string> TrenneLeitungenAnAnschlussPunkten(IDrawing cadDocument, IEnumerable<RohrnetzBaseEntity> rohrnetzEntities)
        {
            var baseEntities = rohrnetzEntities as RohrnetzBaseEntity[] ?? rohrnetzEntities.ToArray();
            // Segments whose CAD object is not a CadLine are skipped.
            var lines =
                baseEntities.OfType<RohrsegmentEntity>().Select(
                    entity => entity.GetCadObject() as CadLine).Where(line => line != null).ToArray();

            // Only layers that hold at least one line are processed. Connection points on layers
            // without lines are never used.
            var layerIds = lines.Select(line => line.LayerID).Distinct().ToArray();

            // Connections are gathered from all entities on all layers and are filtered per layer
            // below.
            var connections = baseEntities.OfType<RohrnetzEntity>().SelectMany(entity => entity.Connections).ToArray();

            var createdLineIds = new List<string>();

            foreach (var layerId in layerIds)
            {
                // A new splitter per layer keeps one layer's lines and points out of the next
                // layer's run.
                var algoritm = new LeitungsTrennungsAlgorithmus();
                var linesFromLayer = lines.Where(cadLine => cadLine.LayerID == layerId).ToArray();

                algoritm.AddLines(linesFromLayer);
                // A point splits this layer's lines only if its connection accepts this layer.
                var points = connections.Where(con => con.CanConnectToLayer(layerId)).Select(con => con.VerbindungsPunkt).ToArray();
                algoritm.AddPoints(points);

                algoritm.Execute();

                var ids = algoritm.WriteToDrawing(cadDocument, false);
                createdLineIds.AddRange(ids);
            }

            return createdLineIds;
        }

        /// <summary>
        /// Follows the same per-layer flow as the split, but uses the shared joiner and
        /// ConnectPipes to write results. It returns all created line ids.
        /// </summary>
        public IEnumerable<string> VerbindeColineareLeitungen(IDrawing cadDocument, IEnumerable<RohrnetzBaseEntity> rohrnetzEntities)
        {
            var baseEntities = rohrnetzEntities as RohrnetzBaseEntity[] ?? rohrnetzEntities.ToArray();
            var lines =
                baseEntities.OfType<RohrsegmentEntity>().Select(
                    entity => entity.GetCadObject() as CadLine).Where(line => line != null).ToArray();

            var layerIds = lines.Select(line => line.LayerID).Distinct().ToArray();

            var connections = baseEntities.OfType<RohrnetzEntity>().SelectMany(entity => entity.Connections).ToArray();

            var createdLineIds = new List<string>();

            foreach (var layerId in layerIds)
            {
                // Without this reset, lines and points from the previous layer or call would take
                // part in this layer's join.
                _leitungsVerbindungsAlgorithmus.Clear();

                var linesFromLayer = lines.Where(cadLine => cadLine.LayerID == layerId).ToArray();
                _leitungsVerbindungsAlgorithmus.AddLines(linesFromLayer);

                var points = connections.Where(con => con.CanConnectToLayer(layerId)).Select(con => con.VerbindungsPunkt).ToArray();
                _leitungsVerbindungsAlgorithmus.AddPoints(points);
                
                _leitungsVerbindungsAlgorithmus.Execute();

                var ids = _leitungsVerbindungsAlgorithmus.ConnectPipes(cadDocument);
                createdLineIds.AddRange(ids);
            }

            return createdLineIds;
        }

        /// <summary>
        /// Returns null when the lines are not collinear under the default tolerance. Otherwise it
        /// replaces both lines with one spanning line on line1's layer.
        /// </summary>
        public CadLine VerbindeColineareLeitungen(IDrawing cadDocument, CadLine line1, CadLine line2)
        {

            if (!line1.LineSegment3d.IsCollinearTo_(line2.LineSegment3d)) return null;

            // The longest of the four endpoint pairings and the two lines themselves spans both
            // collinear lines, e.g. lines 0..2 and 5..9 on one axis give 0..9.
            var connectionSegment =
                GetAllePossibleConnectionLines(line1, line2).Concat(new[] { line1.LineSegment3d, line2.LineSegment3d }).OrderByDescending(item => item.Length).First();

            var newLine = new CadLine(connectionSegment.StartPoint, connectionSegment.EndPoint)
                              {
                                  LayerID = line1.LayerID
                              };

            // Each data kind is chosen on its own, line1 first. The new line can therefore get
            // YData from line2 and EntityData from line1.
            XData xDataToAssign = null;
            XData eDataToAssign = null;
            if (line1.YData != null)
            {
                xDataToAssign = line1.YData;
            }
            
            if (line1.EntityData != null)
            {
                eDataToAssign = line1.EntityData;
            }
            
            if (xDataToAssign == null && line2.YData != null)
            {
                xDataToAssign = line2.YData;
            }

            if (eDataToAssign == null && line2.EntityData != null)
            {
                eDataToAssign = line2.EntityData;
            }

            newLine.YData.Assign(xDataToAssign);
            newLine.EntityData.Assign(eDataToAssign);

            // Both input lines are erased from the drawing, so callers must use the returned line
            // from then on.
            cadDocument.CadObjects.Add(newLine, true);
            cadDocument.CadObjects.Erase(line1);
            cadDocument.CadObjects.Erase(line2);

            return newLine;
        }

        public CadLine VerbindeLeitungenAufKuerzestemWeg(IDrawing cadDocument, CadLine line1, CadLine line2)
        {

            var connectionSegment =
                GetAllePossibleConnectionLines(line1, line2).OrderBy(item => item.Length).First();

            var newLine = new CadLine(connectionSegment.StartPoint, connectionSegment.EndPoint)
            {
                LayerID = line1.LayerID
            };

            // When endpoints already touch (length at most 0.001), nothing is added and null is
            // returned.
            if (newLine.Length <= 0.001) return null;
            cadDocument.CadObjects.Add(newLine, true);

            return newLine;
        }

        #endregion

        #region Private

        /// <summary>
        /// Pairs each endpoint of line1 with each endpoint of line2. With equal lengths, the
        /// callers' ordering picks the earlier entry in this fixed order.
        /// </summary>
        private static LineSegment3d[] GetAllePossibleConnectionLines(CadLine line1, CadLine line2)
        {
            var sp1 = line1.StartPoint;
            var ep1 = line1.EndPoint;
            var sp2 = line2.StartPoint;
            var ep2 = line2.EndPoint;

            LineSegment3d[] possConnectionLines = new[]
                                                      {
                                                          new LineSegment3d(sp1, ep2),
                                                          new LineSegment3d(sp1, sp2),
                                                          new LineSegment3d(ep1, ep2),
                                                          new LineSegment3d(ep1, sp2)
                                                      };
            return possConnectionLines;
        }

        #endregion
    }   
}

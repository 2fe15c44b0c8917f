/*
 * Reconciles the layer connector symbols in the drawing with the points where pipe layers meet.
 * For each configured layer pair, pipe segment lines and fitting connection points are fed into
 * the sweep-line algorithm, and its results become the necessary connector positions. Existing
 * connectors whose centre matches no necessary position are erased. A new connector block is
 * inserted at each necessary position that has no connector yet, unless a fitting already has two
 * or more connections there. Matches between connectors, necessary positions and fitting points go
 * through _pointComparer, while the deduplication steps compare raw coordinates.
 */
using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules;
using System.Linq;
using Teigha.Geometry;
namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung
{
    public class FindeFehlendeAnbindepunkteRegel
    {
        /// <summary>
        /// SymbolId that marks a RohrnetzEntity as a layer connector; it is also the component id
        /// looked up when a new connector is inserted.
        /// </summary>
        private const string ConnectorSymbolId = "CONNECTOR";
        private readonly IComponentRepository _bauteilRepository;
        private readonly IDrawing _drawing;
        private readonly LayerVerbinderSweepLineAlgorithmus _layerVerbinderSweepLineAlgorithmus;
        /// <summary>
        /// Handed unchanged to the sweep-line algorithm before each layer pair is processed;
        /// entries are keyed by layer id.
        /// </summary>
        private readonly Dictionary<string, int> _maxLayerCountToIgnore = new Dictionary<string, int>
        {
             { "DEND_SW",   3}
            ,{"DEND_LT",    2}
        };

        /// <summary>
        /// Used for every point equality test between connector centres, necessary positions and
        /// fitting connection points.
        /// </summary>
        private readonly Point3dComparer _pointComparer = new Point3dComparer();

        /// <summary>
        /// Each entry yields one sweep-line run. The same layer can appear in several pairs
        /// (DEND_SW pairs with DEND_LT, DEND_AMW and DEND_SW_G), so one position can show up more
        /// than once in the results. Only the DEND_TWW/DEND_TWZ pair is one-directional.
        /// </summary>
        private readonly ConnectableLayer[] _connectableLayers =
        {
              new ConnectableLayer("DEND_TWW",      "DEND_TWZ",     false)
            , new ConnectableLayer("DEND_TW",       "DEND_TWAB",    true)
            , new ConnectableLayer("DEND_TW",       "DEND_TWC",    true)
            , new ConnectableLayer("DEND_TWC",      "DEND_TWAB",    true)
            , new ConnectableLayer("DEND_NPW",      "DEND_NPW",     true)
            , new ConnectableLayer("DEND_HYDR",     "DEND_HYDR",    true)
            , new ConnectableLayer("DEND_SW",       "DEND_LT",      true)
            , new ConnectableLayer("DEND_SW_G",     "DEND_LT",      true)
            , new ConnectableLayer("DEND_FT",       "DEND_LT",      true)
            , new ConnectableLayer("DEND_RW",       "DEND_AMW",     true)
            , new ConnectableLayer("DEND_RW",       "DEND_RW_G",    true)
            , new ConnectableLayer("DEND_RW_G",     "DEND_AMW",     true)
            , new ConnectableLayer("DEND_RWDR",     "DEND_RW",      true)
            , new ConnectableLayer("DEND_RWDR",     "DEND_RW_G",    true)
            , new ConnectableLayer("DEND_NEDR",     "DEND_NE",      true)
            , new ConnectableLayer("DEND_VAC",      "DEND_VAC",     true)
            , new ConnectableLayer("DEND_SW",       "DEND_AMW",     true)
            , new ConnectableLayer("DEND_SW",       "DEND_SW_G",    true)
            , new ConnectableLayer("DEND_SW_G",     "DEND_AMW",     true)
        };

        public FindeFehlendeAnbindepunkteRegel(IDrawing drawing, IComponentRepository bauteilRepository, LayerVerbinderSweepLineAlgorithmus layerVerbinderSweepLineAlgorithmus)
        {
            _drawing = drawing;
            _bauteilRepository = bauteilRepository;
            _layerVerbinderSweepLineAlgorithmus = layerVerbinderSweepLineAlgorithmus;
        }

        /// <summary>
        /// Missing and waste connectors are both judged against the connector list read at the
        /// start, so erasing waste first does not change which positions get a new connector. All
        /// entity lists are snapshots taken before any erase or insert.
        /// </summary>
        public void Execute(GewerkId gewerk)
        {
            var allRohrsegmentEntities = _drawing.GetEntityRepository().GetEntities().OfType<RohrsegmentEntity>().ToList();
            var allRohrnetzEntities = _drawing.GetEntityRepository().GetEntities().OfType<RohrnetzEntity>().ToList();
            var existingLayerConnectionEntities = allRohrnetzEntities.Where(e => e.SymbolId == ConnectorSymbolId).ToList();
            var existingLayerConnectionPoints = existingLayerConnectionEntities.Select(e => e.GetCadObject().CenterPoint).ToList();
            var necessaryLayerConnectionsPoints = CalculateNecessaryLayerConnectionsPoints(allRohrsegmentEntities, allRohrnetzEntities);

            var missingLayerConnectionsPoints = CalculateMissingLayerConnectionsPoints(existingLayerConnectionPoints, necessaryLayerConnectionsPoints);

            // A connector is kept if its centre matches any necessary position, whatever layer
            // pair produced that position.
            foreach (var waste in CalculateWasterLayerConnectionsEntities(existingLayerConnectionEntities, necessaryLayerConnectionsPoints))
            {
                RemoveConnectorFromDrawing(waste);
            }

            // Computed from the snapshot, so connectors erased above still contribute their
            // connections here.
            var classicConnectionPoints = CalculateClassicConnectionPoints(allRohrnetzEntities);

            foreach (var missingPoint in CalculatDistinctConnectionPoints(missingLayerConnectionsPoints))
            {
                // Skips positions where a fitting already joins pipes at that point.
                if (!ContainsConnectionPoint(missingPoint, classicConnectionPoints))
                {
                    AddConnectorToDrawing(gewerk, missingPoint.Point);
                }
            }
        }

        /// <summary>
        /// Builds a CONNECTOR component entity and its block reference, places the reference at the
        /// given position, saves the entity against it, and only then adds the reference to the
        /// drawing's CAD objects. The gewerk is passed only to GetCadBlockReference.
        /// </summary>
        private void AddConnectorToDrawing(GewerkId gewerk, Point3d layerConnectorPosition)
        {
            var connectorSymbol = _bauteilRepository.GetComponent(new Talrovel.Core.BauteilLibrary.Model.ComponentId(ConnectorSymbolId));
            var connectorEntity = (RohrnetzEntity)BauteilLibrary.Instance.CreateEntity(connectorSymbol, _drawing, _drawing.DrawingInfo.DrawingType, false);
            // The layer id is resolved from the logical layer DENDOBJ and then used again as the
            // key for the same lookup.
            var layerID = LogicalLayers.Instance["DENDOBJ"].CadLayerID;
            var blockReference = BauteilLibrary.Instance.GetCadBlockReference(gewerk, LogicalLayers.Instance[layerID], connectorSymbol, _drawing, false, false);
            blockReference.Position = layerConnectorPosition;
            connectorEntity.Save(blockReference);
            _drawing.CadObjects.Add(blockReference);
        }

        /// <summary>
        /// Keeps the first entry for each exact X, Y, Z triple, so entries from different layer
        /// pairs at the same point yield one connector. Points that _pointComparer would treat as
        /// equal but whose coordinates differ slightly are not merged here.
        /// </summary>
        private List<PointWithLayers> CalculatDistinctConnectionPoints(List<PointWithLayers> missingLayerConnectionsPoints)
        {
            return missingLayerConnectionsPoints.GroupBy(c => new {X=c.Point.X, Y=c.Point.Y, Z=c.Point.Z}).Select(x => x.First()).ToList();
        }

        /// <summary>
        /// Collects points where a single fitting has two or more connections at the same X and Y,
        /// ignoring Z. Example: connections at (1,2,0), (1,2,5) and (3,4,0) form a group of two at
        /// (1,2), so (1,2,0) is added, while (3,4) stands alone and is skipped. The result is
        /// deduplicated across all entities by X and Y, keeping the first point of each group.
        /// </summary>
        private List<Point3d> CalculateClassicConnectionPoints(List<RohrnetzEntity> allRohrnetzEntities)
        {
            var points = new List<Point3d>();

            foreach (var rohrnetzEntity in allRohrnetzEntities)
            {
                var connectionPoints = rohrnetzEntity.Connections.Select(c => c.VerbindungsPunkt).ToList();
                var groupedPoints = connectionPoints.GroupBy(c => new { X = c.X, Y = c.Y}).ToList();

                foreach (var pointGruop in groupedPoints)
                {
                    if (pointGruop.Count() > 1)
                    {
                        var p = pointGruop.First();
                        points.Add(p);
                    }
                }
            }

            return points.GroupBy(c => new { X = c.X, Y = c.Y }).Select(x => x.First()).ToList();
        }

        /// <summary>
        /// Linear scan that keeps each necessary point unless some existing connector centre
        /// matches it, so the cost is necessary times existing. With no existing connectors, every
        /// necessary point is returned.
        /// </summary>
        private List<PointWithLayers> CalculateMissingLayerConnectionsPoints(List<Point3d> existingLayerConnectionPoints,
            List<PointWithLayers> necessaryLayerConnectionsPoints)
        {
            var missingPoints = new List<PointWithLayers>();
            foreach (var necessaryPoint in necessaryLayerConnectionsPoints)
            {
                var foundPoint = false;
                foreach (var existisngPoint in existingLayerConnectionPoints)
                {
                    if (_pointComparer.Equals(existisngPoint, necessaryPoint.Point))
                    {
                        foundPoint = true;
                        break;
                    }
                }

                if (!foundPoint)
                {
                    missingPoints.Add(necessaryPoint);
                }
            }

            return missingPoints;
        }

        /// <summary>
        /// The single injected sweep-line instance is reused for every pair, so Clear must run
        /// first or lines from the previous pair would carry over. The ignore limits are reapplied
        /// right after each Clear.
        /// </summary>
        private List<PointWithLayers> CalculateNecessaryLayerConnectionsPoints(List<RohrsegmentEntity> allRohrsegmentEntities, List<RohrnetzEntity> allRohrnetzEntities)
        {
            var points = new List<PointWithLayers>();

            foreach (var connectableLayer in _connectableLayers)
            {
                _layerVerbinderSweepLineAlgorithmus.Clear();
                _layerVerbinderSweepLineAlgorithmus.SetMaxLayerCountToIgnoreLayerVerbinder(_maxLayerCountToIgnore);

                foreach (var rohrsegmentEntity in allRohrsegmentEntities)
                {
                    // The cast throws InvalidCastException if a segment's CAD object is not a
                    // CadLine.
                    var curCadLine = (CadLine) rohrsegmentEntity.GetCadObject();
                    if (curCadLine.LayerID == connectableLayer.Source)
                    {
                        _layerVerbinderSweepLineAlgorithmus.AddLayerLine(curCadLine, curCadLine.LayerID);
                    }

                    // This is not an else-if, so on a pair whose Source equals Target, such as
                    // DEND_NPW, one line passes both checks.
                    if (curCadLine.LayerID == connectableLayer.Target)
                    {
                        if (connectableLayer.ConnectInBothDirections)
                        {
                            _layerVerbinderSweepLineAlgorithmus.AddLayerLine(curCadLine, curCadLine.LayerID);
                        }
                        else
                        {
                            // For one-directional pairs, a target line takes part only through its
                            // two end points, not along its length.
                            _layerVerbinderSweepLineAlgorithmus.AddLayerPoint(curCadLine.StartPoint, curCadLine.LayerID);
                            _layerVerbinderSweepLineAlgorithmus.AddLayerPoint(curCadLine.EndPoint, curCadLine.LayerID);
                        }
                    }
                }

                foreach (var rohrnetzEntity in allRohrnetzEntities)
                {
                    var connections = rohrnetzEntity.Connections;
                    foreach (var connection in connections)
                    {
                        // Fitting connections on the source or target layer join in as points,
                        // like the target end points above.
                        if (connection.LayerID == connectableLayer.Source
                            || connection.LayerID == connectableLayer.Target)
                        {
                            _layerVerbinderSweepLineAlgorithmus.AddLayerPoint(connection.VerbindungsPunkt, connection.LayerID);
                        }
                    }
                }

                var layerVerbindungsPunkte = _layerVerbinderSweepLineAlgorithmus.CalculateLayerVerbindungsPunkte().ToList();
                foreach (var cur in layerVerbindungsPunkte)
                {
                    // Each result is tagged with the source and target layers of the pair that
                    // produced it.
                    var pointWithLayers = new PointWithLayers(cur, connectableLayer.Source, connectableLayer.Target);
                    points.Add(pointWithLayers);
                }
            }

            return points;
        }

        /// <summary>
        /// Returns the connectors whose centre matches no necessary position. An empty necessary
        /// list marks every existing connector as waste.
        /// </summary>
        private IEnumerable<RohrnetzEntity> CalculateWasterLayerConnectionsEntities(List<RohrnetzEntity> existingLayerConnectionEntities, List<PointWithLayers> necessaryLayerConnectionsPoints)
        {
            var wasteList = new List<RohrnetzEntity>();
            foreach (var existingLayerConnectionEntity in existingLayerConnectionEntities)
            {
                var existingPoint = existingLayerConnectionEntity.GetCadObject().CenterPoint;
                var foundPoint = false;
                foreach (var necessaryLayerConnectionsPoint in necessaryLayerConnectionsPoints)
                {
                    if (_pointComparer.Equals(existingPoint, necessaryLayerConnectionsPoint.Point))
                    {
                        foundPoint = true;
                        break;
                    }
                }

                if (!foundPoint)
                {
                    wasteList.Add(existingLayerConnectionEntity);
                }
            }

            return wasteList;
        }

        /// <summary>
        /// Returns true as soon as any fitting point matches, and false for an empty list.
        /// </summary>
        private bool ContainsConnectionPoint(PointWithLayers curPoint, List<Point3d> sourceConnectionPoints)
        {
            foreach (var cur in sourceConnectionPoints)
            {
                if (_pointComparer.Equals(curPoint.Point, cur))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Erase is called on the entity directly, and the snapshot lists in Execute still hold it
        /// afterwards.
        /// </summary>
        private void RemoveConnectorFromDrawing(CadEntity layerConnectorEntity)
        {
            layerConnectorEntity.Erase();
        }


        /// <summary>
        /// Layer1 holds the pair's Source and Layer2 its Target; Execute only reads Point.
        /// </summary>
        public class PointWithLayers
        {
            public PointWithLayers(Point3d point, string layer1, string layer2)
            {
                Point = point;
                Layer1 = layer1;
                Layer2 = layer2;
            }

            public string Layer1 { get; }
            public string Layer2 { get; }
            public Point3d Point { get; }
        }

        /// <summary>
        /// One layer pair; when ConnectInBothDirections is false, the Target layer contributes only
        /// line end points to the sweep.
        /// </summary>
        private class ConnectableLayer
        {
            public ConnectableLayer(string source, string target, bool connectInBothDirections)
            {
                Source = source;
                Target = target;
                ConnectInBothDirections = connectInBothDirections;
            }

            public bool ConnectInBothDirections { get; }
            public string Source { get; }
            public string Target { get; }
        }
    }
}

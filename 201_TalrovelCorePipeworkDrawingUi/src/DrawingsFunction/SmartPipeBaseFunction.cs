/*
 * Runs an interactive pipe-drawing loop. Each round asks for the next point, adds the new line
 * with the chosen layer and line type, and makes its end the start of the following round. Before
 * each line is drawn, the start point is checked against existing pipe objects, so the layer and
 * the exact start can be taken from a segment or a network connection. After each line, two
 * perpendicular consecutive segments may be bevelled, and network components within a configurable
 * distance are connected automatically. Execute must be the entry point, since it fills the entity
 * repository and schema flag that later steps use; subclasses only supply Options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Common.Exceptions;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public abstract class SmartPipeBaseFunction : IDrawingFunction
    {
        #region Private Fields

        private readonly GewerkId _activeGewerkId;
        private readonly IComponentRepository _bauteilRepository;
        private readonly ICadEditor _cadEditor;
        private readonly IDrawing _drawing;
        private readonly IUserDataRepository _userDataRepository;
        /// <summary>
        /// Line produced by the latest point pick; it is replaced by the re-read line when a bevel
        /// changes the geometry.
        /// </summary>
        private CadLine _createdLine;
        private DrawingType _drawingType;
        private ICadEntityRepository _entityRepository;
        /// <summary>
        /// End point picked by the user, kept before any bevel or connection so the matching
        /// segment can be found again afterwards.
        /// </summary>
        private Point3d _lineEndPoint;
        /// <summary>
        /// Segment from the previous round, used only to decide on and build a bevel with the
        /// current one.
        /// </summary>
        private RohrsegmentEntity _previousRohrEntity;
        private RohrsegmentEntity _rohrEntity;
        /// <summary>
        /// One bevel helper is reused for every round; its two pipe inputs are overwritten before
        /// each run.
        /// </summary>
        private readonly BevelAngleFunction _bevelAngleFunction;

        #endregion

        #region Constructors

        protected SmartPipeBaseFunction(ICadEditor cadEditor, GewerkId activeGewerkId,
            IComponentRepository bauteilRepository, IUserDataRepository userDataRepository)
        {
            _cadEditor = cadEditor;
            _drawing = cadEditor.Drawing;
            _activeGewerkId = activeGewerkId;
            _bauteilRepository = bauteilRepository;
            _userDataRepository = userDataRepository;
            _bevelAngleFunction = new BevelAngleFunction(cadEditor, activeGewerkId);
            // A null layer lets the first start object or the active trade layer decide which
            // layer the pipe goes on.
            this.LayerId = null;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// When set before Execute, the first point prompt is skipped. Each round sets it to the
        /// end of the line just drawn, so the pipe continues as a chain.
        /// </summary>
        public Point3d? StartPoint { get; set; }

        public string LayerId { get; set; }


        /// <summary>
        /// Options set by the subclass constructor is read through this cast; an object of another
        /// type gives null here.
        /// </summary>
        private SmartPipeOptions SmartPipeOptions
        {
            get { return Options as SmartPipeOptions; }
        }

        public object Options { get; set; }

        #endregion

        #region IDrawingFunction Members

        public DrawingFunctionReturnValue Execute()
        {
            // Must come first, because it sets the entity repository that ExecuteIntern and the
            // start-object lookup read.
            OnStartingCommand();
            var retVal = DrawingFunctionReturnValue.Success;
            // Drawing continues round after round until a round returns something other than
            // Success, for example when the user cancels a point pick. Exceptions leave the loop
            // directly.
            while (retVal == DrawingFunctionReturnValue.Success)
            {
                retVal = ExecuteIntern();
            }

            // Options are saved once after the loop, keeping any changes made during the run.
            _userDataRepository.SaveObject(this.Options);
            return retVal;
        }

        private DrawingFunctionReturnValue ExecuteIntern()
        {
            if (!GetUserInput())
            {
                return DrawingFunctionReturnValue.Error;
            }

            // Buried pipes are drawn dashed; otherwise the line type follows the layer.
            _createdLine.Format = new CadFormat(
                null,
                SmartPipeOptions.IstErdVerlegt ? CadLineTypes.DASHED : CadLineTypes.ByLayer);
            _createdLine.LayerID = LayerId;
            // The segment entity is looked up by this line's handle right after adding it. If no
            // segment entity exists for it, the round ends with Error.
            _drawing.CadObjects.Add(_createdLine);

            // Captured before the bevel step, which may replace _createdLine with a changed line.
            _lineEndPoint = _createdLine.EndPoint;
            // Shifts current to previous, so the bevel step can compare the last two segments.
            _previousRohrEntity = _rohrEntity;
            _rohrEntity = _entityRepository.GetEntity<RohrsegmentEntity>(_createdLine.Handle);
            if (_rohrEntity == null)
            {
                return DrawingFunctionReturnValue.Error;
            }

            _rohrEntity.IstErdVerlegt = SmartPipeOptions.IstErdVerlegt;
            _rohrEntity.UpdateDrawing();

            // The next round starts where this line ends. This is set before bevelling and
            // connecting, so it stays the picked end point.
            StartPoint = new Point3d?(_createdLine.EndPoint);

            FaseVerbindungZuVorherigemRohrWennNötig();

            var horizontalDist = SmartPipeOptions.AnbindungsOptionen.GetMaxDistanceHorizontalInCm();
            var verticalDist = SmartPipeOptions.AnbindungsOptionen.GetMaxDistanceVerticalInCm();
            // Setting both distances to zero turns automatic connection off, and the round ends
            // here.
            if (horizontalDist == 0 && verticalDist == 0)
            {
                return DrawingFunctionReturnValue.Success;
            }
            // The start point is given as the segment's selection point before it is handed to the
            // connection service.
            _rohrEntity.SelectedByPoint = _createdLine.StartPoint;
            // Both distances are divided by 100 before they widen the line's box. Example: a box
            // from (0,0) to (4,0) with a buffer of (0.5,0.2) gives a search box from (-0.5,-0.2)
            // to (4.5,0.2).
            var buf = new Vector3d(horizontalDist / 100, verticalDist / 100, 0);
            BoundingBox bbox = ((GraphicPrimitive) _createdLine).GetBoundingBox();
            var bufferBox = new BoundingBox(bbox.BottomLeft - buf, bbox.TopRight + buf);
            var netzEntities = _entityRepository.GetEntities(bufferBox).OfType<RohrnetzEntity>().ToArray();

            try
            {
                if (netzEntities.Any())
                {
                    var segmente = new List<RohrsegmentEntity>{_rohrEntity};
                    var anbindungsService = new BauteilAnbindungsService();
                    anbindungsService.ErstelleAnbindungen(netzEntities, segmente, _drawing,
                        SmartPipeOptions.AnbindungsOptionen, _bauteilRepository);

                    // If the service changed the segment list, the last segment whose line has the
                    // picked end point among its points becomes current, so the next bevel works
                    // on the piece at the open end. If none matches, the current segment is kept.
                    var hs = segmente.Select(item => new {item,
                        line = item.GetCadObject() as CadLine})
                        .Where(a => a.line.GetPoints().Contains(_lineEndPoint, new Point3dComparer()))
                        .Select(a => a.item)
                        .LastOrDefault();
                    _rohrEntity = hs ?? _rohrEntity;
                }

            }
            catch (Exception e)
            {
                // Any failure while connecting is rethrown as a user-facing message, with the
                // original exception attached. The message suggests another route or turning off
                // automatic connection.
                throw new InvalidUserOperationException(string.Format(
                    "Bei dieser Leitungsführung gibt es ein Problem. (Ursache: {0})\n\n" +
                    "Bitte wählen Sie eine andere Leitungsführung oder deaktivieren sie die automatische " +
                    "Anbindung.", e.Message), e, false);
            }
            return DrawingFunctionReturnValue.Success;
        }

        /// <summary>
        /// Returns false when the user cancels either pick. A start point is asked for only when
        /// none is carried over from the previous round or set by the caller.
        /// </summary>
        private bool GetUserInput()
        {
            if (!StartPoint.HasValue)
            {
                StartPoint = _cadEditor.StartOnePointSelection("Rohr (Startpunkt/Startobject?)");
            }
            if (!StartPoint.HasValue)
            {
                return false;
            }

            // May move StartPoint onto an exact connection point and choose LayerId before the
            // second pick uses them.
            SetCommandOptionsFromStartObject(StartPoint.Value);

            _createdLine = _cadEditor.StartTwoConnectedPointSelection("Rohr (nächster Punkt?)", this.LayerId,
                StartPoint);

            // A null line means the second pick was cancelled.
            return _createdLine != null;
        }

        /// <summary>
        /// Without a CAD object directly at the point, this falls back to nearby entities that have
        /// a connection exactly at that point, and uses the first one found.
        /// </summary>
        private void SetCommandOptionsFromStartObject(Point3d startPoint)
        {
            var startObject = _drawing.CadObjects.TryGetCadObject(StartPoint.Value);

            if (startObject == null)
            {
                // The search uses a 0.1 by 0.1 box at the point; only connection points equal to
                // the start point pass the filter.
                var connectedEntities =_entityRepository.GetEntities(
                        new BoundingBox(startPoint, 0.1, 0.1))
                    .OfType<RohrnetzBaseEntity>()
                    .SelectMany(entity => entity.Connections.Select(i => i.VerbindungsPunkt),
                        (entity, connection) => new {entity, connection})
                    .Where(a => a.connection == startPoint)
                    .OrderBy(a => a.connection.DistanceTo(startPoint))
                    .Select(a => a.entity)
                    .ToArray();

                if (connectedEntities.Any() == false)
                {
                    return;
                }
                startObject = connectedEntities.First().GetCadObject();
            }
            
            var cadEntity = _entityRepository.GetEntity(startObject.Handle);
            var rohrsegment = cadEntity as RohrsegmentEntity;
            // When starting on a segment with layer takeover on, the segment's layer must be one
            // of the allowed pipe-segment layers, otherwise the command stops with a message. The
            // start point itself is not moved.
            if (rohrsegment != null)
            {
                if (this.SmartPipeOptions.UseLayerFromStartObject)
                {
                    if (CadEntityFactory.LinienSindRohrsegmenteLayers.Contains(startObject.LayerID) == false)
                    {
                        throw new InvalidUserOperationException(string.Format(
                            "Die intelligenten Zeichenfunktionen stehen nur für Leitungen auf folgenden Layern zur Verfügung:\n\n" +
                            "{0}\n\n" +
                            "(Befindet sich der Startpunkt auf dem richtigen Layer?)",
                            string.Join(", ", CadEntityFactory.LinienSindRohrsegmenteLayers)), false);
                    }

                    this.LayerId = startObject.LayerID;
                    return;
                }

                // Without takeover, an already chosen layer is kept, and only a missing one is
                // filled from the active trade layer.
                if (this.LayerId == null)
                {
                    this.LayerId = TryGetActiveGewerkLayer();
                }
            }

            var baseEntity = cadEntity as RohrnetzEntity;
            if (baseEntity == null)
            {
                return;
            }

            // When starting on a network component, the connection nearest the picked point is
            // used, and StartPoint is snapped to it at the end.
            var startConnection = ((RohrnetzBaseEntity)baseEntity).Connections
                .OrderBy(item => item.VerbindungsPunkt.DistanceTo(startPoint))
                .FirstOrDefault();

            if (startConnection == null)
            {
                return;
            }

            if (this.SmartPipeOptions.UseLayerFromStartObject)
            {

                // The connection's own layer wins when it maps to a pipe layer of the active
                // trade. If it maps to no logical layer, the component's layer is used when its
                // logical layer is among the layers the connection accepts. In any other case
                // LayerId is left as it is.
                LogicalLayer logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(startConnection.LayerID, _activeGewerkId);
                if (string.IsNullOrEmpty(startConnection.LayerID) == false && logicalLayer != null &&
                    logicalLayer.IsPipeLayer)
                {
                    this.LayerId = startConnection.LayerID;
                }
                if (logicalLayer == null)
                {
                    LogicalLayer startLine = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(((RohrnetzEntity) baseEntity).Layer, _activeGewerkId);
                    if (startConnection.AnschliessbareLayer.Select(anschliessbarerLayer => LogicalLayers.Instance[anschliessbarerLayer])
                        .Where(logicalAnschliessbarerLayer => logicalAnschliessbarerLayer != null).ToList().Contains(startLine))
                    {
                        this.LayerId = ((RohrnetzEntity) baseEntity).Layer;
                    }
                }
                else if (string.IsNullOrEmpty(startConnection.LayerID) == false && logicalLayer.IsPipeLayer)
                {
                    this.LayerId = startConnection.LayerID;
                }
            }
            else
            {
                // Without takeover, the layer comes from the active CAD layer, which may give
                // null.
                this.LayerId = TryGetActiveGewerkLayer();
            }
            this.StartPoint = new Point3d?(startConnection.VerbindungsPunkt);
        }

        /// <summary>
        /// Returns the active CAD layer id only when the active trade lists it as a pipe layer. It
        /// returns null when there is no active layer or the layer does not qualify.
        /// </summary>
        private string TryGetActiveGewerkLayer()
        {
            var activeCadLayer = _drawing.Layers.ActiveLayer?.LayerId;
            if (string.IsNullOrEmpty(activeCadLayer))
            {
                return null;
            }

            var layers = GewerkLayerManager.Instance.GetLayers(_activeGewerkId);
            foreach (var layer in layers)
            {
                if (layer.CadLayerID == activeCadLayer && layer.IsPipeLayer)
                {
                    return activeCadLayer;
                }
            }
            return null;
        }

        #endregion

        #region Private Methods

        private void OnStartingCommand()
        {
            _entityRepository = _cadEditor.Drawing.GetEntityRepository();
            _drawingType = _cadEditor.Drawing.DrawingInfo.DrawingType;
            // Connection rules are told whether the drawing is a schematic before any line is
            // drawn.
            SmartPipeOptions.AnbindungsOptionen.IsSchema = _drawingType == DrawingType.Schema;
        }

        private void FaseVerbindungZuVorherigemRohrWennNötig()
        {
            // Bevelling happens only from the second line on, and only when the connection
            // strategy for this layer is exactly MitFaseAnbindenStrategie, not a derived type.
            if (_previousRohrEntity != null &&
                SmartPipeOptions.AnbindungsOptionen.GetAnbindungsStrategie(_createdLine.LayerID).GetType() ==
                typeof (MitFaseAnbindenStrategie))
            {
                var previousLine = _previousRohrEntity.GetCadObject() as CadLine;
                var createdLine = _rohrEntity.GetCadObject() as CadLine;
                // Consecutive lines that are not perpendicular are left unbevelled.
                if (previousLine.LineSegment3d.IsPerpendicularTo(createdLine.LineSegment3d) == false)
                {
                    return;
                }
                // The selection points are the far ends of the two lines, away from the corner
                // where the previous line ended and the new one began.
                _previousRohrEntity.SelectedByPoint = previousLine.StartPoint;
                _rohrEntity.SelectedByPoint = createdLine.EndPoint;
                
                _bevelAngleFunction.Rohr1 = _previousRohrEntity;
                _bevelAngleFunction.Rohr2 = _rohrEntity;
                
                _bevelAngleFunction.ExecuteIntern();
                
                // The bevel changes the geometry, so the segment and its line are read again
                // before the connection step uses them.
                _rohrEntity = _entityRepository.GetEntity<RohrsegmentEntity>(_rohrEntity.Handle);
                _createdLine = _rohrEntity.GetCadObject() as CadLine;
            }
        }

        #endregion
    }
}

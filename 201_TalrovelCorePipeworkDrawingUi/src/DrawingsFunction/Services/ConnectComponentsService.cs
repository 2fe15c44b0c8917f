/*
 * Connects selected pipe-network components to existing pipe lines by passing them to the
 * SmartPipe service and writing its result back into the drawing. VerbindeBauteile drives the
 * flow. It validates the input, keeps only the components that need a connection, and converts
 * blocks and lines into SmartPipe components and pipes. It then builds options, runs the service,
 * erases and adds CAD objects, and forwards the service messages. In schematic drawings, points
 * and orientations are mapped from the drawing's XY plane into SmartPipe's XZ plane and back
 * again, so each To/From conversion pair must stay inverse. The active trade, pipe layer and
 * message collection are fixed per instance and shared by every step.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Media.TextFormatting;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logicals;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe;
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Talrovel.Core.SmartPipe.Services._01_SmartPipe;
using Talrovel.Core.SmartPipe.Services._02_DIN;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Teigha.Geometry;
using Talrovel.Core.EntityModel.Pipework;
using Teigha.DatabaseServices;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Services
{
    internal class ConnectComponentsService
    {
        private const bool DinMode = false;
        private const string MessagePostFix = "SmartPipeMeldung";

        protected readonly GewerkId ActiveGewerkId;
        protected readonly IMessageCollection MessageCollection;
        /// <summary>
        /// CAD layer id used to look up the logical layer for every inserted component block; it is
        /// set once, by the constructor.
        /// </summary>
        protected string ActivePipeLayer;
        private readonly DrawingType _drawingType;
        private readonly SpOptionsBuilder _spOptionsBuilder;
        /// <summary>
        /// Z values whose magnitude is below this count as zero: 0.0004 passes the schematic check,
        /// 0.002 does not.
        /// </summary>
        private readonly double _pointCompareTolerance = 0.001;

        public ConnectComponentsService(
            IDrawing drawing,
            GewerkId activeGewerkId,
            LogicalLayer activeLayer,
            IMessageCollection messageCollection)
        {
            Drawing = drawing;
            _drawingType = drawing.DrawingInfo.DrawingType;
            ActiveGewerkId = activeGewerkId;
            MessageCollection = messageCollection;
            _spOptionsBuilder = new SpOptionsBuilder();
            // Must run after ActiveGewerkId is assigned, because the fallback layer lookup reads
            // it.
            SetActivePipeLayer(activeLayer);
        }

        private IDrawing Drawing { get; }

        /// <summary>
        /// Keeps the given layer's CAD id. Only when that id is null or empty does it fall back to
        /// the first pipe layer of the active trade, and First throws InvalidOperationException if
        /// the trade defines none.
        /// </summary>
        protected void SetActivePipeLayer(LogicalLayer activeLayer)
        {
            var activeLayerId = activeLayer.CadLayerID;

            if (String.IsNullOrEmpty(activeLayerId))
            {
                var layerIds = LogicalLayers.Instance.GetGewerkSpecificLayers(ActiveGewerkId)
                    .Where(l => l.IsPipeLayer).Select(l => l.CadLayerID).ToHashSet();
                if (!layerIds.Contains(activeLayerId))
                {
                    activeLayerId = layerIds.First();
                }
            }

            ActivePipeLayer = activeLayerId;
        }

        public CadLine VerbindeBauteile(
            BauteilAnbindungsOptionen bauteilAnbindungsOptionen,
            IEnumerable<RohrnetzEntity> rohrnetzEntities,
            IEnumerable<RohrsegmentEntity> rohrsegmentEntities,
            double? matchingLineSearchRadius,
            bool entferneLeitungVorErsterFase = false)
        {
            var smartPipeService = new SmartPipeService();
            // Materialised once so that validation, filtering and conversion do not enumerate the
            // caller's sequences repeatedly; heizflachenEntities below stays a lazy query over
            // this array.
            var entities = rohrnetzEntities as RohrnetzEntity[] ?? rohrnetzEntities.ToArray();
            var rohrs = rohrsegmentEntities as RohrsegmentEntity[] ?? rohrsegmentEntities.ToArray();

            var heizflachenEntities = entities.OfType<HeizflaechenBasisEntity>();

            // A failed schematic Z check has already added its warnings, so the call ends with
            // null without touching the drawing.
            if (!ValidateEntities(entities, rohrs))
            {
                return null;
            }

            var provider = new ComponentDataProvider(
                ActiveGewerkId, bauteilAnbindungsOptionen, _drawingType == DrawingType.Schematic, heizflachenEntities);

            var bauteile = FilterEinbauteile(entities, provider);

            // Only the filtered entities become SmartPipe components, while every line-backed
            // segment is offered as a pipe.
            var componentConverter = CreateSpComponentsFromRohrnetzEntities(bauteile);
            var pipesConverter = CreateSpPipesFromRohrsegmentEntities(rohrs);

            var options = _spOptionsBuilder.CreateSpOptions(
                bauteilAnbindungsOptionen, ActiveGewerkId, matchingLineSearchRadius, entferneLeitungVorErsterFase);

            // Null options mean the selected connection type is KeineAnbindung; the service is not
            // run and the drawing stays unchanged.
            if (options == null)
            {
                return null;
            }

            var result = smartPipeService.GetResult(
                options,
                pipesConverter, componentConverter,
                provider);

            // Passes false for dinMode, so blocks are fetched in non-DIN mode; the returned line
            // is the one generated for LastDividedLine, or null.
            var trackCreatedEntity = CreateEntitiesFromSmartPipeResult(result, false);

            AddMessagesFromSmartPipeResult(result.Messages);

            return trackCreatedEntity;
        }

        /// <summary>
        /// Radiator entities are always kept. Every other entity is kept only when the provider
        /// classifies its OriginalSymbolId as a consumer, so other parts never reach SmartPipe.
        /// </summary>
        private IEnumerable<RohrnetzEntity> FilterEinbauteile(IEnumerable<RohrnetzEntity> rohrnetzEntities,
            ComponentDataProvider componentDataProvider)
        {
            var components = new List<RohrnetzEntity>();

            foreach (var entity in rohrnetzEntities)
            {
                var component = entity as HeizkoerperEntity;

                if (component != null)
                {
                    components.Add(component);
                    continue;
                }

                if (componentDataProvider.IsVerbraucher(entity.OriginalSymbolId))
                {
                    components.Add(entity);
                }
            }

            return components;
        }

        /// <summary>
        /// Only schematic drawings are checked, because PointToSmartPipe drops the drawing Z there.
        /// Each entity with a connection point whose absolute Z reaches the tolerance gets one
        /// warning, since the inner break stops further warnings for it, and it makes the result
        /// false. The loops still continue, so every offending entity is reported.
        /// </summary>
        private bool ValidateEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities,
            IEnumerable<RohrsegmentEntity> rohrsegmentEntities)
        {
            if (Drawing.DrawingInfo.DrawingType != DrawingType.Schematic)
            {
                return true;
            }

            bool valid = true;

            foreach (var entity in rohrnetzEntities)
            {
                foreach (var connection in entity.Connections)
                {
                    var point = connection.VerbindungsPunkt;

                    if (Math.Abs(point.Z) < _pointCompareTolerance) continue;

                    var ex = new InvalidDrawingObjectException(
                        DitaText.Create_Deprecated(
                            "Für die Leitungsgenerierung im Schema dürfen die Anschlüsse keine Z-Koordinate ungleich 0 haben.",
                            "MSG_" + MessagePostFix),
                        entity.Handle)
                    {
                        CanDeleteDrawingObject = false
                    };
                    MessageCollection.Add(ex, MessageLevel.Warning);
                    valid = false;
                    break;
                }
            }

            foreach (var entity in rohrsegmentEntities)
            {
                foreach (var connection in entity.Connections)
                {
                    if (Math.Abs(connection.VerbindungsPunkt.Z) < _pointCompareTolerance) continue;

                    var ex = new InvalidDrawingObjectException(DitaText.Create_Deprecated("Für die Leitungsgenerierung im Schema dürfen die Rohre keine Z-Koordinate ungleich 0 haben.", "MSG_" + MessagePostFix), entity.Handle)
                    {
                        CanDeleteDrawingObject = false
                    };
                    MessageCollection.Add(ex, MessageLevel.Warning);
                    valid = false;
                    break;
                }
            }

            return valid;
        }

        /// <summary>
        /// Skips entities whose CAD object is not a block reference. Already connected connections
        /// are left out, and per block only the first free connection on each layer is kept: two
        /// free connections on layer A and one on layer B give two SpConnections. All connections
        /// of one block share a direction, and the block handle string is the component id.
        /// </summary>
        private IEnumerable<SpComponent> CreateSpComponentsFromRohrnetzEntities(
            IEnumerable<RohrnetzEntity> rohrnetzEntities)
        {
            var components = new List<SpComponent>();

            foreach (var rohrsegmentEntity in rohrnetzEntities)
            {
                var cadBlock = rohrsegmentEntity.GetCadObject() as CadBlockReference;

                if (cadBlock == null)
                    continue;

                Vector3d anbindungsRichtung = AnbindungsDirectionToSmartPipe(cadBlock.Matrix);
                List<SpConnection> connections = new List<SpConnection>();

                var addedLayerIds = new HashSet<String>();
                foreach (var entityConnnection in rohrsegmentEntity.Connections)
                {
                    if (entityConnnection.IsConnected(false) || addedLayerIds.Contains(entityConnnection.LayerID)) continue;

                    var connectionn = new SpConnection(entityConnnection.LayerID,
                        PointToSmartPipe(entityConnnection.VerbindungsPunkt), anbindungsRichtung);
                    addedLayerIds.Add(entityConnnection.LayerID);
                    connections.Add(connectionn);
                }

                var component = new SpComponent(connections, rohrsegmentEntity.OriginalSymbolId,
                    rohrsegmentEntity.Handle.ToString());
                components.Add(component);
            }

            return components;
        }

        /// <summary>
        /// Only segments backed by a CadLine become pipes. The handle string is the pipe id, which
        /// is the same string form that CreateEntitiesFromSmartPipeResult turns back into CadHandle
        /// values when erasing.
        /// </summary>
        private IEnumerable<SpPipe> CreateSpPipesFromRohrsegmentEntities(IEnumerable<RohrsegmentEntity> rohrsegmentEntities)
        {
            var pipes = new List<SpPipe>();

            foreach (var rohrsegmentEntity in rohrsegmentEntities)
            {
                var cadLine = rohrsegmentEntity.GetCadObject() as CadLine;

                if (cadLine == null)
                    continue;

                var pipe = new SpPipe(cadLine.Handle.ToString(), cadLine.LayerID,
                    PointToSmartPipe(cadLine.StartPoint),
                    PointToSmartPipe(cadLine.EndPoint));

                pipes.Add(pipe);
            }

            return pipes;
        }

        /// <summary>
        /// Schematic points move from the drawing's XY plane into SmartPipe's XZ plane and lose
        /// their Z, so (5, 3, 0) becomes (5, 0, 3); PointFromSmartPipe reverses this.
        /// </summary>
        private Point3d PointToSmartPipe(Point3d point)
        {
            if (_drawingType == DrawingType.Schematic)
            {
                return new Point3d(point.X, 0, point.Y);
            }

            return point;
        }

        /// <summary>
        /// In schematic drawings the block rotation is ignored and every connection points along
        /// the SmartPipe Y axis, which is the axis PointFromSmartPipe drops; otherwise the block's
        /// local Y axis is used.
        /// </summary>
        private Vector3d AnbindungsDirectionToSmartPipe(Matrix3d matrix)
        {
            var direction = matrix.CoordinateSystem3d.Yaxis;

            if (_drawingType == DrawingType.Schematic)
                return Vector3d.YAxis;

            return direction;
        }

        /// <summary>
        /// (5, 0, 3) from SmartPipe becomes (5, 3, 0) in the drawing; any SmartPipe Y value is
        /// discarded.
        /// </summary>
        private Point3d PointFromSmartPipe(Point3d point)
        {
            if (_drawingType == DrawingType.Schematic)
            {
                return new Point3d(point.X, point.Z, 0);
            }

            return point;
        }

        /// <summary>
        /// Builds a component's block placement from its SmartPipe coordinate system. Matrix
        /// products apply right to left, so the block is first aligned to the system and then
        /// scaled about its origin. In schematic mode it is then rotated by -90 degrees about the X
        /// axis through the mapped origin, which turns the SmartPipe direction (0, 0, 1) into
        /// drawing (0, 1, 0), matching the point mapping.
        /// </summary>
        private Matrix3d TransformationMatrixFromSmartPipe(CoordinateSystem3d cs, double scale)
        {
            if (_drawingType == DrawingType.Schematic)
            {
                var origin = PointFromSmartPipe(cs.Origin);

                var scaleMatrix = Matrix3d.Scaling(scale, origin);

                var matrix = Matrix3d.AlignCoordinateSystem(
                    Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
                    origin, cs.Xaxis, cs.Yaxis, cs.Zaxis);

                return Matrix3d.Rotation(-Math.PI / 2, Vector3d.XAxis, origin) * scaleMatrix * matrix;
            }

            var transformationMatrix = Matrix3d.AlignCoordinateSystem(
                Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
                cs.Origin, cs.Xaxis, cs.Yaxis, cs.Zaxis);

            // Scaling about the aligned origin keeps the insertion point fixed; the only caller
            // passes 1, so this step leaves the placement unchanged.
            var scaleM = Matrix3d.Scaling(scale, cs.Origin);

            return scaleM * transformationMatrix;
        }

        /// <summary>
        /// Order matters: handles from the result are erased first, then new pipe lines are added,
        /// and finally component blocks are inserted and bound to entities.
        /// </summary>
        private CadLine CreateEntitiesFromSmartPipeResult(SmartPipeResult smartPileResult, bool dinMode)
        {
            var pipesToGenerate = smartPileResult.PipesToGenerate;
            var componentsToGenerate = smartPileResult.ComponentsToGenerate;
            var handlesToRemove = smartPileResult.HandlesToRemove;
            var lastDividedLine = smartPileResult.LastDividedLine;

            CadLine created = null;

            foreach (var handle in handlesToRemove)
            {
                Drawing.CadObjects.Erase(new CadHandle(handle));
            }

            foreach (var pipe in pipesToGenerate)
            {
                var cadLine = new CadLine(PointFromSmartPipe(pipe.StartPoint),
                    PointFromSmartPipe(pipe.EndPoint))
                {
                    LayerID = pipe.LayerId
                };

                Drawing.CadObjects.Add(cadLine);

                // The == comparison picks the line built from LastDividedLine; if no generated
                // pipe matches, the method returns null.
                if (pipe == lastDividedLine)
                {
                    created = cadLine;
                }
            }

            foreach (var component in componentsToGenerate)
            {
                var componentToGenerate = ComponentRepository.DefaultInstance.GetComponent(
                    new ComponentId(component.ComponentId));

                // Looked up per component from ActivePipeLayer and passed, together with the trade
                // and dinMode, to fetch the block.
                var logicalLayer =
                    LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(ActivePipeLayer, ActiveGewerkId);

                string inseredLayer;
                var block = Talrovel.Core.EntityModel.Pipework.BauteilLibrary.Instance.GetCadBlock(
                    ActiveGewerkId,
                    logicalLayer,
                    componentToGenerate,
                    Drawing,
                    dinMode,
                    out inseredLayer);

                var matrix = TransformationMatrixFromSmartPipe(component.CoordinateSystem, 1);

                // The block is inserted at the world origin, and the matrix alone moves and
                // orients it; its layer is the one SmartPipe chose for the component, not
                // ActivePipeLayer.
                var blockReference = new CadBlockReference(block, Point3d.Origin)
                {
                    LayerID = component.InsertionLayer,
                    Matrix = matrix
                };

                Drawing.CadObjects.Add(blockReference);

                CadEntity entity = Talrovel.Core.EntityModel.Pipework.BauteilLibrary.Instance.CreateEntity(
                    componentToGenerate, 
                    Drawing,
                    Drawing.DrawingInfo.DrawingType,
                    false);

                // The reference is already in the drawing when the new entity is saved onto it and
                // the drawing is updated.
                entity.Save(blockReference);
                entity.UpdateDrawing();
            }

            return created;
        }

        /// <summary>
        /// Each SmartPipe level maps to the MessageLevel of the same name; an unknown level throws
        /// NotImplementedException and the remaining messages are not added. Messages that carry
        /// ids to tag become non-deletable InvalidDrawingObjectException entries for those objects,
        /// and all others become plain TalrovelException entries.
        /// </summary>
        private void AddMessagesFromSmartPipeResult(IReadOnlyCollection<SpMessage> messages)
        {
            foreach(var message in messages)
            {
                MessageLevel level;
                switch (message.MessageLevel)
                {
                    case SpMessageLevel.Info:
                        level = MessageLevel.Info;
                        break;
                    case SpMessageLevel.Warning:
                        level = MessageLevel.Warning;
                        break;
                    case SpMessageLevel.Error:
                        level = MessageLevel.Error;
                        break;
                    case SpMessageLevel.Fatal:
                        level = MessageLevel.Fatal;
                        break;
                    default:
                        throw new NotImplementedException();
                }

                var text = DitaText.Create_Deprecated(message.MessageText, "MSG_" + MessagePostFix);
                var exception = message.IdsToTag == null 
                    ? new TalrovelException(text) 
                    : new InvalidDrawingObjectException(text, message.IdsToTag)
                    {
                        CanDeleteDrawingObject = false
                    };

                MessageCollection.Add(exception, level);
            }
        }
    }
}

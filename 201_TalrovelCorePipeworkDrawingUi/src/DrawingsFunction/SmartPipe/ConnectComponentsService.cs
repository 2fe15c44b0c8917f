/*
 * Connects consumer components in a drawing to existing pipes by running the SmartPipe algorithm
 * and writing its result back into the drawing. The public entry point validates the inputs,
 * converts components and pipe lines into SmartPipe's model, runs SmartPipeService, then erases
 * replaced objects, adds new pipe lines and component blocks, and forwards SmartPipe's messages to
 * the shared message collection. In schema drawings, points are mapped between the drawing's XY
 * plane and SmartPipe's XZ plane on the way in and back on the way out. The constructor resolves
 * the active pipe layer once, and every generated component uses that layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Talrovel.Core.SmartPipe.Services._01_SmartPipe;
using Teigha.Geometry;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Contracts.DitaText;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe;
internal class ConnectComponentsService {
    /// <summary>
    /// Passed on as the dinMode flag when component blocks are fetched from the library, so
    /// generated blocks are always requested with it switched off.
    /// </summary>
    private const bool DinMode = false;
    /// <summary>
    /// Appended to "MSG_" to give the message key used for every message this class creates.
    /// </summary>
    private const string MessagePostFix = "SmartPipeMeldung";
    /// <summary>
    /// Largest absolute Z still counted as zero when schema connections are checked: Z = 0.0005
    /// passes, Z = 0.002 is rejected.
    /// </summary>
    private readonly double _pointCompareTolerance = 0.001;
    private readonly DrawingType _drawingType;
    private readonly SpOptionsBuilder _spOptionsBuilder;
    protected readonly GewerkId ActiveGewerkId;
    protected readonly IMessageCollection MessageCollection;
    /// <summary>
    /// CAD layer id taken from the constructor's logical layer, or a fallback pipe layer of the
    /// active trade. The layer lookup for generated components uses it.
    /// </summary>
    protected string ActivePipeLayer;

    public ConnectComponentsService(IDrawing drawing,
                                    GewerkId activeGewerkId,
                                    LogicalLayer activeLayer,
                                    IMessageCollection messageCollection) {
        Drawing = drawing;
        _drawingType = drawing.DrawingInfo.DrawingType;
        ActiveGewerkId = activeGewerkId;
        MessageCollection = messageCollection;
        _spOptionsBuilder = new SpOptionsBuilder();

        SetActivePipeLayer(activeLayer);
    }

    private IDrawing Drawing { get; }

    /// <summary>
    /// The fallback runs only when the given layer has no CAD id; any non-empty id is kept as it
    /// is, even if it is not a pipe layer. The fallback takes the first pipe layer of the active
    /// trade, and First throws if that trade has no pipe layers.
    /// </summary>
    protected void SetActivePipeLayer(LogicalLayer activeLayer) {
        var activeCadPipeLayer = activeLayer.CadLayerID;

        if (string.IsNullOrEmpty(activeCadPipeLayer)) {
            var pipeLayerCadIds = LogicalLayers.Instance.GetGewerkSpecificLayers(ActiveGewerkId, false)
                                               .ToArray()
                                               .Where(l => l.IsPipeLayer)
                                               .Select(l => l.CadLayerID)
                                               .ToHashSet();

            if (!pipeLayerCadIds.Contains(activeCadPipeLayer))
                activeCadPipeLayer = pipeLayerCadIds.First();
        }

        ActivePipeLayer = activeCadPipeLayer;
    }

    /// <summary>
    /// Returns null when schema validation fails or no options can be built. Otherwise it returns
    /// the newly added line that matches SmartPipe's last divided line, or null if there is none.
    /// Validation messages are added even on the early null return.
    /// </summary>
    public CadLine VerbindeBauteile(BauteilAnbindungsOptionen bauteilAnbindungsOptionen,
                                    IEnumerable<RohrnetzEntity> rohrnetzEntities,
                                    IEnumerable<RohrsegmentEntity> rohrsegmentEntities,
                                    double? matchingLineSearchRadius,
                                    bool isErdverlegt,
                                    bool entferneLeitungVorErsterFase = false) {
        var smartPipeService = new SmartPipeService();

        // Both sequences are turned into arrays once because they are read again by validation,
        // filtering and conversion.
        var rohrNetzEntities = rohrnetzEntities as RohrnetzEntity[] ?? rohrnetzEntities.ToArray();
        var rohrSegmentEntities = rohrsegmentEntities as RohrsegmentEntity[] ?? rohrsegmentEntities.ToArray();
        // Lazy filter over the array, so the component data provider sees the heating surfaces
        // whenever it enumerates them.
        var heizflaechenEntities = rohrNetzEntities.OfType<HeizflaechenBasisEntity>();

        bool isRohrNetzEntitiesValid = ValidateEntities(rohrNetzEntities, rohrSegmentEntities);

        if (!isRohrNetzEntitiesValid) {
            return null;
        }

        var componentDataProvider = new ComponentDataProvider(ActiveGewerkId,
                                                              bauteilAnbindungsOptionen,
                                                              _drawingType == DrawingType.schema,
                                                              heizflaechenEntities);
                                                              

        // Only consumer components are handed to SmartPipe, but validation above still checks
        // every passed entity.
        var rohrnetzEinbauteile = FilterEinbauteile(rohrNetzEntities, componentDataProvider);

        var spComponents = CreateSpComponentsFromRohrnetzEntities(rohrnetzEinbauteile);

        var spPipes = CreateSpPipesFromRohrsegmentEntities(rohrSegmentEntities);

        var spOptions = _spOptionsBuilder.CreateSpOptions(bauteilAnbindungsOptionen,
                                                          ActiveGewerkId,
                                                          matchingLineSearchRadius,
                                                          entferneLeitungVorErsterFase);

        if (spOptions is null) {
            return null;
        }

        // The service works on the converted copies, and the drawing changes only in the step
        // below.
        var smartPipeProcessResult = smartPipeService.GetResult(spOptions, spPipes, spComponents, componentDataProvider);

        var lastDividedLine = CreateEntitiesFromSmartPipeResult(smartPipeProcessResult, isErdverlegt, DinMode);

        // Messages are forwarded after the drawing has been changed, so an unknown message level
        // throws only once the generated entities are already in place.
        AddMessagesFromSmartPipeResult(smartPipeProcessResult.Messages);

        return lastDividedLine;
    }

    /// <summary>
    /// Radiator entities are always kept. Any other entity is kept only if the provider reports its
    /// original symbol id as a consumer.
    /// </summary>
    private IEnumerable<RohrnetzEntity> FilterEinbauteile(IEnumerable<RohrnetzEntity> rohrnetzEntities,
                                                          ComponentDataProvider componentDataProvider) {
        var filteredEntities = new List<RohrnetzEntity>();

        foreach (var rohrnetzEntity in rohrnetzEntities) {
            if (rohrnetzEntity is HeizkoerperEntity le) {
                filteredEntities.Add(le);
            } else if (componentDataProvider.IsVerbraucher(rohrnetzEntity.OriginalSymbolId)) {
                filteredEntities.Add(rohrnetzEntity);
            }
        }

        return filteredEntities;
    }

    /// <summary>
    /// Non-schema drawings always pass. In a schema every entity is checked so that all offending
    /// objects are reported, not only the first.
    /// </summary>
    private bool ValidateEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities,
                                  IEnumerable<RohrsegmentEntity> rohrsegmentEntities) {
        if (Drawing.DrawingInfo.DrawingType != DrawingType.schema) {
            return true;
        }

        bool isValid = true;

        foreach (var rohrnetzEntity in rohrnetzEntities) {

            foreach (var connection in rohrnetzEntity.Connections) {
                var point = connection.VerbindungsPunkt;

                if (!(Math.Abs(point.Z) < _pointCompareTolerance)) {
                    var exception = new InvalidDrawingObjectException(
                                                                      DitaText.Create_Deprecated(
                                                                                      $"Für die Leitungsgenerierung im Schema dürfen die Anschlüsse keine Z-Koordinate ungleich 0 haben.",
                                                                                      "MSG_" + MessagePostFix),
                                                                      (string)rohrnetzEntity.Handle) {
                                                                                                 CanDeleteDrawingObject = false
                                                                                             };
                    MessageCollection.Add(exception, MessageLevel.Information);
                    isValid = false;
                    // Leaving after the first bad connection gives at most one message per entity,
                    // but the outer loop still goes on to the next entity.
                    break;
                }
            }
        }

        // Pipe segments get the same Z check as components, with a message text that names pipes
        // instead of connections.
        foreach (var rohrsegmentEntity in rohrsegmentEntities) {
            foreach (var connection in rohrsegmentEntity.Connections) {
                if (!(Math.Abs(connection.VerbindungsPunkt.Z) < _pointCompareTolerance)) {
                    var exception = new InvalidDrawingObjectException(
                                                                      DitaText.Create_Deprecated(
                                                                                      $"Für die Leitungsgenerierung im Schema dürfen die Rohre keine Z-Koordinate ungleich 0 haben.",
                                                                                      "MSG_" + MessagePostFix),
                                                                      (string)rohrsegmentEntity.Handle) {
                                                                                                    CanDeleteDrawingObject = false
                                                                                                };
                    MessageCollection.Add(exception, MessageLevel.Information);
                    isValid = false;
                    break;
                }
            }
        }

        return isValid;
    }

    /// <summary>
    /// Entities whose CAD object is not a block reference are skipped entirely. A component with
    /// all its connections already in use is still passed on, with an empty connection list.
    /// </summary>
    private IEnumerable<SpComponent> CreateSpComponentsFromRohrnetzEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities) {
        var spComponents = new List<SpComponent>();

        foreach (var rohrnetzEntity in rohrnetzEntities) {
            var blockRef = rohrnetzEntity.GetCadObject() as CadBlockReference;
            if (blockRef == null) {
                continue;
            }

            // All free connections of one component share this direction, taken from the block's
            // placement before the connections are looked at.
            var anbindungsRichtung = AnbindungsDirectionToSmartPipe(blockRef.Matrix);
            var spConnections = new List<SpConnection>();

            foreach (var connection in rohrnetzEntity.Connections) {
                // Connections that are already in use are left out, so SmartPipe only routes to
                // open ports.
                if (connection.IsConnected(false)) {
                    continue;
                }

                var spConnection = new SpConnection(connection.LayerID,
                                                    PointToSmartPipe(connection.VerbindungsPunkt),
                                                    anbindungsRichtung);

                spConnections.Add(spConnection);
            }

            var spComponent = new SpComponent(spConnections,
                                              rohrnetzEntity.OriginalSymbolId,
                                              rohrnetzEntity.Handle.ToString());

            spComponents.Add(spComponent);
        }

        return spComponents;
    }

    /// <summary>
    /// Only segments backed by a CAD line are converted. The pipe keeps the line's handle so that
    /// SmartPipe can name it in the handles to remove.
    /// </summary>
    private IEnumerable<SpPipe> CreateSpPipesFromRohrsegmentEntities(IEnumerable<RohrsegmentEntity> rohrsegmentEntities) {
        var spPipes = new List<SpPipe>();

        foreach (var rohrsegmentEntity in rohrsegmentEntities) {
            var cadLine = rohrsegmentEntity.GetCadObject() as CadLine;
            if (cadLine == null) {
                continue;
            }

            var spPipe = new SpPipe(cadLine.Handle.ToString(),
                                    cadLine.LayerID,
                                    PointToSmartPipe(cadLine.StartPoint),
                                    PointToSmartPipe(cadLine.EndPoint));

            spPipes.Add(spPipe);
        }

        return spPipes;
    }

    /// <summary>
    /// In a schema the drawing Y becomes SmartPipe Z and Y is set to 0, for example (3, 5, 0)
    /// becomes (3, 0, 5). The drawing Z is dropped, which validation keeps within 0.001 of zero.
    /// </summary>
    private Point3d PointToSmartPipe(Point3d point) {
        if (_drawingType == DrawingType.schema) {
            return new Point3d(point.X, 0, point.Y);
        } else {
            return point;
        }
    }

    /// <summary>
    /// Schema components always report world Y as their connection direction, whatever their block
    /// rotation. In other drawings the block's own Y axis is used.
    /// </summary>
    private Vector3d AnbindungsDirectionToSmartPipe(Matrix3d matrix) {
        var yAxis = matrix.CoordinateSystem3d.Yaxis;

        if (_drawingType == DrawingType.schema) {
            return Vector3d.YAxis;
        } else {
            return yAxis;
        }
    }

    /// <summary>
    /// Inverse of PointToSmartPipe for schema drawings: (3, 0, 5) becomes (3, 5, 0), and
    /// SmartPipe's Y is discarded.
    /// </summary>
    private Point3d PointFromSmartPipe(Point3d point) {
        if (_drawingType == DrawingType.schema) {
            return new Point3d(point.X, point.Z, 0);
        } else {
            return point;
        }
    }

    /// <summary>
    /// Builds the block placement from SmartPipe's coordinate system. The rightmost matrix acts
    /// first: align to the system, then scale about the origin. In a schema the result is then
    /// rotated by -90° about X through the mapped origin, so a SmartPipe Z direction (0, 0, 1)
    /// turns into drawing Y (0, 1, 0), matching PointFromSmartPipe.
    /// </summary>
    private Matrix3d TransformationMatrixFromSmartPipe(CoordinateSystem3d cs, double scale) {
        if (_drawingType == DrawingType.schema) {
            // The origin is mapped into the drawing plane first, so the scaling and the rotation
            // both pivot on the drawn insertion point.
            var origin = PointFromSmartPipe(cs.Origin);

            var scaleMatrix = Matrix3d.Scaling(scale, origin);

            var moveRotateMatrix = Matrix3d.AlignCoordinateSystem(Point3d.Origin,
                                                                  Vector3d.XAxis,
                                                                  Vector3d.YAxis,
                                                                  Vector3d.ZAxis,
                                                                  origin,
                                                                  cs.Xaxis,
                                                                  cs.Yaxis,
                                                                  cs.Zaxis);

            return Matrix3d.Rotation(-Math.PI / 2, Vector3d.XAxis, origin) * scaleMatrix * moveRotateMatrix;
        } else {
            var moveRotateMatrix = Matrix3d.AlignCoordinateSystem(Point3d.Origin,
                                                                  Vector3d.XAxis,
                                                                  Vector3d.YAxis,
                                                                  Vector3d.ZAxis,
                                                                  cs.Origin,
                                                                  cs.Xaxis,
                                                                  cs.Yaxis,
                                                                  cs.Zaxis);

            return Matrix3d.Scaling(scale, cs.Origin) * moveRotateMatrix;
        }
    }

    /// <summary>
    /// Erasing comes first so that objects SmartPipe replaces are gone before their replacements
    /// are added. New pipes are then added, and components last.
    /// </summary>
    private CadLine CreateEntitiesFromSmartPipeResult(SmartPipeResult smartPileResult,
                                                      bool isErdverlegt,
                                                      bool dinMode) {
        var pipesToGenerate = smartPileResult.PipesToGenerate;
        var componentsToGenerate = smartPileResult.ComponentsToGenerate;
        var handlesToRemove = smartPileResult.HandlesToRemove;
        var lastDividedLine = smartPileResult.LastDividedLine;

        CadLine cadLineInDrawingToValidate = null;

        // Each handle is a string from SmartPipe, wrapped as a drawing handle for erasing.
        foreach (var handle in handlesToRemove) {
            Drawing.CadObjects.Erase(new CadHandle(handle));
        }

        foreach (var pipeToGenerate in pipesToGenerate) {
            var pipe = new CadLine(PointFromSmartPipe(pipeToGenerate.StartPoint),
                                   PointFromSmartPipe(pipeToGenerate.EndPoint)) {
                                                                                    LayerID = pipeToGenerate.LayerId
                                                                                };
            // Each new line is written as a pipe segment, which AssignErdverlegt reads back.
            new RohrsegmentEntity { Drawing = Drawing }.Save(pipe);
            // The line must be in the drawing before AssignErdverlegt, which looks the segment up
            // again by the line's handle.
            Drawing.CadObjects.Add(pipe, true);

            AssignErdverlegt(pipe, isErdverlegt);

            // Compared with ==. If several generated pipes match, the last one wins.
            if (pipeToGenerate == lastDividedLine) {
                cadLineInDrawingToValidate = pipe;
            }
        }

        foreach (var componentToGenerate in componentsToGenerate) {
            // The component is looked up again in the repository from the id SmartPipe returned,
            // not taken from the original entities.
            var component = ComponentRepository.DefaultInstance.GetComponent(new ComponentId(componentToGenerate.ComponentId));

            // The active layer is looked up again for each component, but its result only selects
            // the library block; the reference itself is placed on SmartPipe's insertion layer.
            var activeLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(ActivePipeLayer, ActiveGewerkId);

            var block = EntityModel.Pipework.BauteilLibrary.Instance.GetCadBlock(ActiveGewerkId, activeLayer, component, Drawing, dinMode, out string _, false, true);

            var transformationMatrix = TransformationMatrixFromSmartPipe(componentToGenerate.CoordinateSystem,
                                                                         1);

            // The reference is inserted at the origin with scale 1; the matrix set next replaces
            // that placement with the full transform.
            var blockRef = new CadBlockReference(block, Point3d.Origin, 1) {
                                                                               Matrix = transformationMatrix,
                                                                               LayerID = componentToGenerate.InsertionLayer
                                                                           };
            
            Drawing.CadObjects.Add(blockRef, true);

            CadEntity bauteilInDrawing =
                EntityModel.Pipework.BauteilLibrary.Instance.CreateEntity(component, Drawing, Drawing.DrawingInfo.DrawingType, false);
            // The new entity is saved onto the block reference only after the reference has been
            // added to the drawing.
            bauteilInDrawing.Save(blockRef);
            bauteilInDrawing.UpdateDrawing(true, false);
        }

        return cadLineInDrawingToValidate;
    }

    /// <summary>
    /// Each SmartPipe level maps to the matching message level. Any other level throws
    /// NotImplementedException, and messages earlier in the loop stay added.
    /// </summary>
    private void AddMessagesFromSmartPipeResult(IReadOnlyCollection<SpMessage> messages) {
        foreach (var spMessage in messages) {
            MessageLevel level;
            switch (spMessage.MessageLevel) {
                case SpMessageLevel.Information:
                    level = MessageLevel.Information;
                    break;
                case SpMessageLevel.Warning:
                    level = MessageLevel.Warning;
                    break;
                case SpMessageLevel.Error:
                    level = MessageLevel.Error;
                    break;
                case SpMessageLevel.FatalError:
                    level = MessageLevel.FatalError;
                    break;
                default:
                    throw new NotImplementedException();
            }

            var exception = new InvalidDrawingObjectException(
                                                              DitaText.Create_Deprecated(spMessage.MessageText,
                                                                              "MSG_" + MessagePostFix),
                                                              spMessage.IdsToTag?.ToArray()) {
                                                                                      CanDeleteDrawingObject = false
                                                                                  };
            MessageCollection.Add(exception, level);
        }
    }

    /// <summary>
    /// Sets the line type to dashed for underground pipes, or back to ByLayer, and stores the same
    /// flag on the pipe segment. The line must already be in the drawing and saved as a
    /// RohrsegmentEntity, or the repository lookup has nothing to return.
    /// </summary>
    public void AssignErdverlegt(CadLine cadLineInDrawing, bool isErdverlegt) {
        var format = new CadFormat(null,
                                   isErdverlegt ? CadLineTypes.DASHED : CadLineTypes.ByLayer,
                                   null);
        cadLineInDrawing.Format = format;
        var rohrsegment = Drawing.GetEntityRepository()
                                 .GetEntity<RohrsegmentEntity>(cadLineInDrawing.Handle);
        rohrsegment.IstErdVerlegt = isErdverlegt;
        // Pushes the flag change back into the drawing after the format has been set directly on
        // the line.
        rohrsegment.UpdateDrawing(true, false);
    }
}

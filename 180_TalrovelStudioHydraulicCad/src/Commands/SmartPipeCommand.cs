/*
 * Draws pipe runs in a CAD drawing one straight segment at a time. Each segment can optionally be
 * chamfered against the segment before it and connected to pipe network components nearby.
 * GetUserInput gets the start and end points, either from command arguments or from the user, and
 * may take the layer and an exact start point from the object under the first click.
 * ExecuteNonInteractive adds the line, looks up its pipe segment entity, runs the chamfer and
 * connection steps, and moves StartPoint to the segment's end for the next segment. Options are
 * loaded when the command starts and saved when it ends, both keyed by drawing type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.CadApi.Ui;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Hydraulic.Shared.Layermodel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("SmartPipe")]
    public class SmartPipeCommand : CadEntityCommand
    {
        /// <summary>
        /// Loads and saves SmartPipeOptions, keyed by the drawing type's name.
        /// </summary>
        protected readonly IUserDataRepository UserDataRepository;
        /// <summary>
        /// Set by GetUserInput and used by ExecuteNonInteractive; the chamfer step can swap it for
        /// the line rebuilt by FaseRohrCommand.
        /// </summary>
        private CadLine _createdLine;
        /// <summary>
        /// Segment drawn in the previous run, which the chamfer step pairs with the new one.
        /// </summary>
        private RohrsegmentEntity _previousRohrEntity;
        private RohrsegmentEntity _rohrEntity;
        private readonly BauteilAnbindungsService _bauteilAnbindungsService;
        private readonly IComponentRepository _bauteilRepository;
        /// <summary>
        /// Read once in OnStartingCommand so that loading and saving use the same key.
        /// </summary>
        private DrawingType _drawingType;
        /// <summary>
        /// End point saved before connecting, so the segment that still touches it can be found
        /// among the segments afterwards.
        /// </summary>
        private Teigha.Geometry.Point3d _lineEndPoint;

        /// <summary>
        /// Hides the base property with a typed view; the getter returns null if the base holds
        /// some other options type.
        /// </summary>
        public new SmartPipeOptions CommandOptions
        {
            get { return base.CommandOptions as SmartPipeOptions; }
            set { base.CommandOptions = value; }
        }

        /// <summary>
        /// Cleared only when the start point is picked interactively, so it can be derived again;
        /// otherwise it keeps its value.
        /// </summary>
        public string LayerId { get; set; }


        /// <summary> Der Startpunkt der Leitungsführung. Wird der Startpunkt zuvor gesetzt, erfolg die Eingabe des zweiten Punkts interaktiv. </summary>
        public Teigha.Geometry.Point3d? StartPoint { get; set; }

        public override void ExecuteNonInteractive()
        {
            // Drops lines shorter than 0.001, for example two clicks on the same point, and clears
            // StartPoint so a new start is asked for.
            if (_createdLine.Length < 0.001)
            {
                StartPoint = null;
                return;
            }

            // Underground pipes get a dashed line type; all others take the line type from their
            // layer.
            _createdLine.Format = new CadFormat(null,
                CommandOptions.IstErdVerlegt ? CadLineTypes.DASHED : CadLineTypes.ByLayer,
                null);

            CadDocument.Drawing.CadObjects.Add(_createdLine);

            _lineEndPoint = _createdLine.EndPoint;

            // The current segment becomes the previous one before the new entity is fetched, so
            // the chamfer step can pair the two.
            _previousRohrEntity = _rohrEntity;
            _rohrEntity = EntityRepository.GetEntity<RohrsegmentEntity>(_createdLine.Handle);

            // With no pipe segment entity for the line, it stays a plain line and the run still
            // goes on from its end.
            if (_rohrEntity == null)
            {
                StartPoint = _createdLine.EndPoint;
                return;
            }

            _rohrEntity.IstErdVerlegt = CommandOptions.IstErdVerlegt;
            _rohrEntity.UpdateDrawing();

            StartPoint = _createdLine.EndPoint;

            // May replace both _rohrEntity and _createdLine with the chamfered result.
            FaseVerbindungZuVorherigemRohrWennNötig();

            // Ist keine Anbindung gewünscht, dann beenden
            if (CommandOptions.AnbindungsOptionen.GetMaxDistanceHorizontalInCm() == 0
                && CommandOptions.AnbindungsOptionen.GetMaxDistanceVerticalInCm() == 0)
            {
                return;
            }

            // Marks the segment's start point as its selection point before it is handed to the
            // connection service.
            _rohrEntity.SelectedByPoint = _createdLine.StartPoint;

            // Turns the centimetre limits into drawing offsets: 50 cm horizontal and 20 cm
            // vertical give (0.5, 0.2, 0).
            var tol = new Teigha.Geometry.Vector3d(CommandOptions.AnbindungsOptionen.GetMaxDistanceHorizontalInCm() / 100.0,
                CommandOptions.AnbindungsOptionen.GetMaxDistanceVerticalInCm() / 100.0, 0);

            var bb = _createdLine.GetBoundingBox();
            // Widens the line's box on every side: a line from (0,0) to (4,0) with tol (0.5, 0.2)
            // searches (-0.5,-0.2) to (4.5,0.2).
            var extendedBoundingBox = new BoundingBox(bb.BottomLeft - tol, bb.TopRight + tol);

            var rohrnetze = EntityRepository.GetEntities(extendedBoundingBox)
                .OfType<RohrnetzEntity>().ToArray();

            try
            {
                if (rohrnetze.Any())
                {
                    // The list is read again after the call. The last segment whose line contains
                    // the saved end point becomes current, and the original segment is kept if
                    // none matches.
                    var rohre = new List<RohrsegmentEntity> { _rohrEntity };
                    _bauteilAnbindungsService.ErstelleAnbindungen(rohrnetze, rohre, CadDocument, CommandOptions.AnbindungsOptionen, _bauteilRepository);
                    _rohrEntity = (from rohr in rohre
                                   let line = rohr.GetCadObject() as CadLine
                                   where line.GetPoints().Contains(_lineEndPoint, new Point3dComparer())
                                   select rohr).LastOrDefault() ?? _rohrEntity;
                }
            }
            catch (Exception ex)
            {
                // Any failure while connecting is raised as a user message, with the original
                // exception as its inner exception.
                throw new InvalidUserOperationException(
                    $"Bei dieser Leitungsführung gibt es ein Problem. (Ursache: {ex.Message})" +
                    "\n\nBitte wählen Sie eine andere Leitungsführung oder deaktivieren sie die automatische Anbindung.",
                    ex);
            }
        }

        public override bool GetUserInput()
        {
            // A StartPoint left by the previous segment is kept; only when it is empty is argument
            // 1 tried.
            if (!StartPoint.HasValue)
            {
                // Hole Startpunkt aus dem Kommando
                StartPoint = GetCommandArgsAsPoint(1);
            }

            // Argument 2 is the optional end point; with both points present the line is built
            // without any interaction, as happens on replay.
            var inputPoint2 = GetCommandArgsAsPoint(2);

            if (!StartPoint.HasValue)
            {
                // Reset so that the start object, or the fallback below, decides the layer.
                LayerId = null;
                StartPoint = CadDocument.UserActions.StartOnePointSelection("Rohr (Startpunkt/Startobject?)");
                if (!StartPoint.HasValue)
                {
                    return false;
                }
                // May set LayerId and move StartPoint onto a connection point.
                SetCommandOptionsFromStartObject(StartPoint.Value);
            }

            if (string.IsNullOrEmpty(LayerId))
            {
                // Argument 3 takes precedence; otherwise the layer currently selected in
                // GewerkLayerManager is used.
                LayerId = GetCommandArgs(3) ?? GewerkLayerManager.Instance.SelectedLayer.CadLayerID;
            }

            if (StartPoint.HasValue && inputPoint2.HasValue)
            {
                _createdLine = new CadLine(StartPoint.Value, inputPoint2.Value) { LayerID = LayerId };
            }
            else
            {
                // Rubber-band selection anchored at StartPoint; a null result makes GetUserInput
                // return false.
                _createdLine = CadDocument.UserActions.StartTwoConnectedPointSelection("Rohr (nächster Punkt?)", LayerId, StartPoint);
            }
            return _createdLine != null;
        }

        public override void OnStartingCommand()
        {
            _drawingType = CadDocument.EngineDocument.DrawingInfo.DrawingType;
            CommandOptions = UserDataRepository.LoadObject<SmartPipeOptions>(_drawingType.ToString());
            // Set on every start, so it always matches the current drawing whatever was stored.
            CommandOptions.AnbindungsOptionen.IsSchema = _drawingType == DrawingType.Schema;
            base.OnStartingCommand();
        }

        public override void OnTerminatingCommand()
        {
            UserDataRepository.SaveObject(CommandOptions, _drawingType.ToString());
            base.OnTerminatingCommand();
        }

        public SmartPipeCommand(IUserDataRepository userDataRepository, BauteilAnbindungsService bauteilAnbindungsService,
            IComponentRepository bauteilRepository)
        {
            UserDataRepository = userDataRepository;
            _bauteilAnbindungsService = bauteilAnbindungsService;
            _bauteilRepository = bauteilRepository;
            // Flags for the base command model: repeat automatically, run synchronously, show
            // progress.
            IsAutoRepeatCommand = true;
            IsExecutedAsync = false;
            ShowProgressIndicator = true;
        }

        /// <summary> Zum "replayen" z.B. nach einem Undo muss das Ergebnis durch die Punkte
        /// und Layer-Id durch das Kommando reproduzierbar sein. </summary>
        public override string ToCommandString()
        {
            if (_createdLine == null || _createdLine.StartPoint == null || _createdLine.EndPoint == null)
            {
                // Without a complete line, only argument 0 and the layer are written.
                return $"{GetCommandArgs(0)} {LayerId}";
            }

            var points = Point3dToString(_createdLine.StartPoint, _createdLine.EndPoint);

            // Puts argument 0, then both points, then the layer, in the order GetUserInput reads
            // arguments 1 to 3.
            return $"{GetCommandArgs(0)}{points} {LayerId}";
        }

        private void FaseVerbindungZuVorherigemRohrWennNötig()
        {
            // Applies only when there is a previous segment and the layer's strategy is exactly
            // MitFaseAnbindenStrategie; a subclass does not match this type comparison.
            if (_previousRohrEntity != null &&
                CommandOptions.AnbindungsOptionen.GetAnbindungsStrategie(_createdLine.LayerID).GetType() == typeof(MitFaseAnbindenStrategie))
            {
                var rohr1 = _previousRohrEntity.GetCadObject() as CadLine;
                var rohr2 = _rohrEntity.GetCadObject() as CadLine;
                // Only segments at right angles to each other are chamfered.
                if (!rohr1.LineSegment3d.IsPerpendicularTo(rohr2.LineSegment3d))
                {
                    return;
                }
                // Selects the far end of each segment, away from the shared corner: the previous
                // segment's start and the new segment's end.
                _previousRohrEntity.SelectedByPoint = rohr1.StartPoint;
                _rohrEntity.SelectedByPoint = rohr2.EndPoint;

                var anbindungscmd = CommandInterpreter.ResolveCommand<FaseRohrCommand>();
                anbindungscmd.Rohr1 = _previousRohrEntity;
                anbindungscmd.Rohr2 = _rohrEntity;
                anbindungscmd.ExecuteAsSubCommand(false);

                // Fetched again by handle, since the sub-command changes the geometry; the line
                // then follows the updated entity.
                _rohrEntity = EntityRepository.GetEntity<RohrsegmentEntity>(_rohrEntity.Handle);
                _createdLine = _rohrEntity.GetCadObject() as CadLine;
            }
        }

        /// <summary>
        /// Cuts the line at intersectionPoint and keeps the side nearest selectedPoint; for
        /// (0,0)-(10,0) cut at (6,0) with selection (2,1), the closest point (2,0) lies on the
        /// start part, so the line becomes (6,0)-(0,0). With no selected point it does nothing.
        /// </summary>
        private void KürzeRohrWennNötig(CadLine rohr, Teigha.Geometry.Point3d? selectedPoint, Teigha.Geometry.Point3d intersectionPoint)
        {
            if (selectedPoint == null)
            {
                return;
            }
            var ls = new Teigha.Geometry.LineSegment3d(rohr.LineSegment3d.StartPoint, intersectionPoint);
            var cp = rohr.LineSegment3d.GetClosestPointTo_(selectedPoint.Value);
            rohr.SetPoints(intersectionPoint,
                ls.IsOn(cp) ? rohr.LineSegment3d.StartPoint : rohr.LineSegment3d.EndPoint);
        }


        private void SetCommandOptionsFromStartObject(Teigha.Geometry.Point3d startPoint)
        {
            var cadObject = CadDocument.Drawing.CadObjects.TryGetCadObject(StartPoint.Value);

            if (cadObject == null)
            {
                // If no object lies at the point, takes entities in a 0.1 by 0.1 box whose
                // connection point equals the start exactly, and uses the first of them.
                var rohrnetzeBaseEntities = EntityRepository.GetEntities(new BoundingBox(StartPoint.Value, 0.1, 0.1)).OfType<RohrnetzBaseEntity>()
                    .SelectMany(entity => entity.Connections.Select(i => i.VerbindungsPunkt), (entity, connection) => new { entity, connection })
                    .Where(b => b.connection == StartPoint.Value)
                    .OrderBy(b => b.connection.DistanceTo(startPoint))
                    .Select(b => b.entity);
                if (!rohrnetzeBaseEntities.Any())
                {
                    return;
                }
                cadObject = rohrnetzeBaseEntities.First().GetCadObject();
            }

            var entity = EntityRepository.GetEntity(cadObject.Handle);
            // A pipe segment start passes on its own layer when the option is on, but only if that
            // layer is in the allowed pipe segment layers; otherwise an exception is thrown. With
            // the option off, the selected layer is used.
            if ((entity as RohrsegmentEntity) != null)
            {
                if (CommandOptions.UseLayerFromStartObject)
                {
                    if (!CadEntityFactory.LinienSindRohrsegmenteLayers.Contains(cadObject.LayerID))
                    {
                        throw new InvalidUserOperationException(
                            $"Die intelligenten Zeichenfunktionen stehen nur für Leitungen auf folgenden Layern zur Verfügung:\n\n{String.Join(", ", CadEntityFactory.LinienSindRohrsegmenteLayers)}\n\n(Befindet sich der Startpunkt auf dem richtigen Layer?)",
                            false);
                    }
                    LayerId = cadObject.LayerID;
                    return;
                }
                LayerId = GewerkLayerManager.Instance.SelectedLayer.CadLayerID;
                return;
            }

            var rohrnetzEntity = entity as RohrnetzEntity;
            if (rohrnetzEntity == null)
            {
                return;
            }

            // For a network component, the connection nearest the clicked point is used.
            var cadConn = rohrnetzEntity.Connections.OrderBy(item => item.VerbindungsPunkt.DistanceTo(startPoint)).FirstOrDefault();
            if (cadConn == null)
            {
                return;
            }

            if (CommandOptions.UseLayerFromStartObject)
            {
                // Looks up the connection's CAD layer as a logical layer of the current trade.
                var layer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(cadConn.LayerID, GewerkLayerManager.Instance.GetGewerId());
                if ((!String.IsNullOrEmpty(cadConn.LayerID)) && layer != null && layer.IsPipeLayer)
                {
                    LayerId = cadConn.LayerID;
                }
                // With no logical layer, the component's own layer is used, but only if it is
                // among the connection's connectable layers.
                if (layer == null)
                {
                    var cableConnectionLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(rohrnetzEntity.Layer, GewerkLayerManager.Instance.GetGewerId());

                    if (cadConn.AnschliessbareLayer.Select(anschliessbarerLayer => LogicalLayers.Instance[anschliessbarerLayer])
                        .Where(logicalAnschliessbarerLayer => logicalAnschliessbarerLayer != null)
                        .ToList()
                        .Contains(cableConnectionLayer))
                    {
                        LayerId = rohrnetzEntity.Layer;
                    }
                }
                else if ((!String.IsNullOrEmpty(cadConn.LayerID)) && layer.IsPipeLayer)
                {
                    LayerId = cadConn.LayerID;
                }
            }
            else
            {
                // With the option off, the selected layer is used only if it is a pipe layer.
                var selectedLayer = GewerkLayerManager.Instance.SelectedLayer;
                if (selectedLayer != null && selectedLayer.IsPipeLayer)
                {
                    LayerId = selectedLayer.CadLayerID;
                }
            }

            // Moves the start onto the exact connection point of the component, so the new segment
            // begins on it.
            StartPoint = cadConn.VerbindungsPunkt;
        }
    }
}

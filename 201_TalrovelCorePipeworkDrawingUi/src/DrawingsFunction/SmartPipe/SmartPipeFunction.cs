/*
 * Lets the user draw a chain of pipe lines point by point, each flattened to one working height:
 * the selected level's height in plan drawings, zero in schema drawings. ExecuteIntern loops with
 * one CAD transaction per segment and asks TryGetUserInputLine for the next line. Each line may be
 * chamfered against the previous one by TryFasen, is saved as a pipe segment entity, and is then
 * connected through VerbindeBauteile to nearby pipework entities whose connection points lie in a
 * search box. NextPoint carries the end of the last line into the next pick, and
 * _lastMatchingCadLine keeps the previous line for chamfering. The loop ends on a cancelled input,
 * which saves the options and restores the layer that was active at the start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe;

/// <summary>
/// Zeichenfunktion für das intelligente Positionieren von Bauteilen
/// </summary>
public class SmartPipeFunction : SmartPipeBaseFunction
{
    /// <summary>
    /// Set by HöhenlageChanged and read through CancelDelegate while StartConnectedPointSelection
    /// runs, so a level change can end the pending pick; it is reset to false just before each
    /// pick.
    /// </summary>
    private volatile bool _cancelStartTwoConnectedPointSelection;
    protected readonly Levels Levels;
    protected readonly IUserDataRepository UserDataRepository;
    /// <summary>
    /// Every drawn line is flattened to this Z value; it is recomputed from the options before each
    /// free start pick and on each level change.
    /// </summary>
    private double _curHöhenlageInMeter;
    private BauteilAnbindungsOptionen _bauteilAnbindungsOptionen;
    /// <summary>
    /// The same 0.01 m serves as point comparison tolerance and as the smallest height difference
    /// that still produces a vertical line.
    /// </summary>
    private const double MinVerticalLengthInMeter = 0.01;
    private readonly Tolerance _pointCompareTolerance = new Tolerance(MinVerticalLengthInMeter, MinVerticalLengthInMeter);

    /// <summary>
    /// Fixed chamfer offset cut from the end of the previous line and from the start of the next
    /// one; the layer's FaseLength only decides whether a chamfer is made.
    /// </summary>
    private const double FasenDistanceInMeter = 0.1;

    /// <summary>
    /// Unit segment along Z, used only as a direction for the parallel test that detects vertical
    /// pipes.
    /// </summary>
    private readonly LineSegment3d _zLine = new(Point3d.Origin, Point3d.Origin + Vector3d.ZAxis);

    /// <summary>
    /// Passed by ref to TryFasen so its end point can be moved; cleared at the start of every
    /// execution.
    /// </summary>
    private CadLine _lastMatchingCadLine;
    public SmartPipeFunction(ICadEditor cadEditor, GewerkId activeGewerkId, LogicalLayer activeLayer, IUserDataRepository userDataRepository, Levels levels, IMessageCollection messageCollection) :
        base(cadEditor, activeGewerkId, activeLayer, messageCollection)
    {
        IgnoreAutoUndo = true;
        Levels = levels;
        UserDataRepository = userDataRepository;
        // Null means the next input starts with a free start point pick; SetStartingPoint can
        // preset it so the chain continues from a given point.
        NextPoint = null;
    }

    protected override BauteilAnbindungsOptionen BauteilAnbindungsOptionen => _bauteilAnbindungsOptionen;

    protected Point3d? NextPoint { get; private set; }

    private SmartPipeOptions SmartPipeOptions => (Options as SmartPipeViewModel)?.Options;

    /// <summary>
    /// Falls back to Options itself when it is a BauteilAnbindungsOptionen rather than a
    /// SmartPipeViewModel.
    /// </summary>
    protected BauteilAnbindungsOptionen AnbindungsOptionen => (Options as SmartPipeViewModel)?.Options.AnbindungsOptionen ?? Options as BauteilAnbindungsOptionen;

    public void SetStartingPoint(Point3d startingPoint)
    {
        NextPoint = startingPoint;
    }

    public override void InitOptions()
    {
        // Loaded from user data here and written back when ExecuteIntern ends on a cancel.
        var smartPipeOptions = UserDataRepository.LoadObject<SmartPipeOptions>();
        _bauteilAnbindungsOptionen = smartPipeOptions.AnbindungsOptionen;
        var viewModel = new SmartPipeViewModel(smartPipeOptions, Levels, CadEditor.Drawing.DrawingInfo.DrawingType == DrawingType.schema);
        LazyOptions = viewModel;
        // Only plan drawings listen for level changes, because schema drawings always use height
        // zero.
        if (Drawing.DrawingInfo.DrawingType == DrawingType.plan)
        {
            viewModel.PropertyChanged += SmartPipeViewModel_PropertyChanged;
        }
    }

    private void SmartPipeViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "Level")
        {
            HöhenlageChanged();
        }
    }

    private void SetHöhenlageInMeterFromOptions()
    {
        if (Drawing.DrawingInfo.DrawingType == DrawingType.schema)
        {
            _curHöhenlageInMeter = 0;
            return;
        }
		_curHöhenlageInMeter = SmartPipeOptions.Level.Height.InMeter;
    }

    protected void HöhenlageChanged()
    {
        SetHöhenlageInMeterFromOptions();
        // Raising the flag lets CancelDelegate report a cancel to the point selection that is
        // currently running.
        _cancelStartTwoConnectedPointSelection = true;
    }

    protected override DrawingFunctionReturnValue ExecuteIntern()
    {
        var allLayers = LogicalLayers.Instance.GetGewerkSpecificLayers(ActiveGewerkId).ToArray();
        // CAD layer ids of the active Gewerk's pipe layers; they restrict the start layer, the
        // connectable layers and the connection search.
        var gewerkPipeLayerNames = allLayers.Where(l => l.IsPipeLayer).Select(l => l.CadLayerID).ToHashSet();

        _lastMatchingCadLine = null;
        // Kept so the active layer can be reset on exit if it was changed while drawing.
        ICadLayer firstUsedLayer = Drawing.Layers.ActiveLayer;
        // True only for the first VerbindeBauteile call of this execution; it is set to false
        // after that call.
        bool first = true;
        while (true)
        {
            using (var transaction = new CadTransaction(Drawing))
            {
                // CancelInput ends the function; a null line without cancel (a line too short
                // after flattening) just asks again from the same start point.
                var inputresult = TryGetUserInputLine(gewerkPipeLayerNames);
                if (inputresult.CancelInput)
                {
                    if (SmartPipeOptions != null)
                    {
                        UserDataRepository.SaveObject(SmartPipeOptions);
                    }
                    if (Drawing.Layers.ActiveLayer != firstUsedLayer)
                    {
                        Drawing.Layers.ActiveLayer = firstUsedLayer;
                    }
                    transaction.CommitTransaction();
                    return DrawingFunctionReturnValue.Success;
                }

                CadLine userDrawnLine = inputresult.CadLine;
                if (userDrawnLine == null)
                {
                    continue;
                }

                // Runs before the new line is saved, so the saved segment already has its
                // shortened start; the previous line is already in the drawing and is therefore
                // updated, and the bridging chamfer is added.
                CadLine fasenLine = TryFasen(ref _lastMatchingCadLine, ref userDrawnLine);
                if (fasenLine != null)
                {
                    Drawing.CadObjects.Update(_lastMatchingCadLine, true);
                    Drawing.CadObjects.Add(fasenLine, true);
                }

                userDrawnLine.LayerID = ActivePipeLayer;
                // Written as a pipe segment, which the connection below looks up by its handle.
                new RohrsegmentEntity { Drawing = Drawing }.Save(userDrawnLine);
                Drawing.CadObjects.Add(userDrawnLine, false);
                CadEditor.Redraw();

                // With no connection type chosen for this Gewerk, the search is skipped and the
                // line only becomes the previous line for the next chamfer.
                if (ActiveGewerkId == GewerkId.AW && SmartPipeOptions.AnbindungsOptionen.SelectedAnbindeTypAbwasser == SpAnbindeTypAbwasser.KeineAnbindung)
                {
                    _lastMatchingCadLine = userDrawnLine;
                    transaction.CommitTransaction();
                    continue;
                }

                // Lines flagged this way skip the connection search and do not become the previous
                // line for chamfering.
                if (inputresult.IgnoreSearchArea)
                {
                    transaction.CommitTransaction();
                    continue;
                }

                var repo = Drawing.GetEntityRepository();
                var entity = repo.GetEntity(userDrawnLine.Handle) as RohrsegmentEntity;
                if (entity == null)
                {
                    transaction.CommitTransaction();
                    continue;
                }

                // The line's bounding box is widened by MaxDistanceInCm around its centre.
                var searchArea = GetSearchAreaInMeter(userDrawnLine);

                var serachResult = repo.GetEntities(searchArea).OfType<RohrnetzEntity>().ToArray();
                if (!serachResult.Any())
                {
                    _lastMatchingCadLine = userDrawnLine;
                    transaction.CommitTransaction();
                    continue;
                }

                // Keeps only entities with at least one connection point inside the box that
                // offers a layer of this Gewerk; the sequence is passed unevaluated.
                var rohrnetzEntitiesToConnect = serachResult.Where(r => r.Connections.Any(c => IsConnectionAnschliessbarAndInSerachArea(searchArea, c, gewerkPipeLayerNames)));
                var connectedLine = VerbindeBauteile(rohrnetzEntitiesToConnect, [entity], null, first);
                first = false;
                if (connectedLine != null)
                {
                    // A line returned by VerbindeBauteile replaces the drawn line as the reference
                    // for the next chamfer.
                    userDrawnLine = connectedLine;
                }

                _lastMatchingCadLine = userDrawnLine;

                transaction.CommitTransaction();
                CadEditor.Redraw();
            }

        }
    }


    /// <summary>
    /// A CAD layer with no logical layer counts as not chamferable; otherwise it is chamferable
    /// when FaseLength is positive.
    /// </summary>
    private bool CanChamfer(string cadLayerId)
    {
        var logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(cadLayerId);
        if (logicalLayer == null)
        {
            return false;
        }
        return logicalLayer.FaseLength > 0;
    }

    /// <summary>
    /// Chamfers only for Gewerk AW, when there is a previous line, the active layer allows it, the
    /// lines are perpendicular and both are at least 0.11 m long. Example: previous (0,0)-(1,0) and
    /// active (1,0)-(1,1) become (0,0)-(0.9,0) and (1,0.1)-(1,1), and the returned line is
    /// (0.9,0)-(1,0.1). When null is returned, neither line is changed.
    /// </summary>
    protected CadLine TryFasen(ref CadLine prevCadLine, ref CadLine activeCadLine)
    {
        if (ActiveGewerkId != GewerkId.AW
            || prevCadLine == null)
        {
            return null;
        }

        if (!CanChamfer(activeCadLine.LayerID))
        {
            return null;
        }

        if (!prevCadLine.LineSegment3d.IsPerpendicularTo(activeCadLine.LineSegment3d, _pointCompareTolerance))
        {
            return null;
        }


        var prevLine = prevCadLine.LineSegment3d;
        // 0.1 m plus 0.01 m leaves each line at least 1 cm long after the cut.
        if (prevLine.Length < FasenDistanceInMeter + 0.01)
        {
            return null;
        }
        var dirPre = prevLine.Direction.GetNormal();
        var prevPoint = prevLine.EndPoint - (dirPre * FasenDistanceInMeter);

        var activeLine = activeCadLine.LineSegment3d;
        if (activeLine.Length < FasenDistanceInMeter + 0.01)
        {
            return null;
        }
        var dirAct = activeLine.Direction.GetNormal();
        var activePoint = activeLine.StartPoint + (dirAct * FasenDistanceInMeter);

        if (prevPoint.IsEqualTo(activePoint))
        {
            return null;
        }

        // Both lines are changed through the passed objects, so the caller must write the previous
        // line back to the drawing.
        prevCadLine.EndPoint = prevPoint;
        activeCadLine.StartPoint = activePoint;

        // The chamfer takes the previous line's layer.
        var newLine = new CadLine(prevPoint, activePoint) { LayerID = prevCadLine.LayerID };
        return newLine;
    }

    protected BoundingBox GetSearchAreaInMeter(CadLine cadLine)
    {
        // Example: MaxDistanceInCm 50 gives 0.5 m, so a square of ±0.5 m in X and Y with zero Z
        // extent is built around the line's centre and then joined with the line's own box, which
        // covers lines longer than the square.
        var dist = AnbindungsOptionen.MaxDistanceInCm / 100.0;
        var diffVec = new Vector3d(dist, dist, 0);
        var baseCenter = cadLine.GetBoundingBox().CenterPoint;
        var searchArea = new BoundingBox(baseCenter - diffVec, baseCenter + diffVec);
        searchArea.Add(cadLine.GetBoundingBox());
        return searchArea;
    }

    /// <summary>
    /// Without a NextPoint, the user first picks a start that is snapped to the nearest connection
    /// within 0.03 m, adding a vertical line up to the working height when needed. The user then
    /// picks the next point. The new line starts at NextPoint, and its end becomes the next start.
    /// </summary>
    protected InputLineResult TryGetUserInputLine(HashSet<string> gewerkLayerNames, double? searchRadius = null)
    {

        Point3d nextPoint;
        var connectedWithZAxis = false;
        if (!NextPoint.HasValue)
        {
            SetHöhenlageInMeterFromOptions();

            // No picked point returns the parameterless result, which cancels.
            var selectedPointAsNullable = CadEditor.UserActions.StartOnePointSelection("Rohr (Startpunkt/Startobject?)");
            if (!selectedPointAsNullable.HasValue)
            {
                return new InputLineResult();
            }

            var selectedPoint = selectedPointAsNullable.Value;

            // Uses the drawing's active layer when it is a pipe layer of this Gewerk, otherwise
            // the first such layer.
            ActivePipeLayer = Drawing.Layers.ActiveLayer.LayerId;
            if (!gewerkLayerNames.Contains(ActivePipeLayer))
            {
                ActivePipeLayer = gewerkLayerNames.First();
            }


            // A box is built only when a radius is given; ExecuteIntern calls without one.
            var searchBox = searchRadius != null
                ? new BoundingBox(selectedPoint, searchRadius.Value, searchRadius.Value)
                : null;

            var maxSelectionDistance = 0.03; //m
            var connectionInfo = TryGetNearestConnection(selectedPoint, maxSelectionDistance, ActivePipeLayer, gewerkLayerNames, searchBox);
            if (connectionInfo != null)
            {
                nextPoint = connectionInfo.ConnectionPoint;

                if (SmartPipeOptions.UseLayerFromStartObject)
                {
                    ActivePipeLayer = connectionInfo.Layer;
                }

                // Starting on a vertical pipe segment allows drawing even when the snap point is
                // not at the working height.
                if (connectionInfo.Entity is RohrsegmentEntity rse)
                {
                    if (rse.GetCadObject() is CadLine pipeLine && pipeLine.LineSegment3d.IsParallelTo(_zLine, _pointCompareTolerance))
                    {
                        connectedWithZAxis = true;
                    }
                }
                else
                {
                    // Starting on another entity: a connection point within 0.01 m of the height
                    // is used as it is; otherwise a vertical line is added and the start is moved
                    // up or down. Example: a connection at Z 0.5 with height 2.8 adds a line from
                    // Z 0.5 to 2.8 and starts there.
                    var connected = new Point3d(nextPoint.X, nextPoint.Y, _curHöhenlageInMeter);
                    if (Math.Abs(connected.Z - nextPoint.Z) < MinVerticalLengthInMeter)
                    {
                        connectedWithZAxis = true;
                    }
                    else
                    {
                        var zAxis = new CadLine(nextPoint, connected) { LayerID = ActivePipeLayer };
                        Drawing.CadObjects.Add(zAxis, true);
                        nextPoint = connected;
                    }


                }
            }
            else
            {
                // With nothing to snap to, the picked point is moved to the working height.
                nextPoint = new Point3d(selectedPoint.X, selectedPoint.Y, _curHöhenlageInMeter);
            }
        }
        else
        {
            // A running chain continues from the end of the previous line without a new start
            // pick.
            nextPoint = NextPoint.Value;
        }

        // Drawing goes on only when the start lies within 1 mm of the working height or sits on a
        // vertical line; otherwise the message below is shown and the input is cancelled.
        if (Math.Abs(nextPoint.Z - _curHöhenlageInMeter) < 0.001 | connectedWithZAxis) // ZAxis Neu erstellter oder vorhandene Zachse antippen
        {
            ICadLayer layer = Drawing.Layers.SingleOrDefault(l => l.LayerId == ActivePipeLayer);

            // Colour for the rubber-band preview, black when the layer is not found.
            var color = layer == null ? System.Drawing.Color.Black : layer.Format.Color.SystemColor;
            _cancelStartTwoConnectedPointSelection = false;
            (Point3d? selectedPoint, bool positionSelected) = CadEditor.UserActions.StartConnectedPointSelection("Rohr (nächster Punkt?)", color, nextPoint, CancelDelegate);

            // A selected position returns a vertical line from the start to the working height
            // when they differ by more than 0.01 m, and the chain then continues from its upper or
            // lower end; otherwise the input ends.
            if (positionSelected)
            {
                NextPoint = nextPoint;
                if (Math.Abs(NextPoint.Value.Z - _curHöhenlageInMeter) > MinVerticalLengthInMeter)
                {
                    var to = new Point3d(NextPoint.Value.X, NextPoint.Value.Y, _curHöhenlageInMeter);
                    var line1 = new CadLine(NextPoint.Value, to) { LayerID = ActivePipeLayer };

                    var fasenLine1 = TryFasen(ref _lastMatchingCadLine, ref line1);
                    if (fasenLine1 != null)
                    {
                        Drawing.CadObjects.Update(_lastMatchingCadLine, true);
                        Drawing.CadObjects.Add(fasenLine1, true);
                    }

                    CadEditor.Redraw();

                    NextPoint = to;
                    _lastMatchingCadLine = line1;
                    return new InputLineResult(line1, false, false);
                }

                return new InputLineResult(); // ZAxis reached -> finished
            }

            if (!selectedPoint.HasValue)
            {
                return new InputLineResult(); // cancel initiated
            }

            // Both ends are moved to the working height, so a pick at another Z still yields a
            // horizontal line.
            var userDrawnLine = new CadLine(nextPoint, selectedPoint.Value) { LayerID = ActivePipeLayer };
            var startPoint = new Point3d(userDrawnLine.StartPoint.X, userDrawnLine.StartPoint.Y, _curHöhenlageInMeter);
            var endPoint = new Point3d(userDrawnLine.EndPoint.X, userDrawnLine.EndPoint.Y, _curHöhenlageInMeter);
            // Ends closer than 0.01 m after flattening give a null line without cancel, and
            // NextPoint stays unchanged for the next try.
            if (startPoint.IsEqualTo(endPoint, _pointCompareTolerance))
            {
                return new InputLineResult(null, true, false);  // zwei linien zu kurz
            }
            userDrawnLine.StartPoint = startPoint;
            userDrawnLine.EndPoint = endPoint;

            NextPoint = userDrawnLine.EndPoint;
            return new InputLineResult(userDrawnLine, false, false);
        }
        var dialog = new MessageBox();
        var msg = "Keine Verbindung von Linien auf unterschiedlichen Höhenlagen möglich";
        dialog.Show(msg, "Information", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Information, TalrovelMessageBoxResult.OK);
        return new InputLineResult();

    }

    /// <summary>
    /// Polled by the connected point selection to learn whether it should stop.
    /// </summary>
    private bool CancelDelegate()
    {
        return _cancelStartTwoConnectedPointSelection;
    }

    /// <summary>
    /// The parameterless constructor is the cancel result: no line, CancelInput and
    /// IgnoreSearchArea both true.
    /// </summary>
    public class InputLineResult
    {
        public InputLineResult(CadLine cadLine, bool cancelInput, bool ignoreSearchArea)
        {
            CadLine = cadLine;
            CancelInput = cancelInput;
            IgnoreSearchArea = ignoreSearchArea;
        }

        public InputLineResult()
        {
            IgnoreSearchArea = true;
            CadLine = null;
            CancelInput = true;
        }

        public CadLine CadLine { get; }

        public bool CancelInput { get; }
        public bool IgnoreSearchArea { get; }
    }

    /// <summary>
    /// Collects one candidate per connection point and connectable layer, plus the closest point on
    /// each pipe segment line of this Gewerk, which always counts as the preferred layer.
    /// Candidates are sorted by distance and then preferred first. The result is null when there is
    /// none or the nearest lies beyond maxLength; for example, a nearest at 0.04 m with maxLength
    /// 0.03 gives null.
    /// </summary>
    private ConnectionInfo TryGetNearestConnection(Point3d selectedPoint,
        double maxLength,
        string preferredLayer,
        HashSet<string> gewerkLayerNames,
        BoundingBox searchBox)
    {
        var nearestRohrnetzEntities = Drawing.GetAllEntitiesFromGewerk(ActiveGewerkId, searchBox).OfType<RohrnetzBaseEntity>()
            .ToArray();

        var connections = new List<ConnectionOrderInfo>();
        foreach (var entityInArea in nearestRohrnetzEntities)
        {
            if (entityInArea.Connections != null)
            {
                foreach (var con in entityInArea.Connections)
                {
                    var anschliessbareLayer = TryFindExplicitAnschliessbareLayer(con, gewerkLayerNames);

                    foreach (var layer in anschliessbareLayer)
                    {
                        var ci = new ConnectionInfo(con.VerbindungsPunkt, layer, entityInArea);
                        var lineLength = new LineSegment3d(selectedPoint, ci.ConnectionPoint).Length;
                        var isPreferredLayer = ci.Layer == preferredLayer;
                        var connectionOrderInfo = new ConnectionOrderInfo(con.VerbindungsPunkt, lineLength, isPreferredLayer, ci.Layer, ci.Entity);
                        connections.Add(connectionOrderInfo);
                    }
                }
            }
        }

        // Suche auf geometrischen Linien
        foreach (var entityInArea in nearestRohrnetzEntities.OfType<RohrsegmentEntity>())
        {
            // A segment's layer is taken from its first connection; segments without one, or on a
            // layer of another Gewerk, are skipped.
            var layerId = entityInArea.Connections.FirstOrDefault()?.LayerID;
            if (layerId == null || !gewerkLayerNames.Contains(layerId))
            {
                continue;
            }

            if (entityInArea.GetCadObject() is not CadLine entityLine)
            {
                continue;
            }

            var nearestPoint = entityLine.LineSegment3d.GetClosestPointTo(selectedPoint);
            if (nearestPoint == null)
            {
                continue;
            }

            var lineLength = new LineSegment3d(selectedPoint, nearestPoint.Point).Length;
            var connectionOrderInfo = new ConnectionOrderInfo(nearestPoint.Point, lineLength, true, layerId, entityInArea);
            connections.Add(connectionOrderInfo);
        }

        if (!connections.Any())
        {
            return null;
        }

        var nearest = connections.OrderBy(c => c.LineLength).ThenBy(c => !c.IsPreferredLayer).First();
        if (nearest.LineLength > maxLength)
        {
            return null;
        }
        return new ConnectionInfo(nearest.ConnectionPoint, nearest.Layer, nearest.Entity);
    }

    /// <summary>
    /// "all" yields every pipe layer of the Gewerk. "self" yields the parent's CAD layer when it
    /// belongs to the Gewerk and otherwise falls through to the name lookup. Any other names are
    /// resolved through LogicalLayers, and only CAD ids in the Gewerk set are kept. A null or empty
    /// list yields an empty array.
    /// </summary>
    private string[] TryFindExplicitAnschliessbareLayer(CadEntityConnection entityConnection, HashSet<string> gewerkLayerNames)
    {
        var anschliessbareLayer = entityConnection.AnschliessbareLayer;
        if (anschliessbareLayer == null || entityConnection.AnschliessbareLayer.Length == 0)
        {
            return Array.Empty<string>();
        }

        if (anschliessbareLayer.Contains("all"))
        {
            return gewerkLayerNames.ToArray();
        }

        if (anschliessbareLayer.Contains("self"))
        {
            var layerCadId = entityConnection.ParentEntity.GetCadObject().LayerID;
            if (gewerkLayerNames.Contains(layerCadId))
            {
                return [layerCadId];
            }
        }

        var layers = new List<string>();
        foreach (var layerName in anschliessbareLayer)
        {
            var layer = LogicalLayers.Instance[layerName];
            if (layer == null)
            {
                continue;
            }
            var layerCadId = layer.CadLayerID;

            if (gewerkLayerNames.Contains(layerCadId))
            {
                layers.Add(layerCadId);
            }
        }

        return layers.ToArray();
    }

    /// <summary>
    /// Prüft ob ein Anschlusspunkt gefunden werden kann
    /// </summary>
    private bool IsConnectionAnschliessbarAndInSerachArea(BoundingBox serachArea, CadEntityConnection entityConnection, HashSet<string> gewerkPipeLayerNames)
    {
        // Points outside the box are rejected before the layer lookup is done.
        if (!serachArea.IsPointInside(entityConnection.VerbindungsPunkt))
        {
            return false;
        }

        var anschließbareLayer = TryFindExplicitAnschliessbareLayer(entityConnection, gewerkPipeLayerNames);

        return anschließbareLayer.Any(anschließbarerLayer => gewerkPipeLayerNames.Contains(anschließbarerLayer));
    }

    public class ConnectionInfo
    {
        public ConnectionInfo(Point3d connectionPoint, string layer, RohrnetzBaseEntity entity)
        {
            ConnectionPoint = connectionPoint;
            Layer = layer;
            Entity = entity;
        }

        public Point3d ConnectionPoint { get; }

        public string Layer { get; }

        public RohrnetzBaseEntity Entity { get; }
    }

    /// <summary>
    /// Same data as ConnectionInfo, plus the distance and preferred-layer flag used for sorting in
    /// TryGetNearestConnection.
    /// </summary>
    public class ConnectionOrderInfo
    {
        public ConnectionOrderInfo(Point3d connectionPoint, double lineLength, bool isPreferredLayer, string layer, RohrnetzBaseEntity entity)
        {
            ConnectionPoint = connectionPoint;
            LineLength = lineLength;
            IsPreferredLayer = isPreferredLayer;
            Layer = layer;
            Entity = entity;
        }

        public Point3d ConnectionPoint { get; }

        public double LineLength
        {
            get;
        }

        public bool IsPreferredLayer { get; }

        public string Layer { get; }

        public RohrnetzBaseEntity Entity { get; }
    }
}

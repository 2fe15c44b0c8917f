/*
 * Lets the user place one or more vertical pipes: it gets a bottom and top height, then repeatedly
 * has the user position a block preview, and at each chosen point inserts the vertical pipe lines
 * and their Strang symbols. ExecuteInternal drives the whole flow. The height range comes either
 * from the caller through ZRange or from a modal dialog fed with the drawing's floors and the
 * configured levels. The static ViewModel is shared by every instance and also carries the
 * automatic-layer choice that TryGetLayerId reads during placement. Each placed point must lie
 * inside a floor, and with automatic layers on its layer is taken from the pipe or fitting under
 * the click.
 */
using System.Linq;
using System.Windows.Forms;
using Talrovel.Common;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Extensions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;
using Level = Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building.Level;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class AddVerticalPipeFunction : DrawingFunction
    {
        private readonly BuildingData _buildingData;
        private readonly string _layerId;
        private readonly Levels _levels;
        private readonly IMessageBox _messageBox;
        private readonly VerticalPipeInserter _pipeInserter;
        private readonly Point3d? _startPosOpt;
        private readonly StrangSymbolInserter _strangSymbolInserter;
        private readonly ICadUserActions _userActions;
        private readonly GewerkId _gewerkId;
        /// <summary>
        /// Static and mutable, so all instances share the same dialog state between runs;
        /// ExecuteInternal returns Error if it has been set to null.
        /// </summary>
        public static AddVerticalPipeViewModel ViewModel = new AddVerticalPipeViewModel();

        public AddVerticalPipeFunction(
            ICadUserActions userActions,
            ICadEditor cadEditor,
            GewerkId gewerkId,
            IMessageBox messageBox,
            string layerId,
            Levels levels,
            BuildingData buildingData,
            Point3d? startPosOpt,
            StrangSymbolPreArramgementService strangSymbolPreArrangementService,
            StrangSymbolEinfügeService strangSymbolEinfügeService) : base(cadEditor)
        {
            _userActions = userActions;
            _gewerkId = gewerkId;
            _messageBox = messageBox;
            _layerId = layerId;
            _levels = levels;
            _buildingData = buildingData;
            _startPosOpt = startPosOpt;
            // Both inserters are bound to the drawing and building data once here and reused for
            // every pipe placed in the loop.
            _pipeInserter = new VerticalPipeInserter(Drawing, _buildingData);
            _strangSymbolInserter = new StrangSymbolInserter(
                Drawing,
                _buildingData,
                strangSymbolPreArrangementService,
                strangSymbolEinfügeService);
        }

        public Point2d? PositionXY { get; set; }
        /// <summary>
        /// When the caller sets this before execution, the floor and level checks and the height
        /// dialog are skipped; for example, a preset (0, 300) goes straight to block placement.
        /// </summary>
        public (double Z1, double Z2)? ZRange { get; set; }
        public override object Options => VerticalPipeOptions;

        public VerticalPipeOptions VerticalPipeOptions { get; set; }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            try
            {
                if (ViewModel == null)
                {
                    return DrawingFunctionReturnValue.Error;
                }

                // Set on each run so the dialog offers the automatic-layer choice that
                // TryGetLayerId later reads.
                ViewModel.IsAutomaticLayerOptionVisible = true;

                var floors = Drawing.GetFloors(_buildingData);
                if (ZRange == null)
                {
                    if (!floors.Any())
                    {
                        _messageBox.Show("Es sind keine Etagen definiert.", "Fehler");

                        return DrawingFunctionReturnValue.Error;
                    }

                    ViewModel.SetFloors(floors);

                    // The dialog receives only the height of each configured level, in
                    // centimetres.
                    var levels = _levels.LevelsList.Select(l => new Level(l.Height.InCm)).ToArray();
                    if (!levels.Any())
                    {
                        _messageBox.Show("Es sind keine Höhenlagen definiert.", "Fehler");

                        return DrawingFunctionReturnValue.Error;
                    }

                    ViewModel.SetLevels(levels);

                    // A cancelled dialog yields None, which leaves ZRange null so the check below
                    // returns Cancel.
                    var z = GetZs(ViewModel);
                    if (z.IsSome)
                    {
                        ZRange = z.Value;
                    }
                }

                if (ZRange == null)
                {
                    return DrawingFunctionReturnValue.Cancel;
                }

                var (z1, z2) = ZRange.Value;

                var logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(_layerId, _gewerkId);
                // The block of the STRANG_NEUTAL component for this trade and logical layer serves
                // only as a placement preview; its name is resolved once and reused on every pass.
                var strangComponent = ComponentRepository.DefaultInstance.GetComponent(new ComponentId("STRANG_NEUTAL"));
                var cadBlockName = Talrovel.Core.EntityModel.Pipework.BauteilLibrary.Instance.GetCadBlock(
                    _gewerkId,
                    logicalLayer,
                    strangComponent,
                    Drawing,
                    false,
                    out _);
                var cadBlockReference = new CadBlockReference(cadBlockName, Point3d.Origin, 1);

                // Each pass places one pipe, and the loop exits only through a return, so the user
                // keeps placing pipes until a cancel, an error or an empty symbol result.
                while (true)
                {
                    var mode = Keys.None;
                    var handle = CadEditor.UserActions.TryInsertBlockReference(
                        string.Empty,
                        cadBlockReference,
                        out mode,
                        0,
                        true,
                        false);
                    // An empty handle means the user aborted the insertion prompt.
                    if (string.IsNullOrEmpty(handle))
                    {
                        return DrawingFunctionReturnValue.Cancel;
                    }

                    if (Drawing.CadObjects.GetCadObject(handle) is not CadBlockReference cadObject)
                    {
                        return DrawingFunctionReturnValue.Cancel;
                    }

                    var position = cadObject.Position;
                    // The preview block is erased at once; only its insertion position is kept.
                    Drawing.CadObjects.Erase(handle);

                    PositionXY = null;

                    // A point outside every floor ends the whole function with Error, not just
                    // this pass.
                    if (GetEtagenEntityFromPoint(position) == null)
                    {
                        _messageBox.Show("Die Punktauswahl muss innerhalb eines Etagenrahmens erfolgen.", "Fehler");

                        return DrawingFunctionReturnValue.Error;
                    }

                    // When no layer can be derived at the point, the layer passed to the
                    // constructor is used.
                    var layerId = TryGetLayerId(position) ?? _layerId;

                    var lineInserter = new LineInserter(Drawing, layerId);
                    // ToArray enumerates InsertPipe's whole sequence before the symbols are
                    // inserted.
                    var linesInfo = _pipeInserter.InsertPipe(
                        lineInserter,
                        new Point2d(position.X, position.Y),
                        z1,
                        z2).ToArray();

                    // Symbols are placed on the constructor's layer id, not on the per-point layer
                    // found above.
                    var strangSymboleHandles = _strangSymbolInserter.InsertStrangSymbole(linesInfo, _layerId);
                    var erroredSinglePoints = strangSymboleHandles.Select(h => new CadHandle(h)).ToArray();

                    // No returned symbol handles ends the function with Cancel; any handle sends
                    // the user back to place another pipe.
                    if (erroredSinglePoints.Length == 0)
                    {
                        return DrawingFunctionReturnValue.Cancel;
                    }
                }
            }
            catch
            {
                // Any exception thrown during the run is swallowed and reported only as Error.
                return DrawingFunctionReturnValue.Error;
            }
        }

        /// <summary>
        /// A building model is created from the drawing for this one lookup and disposed
        /// afterwards; null means the point lies in no floor.
        /// </summary>
        private EtagenEntity? GetEtagenEntityFromPoint(Point3d point)
        {
            using var building = new DrawnBuilding(Drawing);
            return building.GetEtageFromPoint(point);
        }

        private string? TryGetLayerId(Point3d position)
        {
            // With automatic layers off, the drawing's active layer is used.
            if (!ViewModel.IsAutomaticLayer)
            {
                return Drawing.Layers.ActiveLayer.LayerId;
            }

            var cadObject = Drawing.CadObjects.TryGetCadObject(position);
            if (cadObject == null)
            {
                // Nothing sits directly at the point, so pipework entities in a 0.1 by 0.1 box are
                // searched for a connection point within 0.1, and the entity owning the nearest
                // one is used; for example, points 0.05 and 0.08 away pick the entity of the 0.05
                // one.
                var entities = Drawing.GetEntityRepository().GetEntities(new BoundingBox(position, 0.1, 0.1))
                                      .OfType<RohrnetzBaseEntity>();
                var connections = entities.SelectMany(
                                              entity => entity.Connections.Select(i => i.VerbindungsPunkt),
                                              (entity, connection) => new
                                              {
                                                  entity,
                                                  connection
                                              })
                                          .Where(a => a.connection.DistanceTo(position) <= 0.1)
                                          .OrderBy(a => a.connection.DistanceTo(position))
                                          .Select(a => a.entity)
                                          .ToArray();
                if (!connections.Any())
                {
                    return null;
                }

                cadObject = connections.First().GetCadObject();
            }

            if (cadObject == null)
            {
                return null;
            }

            // The layer is then read from the entity behind the CAD object: a pipe segment gives
            // its own CAD layer.
            var cadEntity = Drawing.GetEntityRepository().GetEntity(cadObject.Handle);
            if (cadEntity is RohrsegmentEntity)
            {
                return cadObject.LayerID;
            }

            if (cadEntity is not RohrnetzEntity rohrnetzEntity)
            {
                return null;
            }

            // Other network entities give the layer of their connection nearest the click; an
            // entity of any other type, or one without connections, gives null.
            var connection = rohrnetzEntity.Connections.OrderBy(item => item.VerbindungsPunkt.DistanceTo(position))
                                           .FirstOrDefault();
            if (connection == null)
            {
                return null;
            }

            return connection.LayerID;
        }

        private static Optional<(double Z1, double Z2)> GetZs(AddVerticalPipeViewModel viewModel)
        {
            var dialog = new AddVerticalPipeDialog(viewModel);
            var result = dialog.ShowDialog();
            // ShowDialog returns a nullable bool, so both false and null count as cancelled.
            if (result != true)
            {
                return Optional<(double Z1, double Z2)>.None();
            }

            var z1 = dialog.Z1;
            var z2 = dialog.Z2;

            return Optional<(double Z1, double Z2)>.Some((z1, z2));
        }
    }
}

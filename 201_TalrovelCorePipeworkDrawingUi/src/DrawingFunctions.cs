/*
 * Serves as the single entry point the UI uses to start CAD drawing commands for pipework, rooms,
 * levels, blocks and annotations. Each public command method builds one IDrawingFunction from the
 * state held here (Editor, Gewerk, the Gewerk's current Layer, Levels, BuildingData,
 * CadConfiguration, MessageCollection and the services created in the constructor) and passes it
 * to ExecuteCommand. ExecuteCommand makes sure default text styles and missing studio layers
 * exist, raises the before and after events around Execute, and redraws the editor only on
 * success. Values are read when a command is built, so changing Gewerk or Layer affects only
 * commands started afterwards. The chosen logical layer is cached per Gewerk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Services.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Utilities;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.CadApi.Ui.Dialogs;
using Talrovel.Core.EntityModel.Beschriftung.Legende;
using Talrovel.Core.EntityModel.Heating;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Talrovel.Core.Hydraulic.Heizung.Services;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartBlock;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.Renderer;
using Talrovel.Core.Schemagenerator;
using Talrovel.Core.SmartPipe;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui
{
	/// <summary>
	/// Every setting is a public mutable property set by the host. Editor has no default and must
	/// be set before any command runs, because ExecuteCommand reaches Editor.Drawing through
	/// PrepareDrawingIntern, and several builders such as AddVerticalPipe dereference Editor
	/// directly.
	/// </summary>
	public class DrawingFunctions : IDrawingFunctions {
		readonly LeitungsVerbindungsAlgorithmus _leitungsVerbindungsAlgorithmus;
		/// <summary>
		/// These service objects are created once per instance and reused by each command that
		/// takes them. For example, CreateBends, StartSchemegenerator and UpdateRooms all receive
		/// this same object.
		/// </summary>
		readonly KreuzungsRohreErmittlungsRegel _kreuzungsRohreErmittlungsRegel;
		readonly KreuzungsPunktErsetzungsService _kreuzungsPunktErsetzungsService;
		private readonly GezeichnetesRohrnetzOptimierungsService _gezeichnetesRohrnetzOptimierungsService;
		/// <summary>
		/// Bound in the constructor to this instance's MessageCollection. UpdateRooms receives this
		/// renderer, whereas other commands receive the collection itself.
		/// </summary>
		private readonly ICntMessagesRenderer _cntMessagesRenderer;

		public BuildingData BuildingData { get; set; } = new BuildingData();

		public CadConfiguration CadConfiguration { get; set; } = new CadConfiguration();

		public GewerkId Gewerk { get; set; } = GewerkId.AW;

		/// <summary>
		/// Has no default. It is handed unchanged to CreateSmartBlock and InsertSmartBlock, so a
		/// null value reaches those commands as null.
		/// </summary>
		public Func<string> GetBlockDirectoryFunc { get; set; }

		public CadApi.Levels Levels { get; set; } = new CadApi.Levels();

		/// <summary>
		/// Has no default, and only ClearMarkers uses it.
		/// </summary>
		public CadApi.Services.ICadAccentuationService CadAccentuationService { get; set; }

		/// <summary>
		/// The message collection of this DrawingsFunctions instance
		/// </summary>
		public IMessageCollection MessageCollection { get; } = new MessageCollection();

		/// <summary>
		/// Holds the selected logical layer for each Gewerk, so switching Gewerk and back returns
		/// the layer chosen earlier for that Gewerk rather than its first layer.
		/// </summary>
		readonly Dictionary<GewerkId, LogicalLayer> _layers = new Dictionary<GewerkId, LogicalLayer>();

		public event EventHandler<LogicalLayer> ActiveLayerChange;
		public event EventHandler<DrawingsFunction.IDrawingFunction> AfterDrawingFunctionExecuted;
		public event EventHandler<DrawingsFunction.IDrawingFunction> BeforeDrawingFunctionExecuted;

		/// <summary>
		/// Reading this can add an entry to the cache, and it throws if the current Gewerk has no
		/// layers. Every command that takes Layer therefore depends on that.
		/// </summary>
		public LogicalLayer Layer {
			get => GetGewerkLayer(Gewerk);
			set {
				// This call also fills the cache for value's own Gewerk if that entry was empty.
				// When value equals that cached layer, nothing is stored; otherwise value is
				// stored under the current Gewerk, and the getter then returns it. This update
				// happens before the CAD lookup below, so it holds even if no CAD layer matches.
				if (GetGewerkLayer(value.GewerkId) != value) {
					_layers[Gewerk] = value;
				}

				// The CAD active layer changes only when the editor has a drawing with layers and
				// one layer has value's CadLayerID. No match leaves the active CAD layer
				// unchanged, and SingleOrDefault throws if two layers share that id.
				if (Editor?.Drawing?.Layers != null) {
					var cadLayerToSet = Editor.Drawing.Layers.SingleOrDefault(l => l.LayerId == value.CadLayerID);
					if (cadLayerToSet != null) {
						Editor.Drawing.Layers.ActiveLayer = cadLayerToSet;
					}
				}
			}
		}

		public string TempDirectory { get; set; }

		public ICadEditor Editor { get; set; }

		public IRbzConfigurationRepository RbzConfigurationRepository { get; set; }

		/// <summary>
		/// Passed by reference to XRefWizard, so options changed by the caller between runs are
		/// seen by the next run.
		/// </summary>
		public XRefWizardOptions XRefWizardOptions { get; set; } = new XRefWizardOptions();
		public DrawingFunctions() {
			_leitungsVerbindungsAlgorithmus = new LeitungsVerbindungsAlgorithmus();
			_kreuzungsRohreErmittlungsRegel = new KreuzungsRohreErmittlungsRegel();
			_kreuzungsPunktErsetzungsService = new KreuzungsPunktErsetzungsService();
			// Receives its own new LeitungsVerbindungsAlgorithmus, separate from the
			// _leitungsVerbindungsAlgorithmus instance passed to UpdateRooms.
			_gezeichnetesRohrnetzOptimierungsService = new GezeichnetesRohrnetzOptimierungsService(new LeitungsVerbindungsAlgorithmus());
			// Default working folder handed to CreateSmartBlock and InsertSmartBlock. The host may
			// replace it at any time before those calls.
			TempDirectory = Path.GetTempPath();
			// MessageCollection is already assigned here because property initializers run before
			// the constructor body.
			_cntMessagesRenderer = new CadApiCntMessagesRenderer(MessageCollection);
		}

		public DrawingFunctionReturnValue AddComponent(string symbolId, Point3d position, bool dinMode) {
			var command = new AddComponentFunction(Editor, Gewerk, Layer, symbolId, position, dinMode);
			return ExecuteCommand(command);
		}
		public DrawingFunctionReturnValue AddComponentInteractive(string symbolId, bool dinMode) {
			var command = new AddComponentInteractiveFunction(Editor, Gewerk, Layer, symbolId, dinMode);
			return ExecuteCommand(command);
		}
		public DrawingFunctionReturnValue AddEntity(string entityClass) {
			var command = new AddEntityInteractiveFunction(Editor, entityClass);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue AddMText() {
			var command = new AddMTextFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue AddPlanRoom() {
			var command = new AddPlanRoomFunction(Editor);
			return ExecuteCommand(command);
		}
		public DrawingFunctionReturnValue AddRoofArea() {
			var command = new AddRoofAreaFunction(Editor);
			return ExecuteCommand(command);
		}
		public DrawingFunctionReturnValue AddOpenArea() {
			var command = new AddOpenAreaFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue AddRoom() {
			var command = new AddRoomFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue AddVerticalPipe() {
			// Editor.UserActions and Layer.CadLayerID are evaluated while the command is built, so
			// a null Editor or a Gewerk without layers throws here rather than inside
			// ExecuteCommand. A fresh MessageBox and fresh strang-symbol services are created on
			// each call.
			var command = new AddVerticalPipeFunction(Editor.UserActions, Editor, Gewerk, new MessageBox(), Layer.CadLayerID, Levels, BuildingData, null,
				new StrangSymbolPreArramgementService(), new StrangSymbolEinfügeService());
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue AlignUserCoordinateSystem() {
			var command = new AlignUserCoordinateSystemFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue RestoreStudioLayers() {
			var command = new RestoreStudioLayersFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue BevelAngle() {
			var command = new BevelAngleFunction(Editor, Gewerk);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue BevelTPiece() {
			var command = new BevelTPieceFunction(Editor, Gewerk);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue CleanRooms(IEnumerable<RbzRoomInfo> roomsToUpdate) {
			var command = new CleanRoomsFunction(Editor, roomsToUpdate, Gewerk);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue ClearMarkers() {
			var command = new ClearMarkersFunction(Editor, CadAccentuationService);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue ConnectComponents(IEnumerable<string> handlesToPreselect) {
			var connectComponentsFunction = new DrawingsFunction.SmartPipe.ConnectComponentsFunction(Editor, UserDataRepository.GetDefaultInstance(), Gewerk, Layer, MessageCollection);
			// An array argument is reused as is, any other sequence is copied once, and null
			// becomes an empty array. For example, null gives an empty array and skips
			// SetPreselection, so the command starts without preselected handles.
			var handlesArray = handlesToPreselect as string[] ?? handlesToPreselect?.ToArray() ?? Array.Empty<string>();
			if (handlesArray.Any()) {
				connectComponentsFunction.SetPreselection(handlesArray);
			}
			return ExecuteCommand(connectComponentsFunction);
		}

		public DrawingFunctionReturnValue ConnectPipes() {
			var command = new ConnectPipesFunction(Editor, Gewerk, _gezeichnetesRohrnetzOptimierungsService);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue CreateBends() {
			var command = new CreateBendsFunction(Editor, Gewerk, _kreuzungsRohreErmittlungsRegel, _gezeichnetesRohrnetzOptimierungsService);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue CreateLevelFrame() {
			var command = new CreateLevelFrameFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue CreateMagicTrace() {
			var command = new CreateMagicTraceFunction(Editor, Gewerk, UserDataRepository.GetDefaultInstance(), Levels, Layer, MessageCollection);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue CreateOrUpdateAnalyseLegend(AnalyticalResult analyticalResult) {
			var command = new CreateOrUpdateAnalyseLegendFunction(Editor, analyticalResult);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue CreatePlanRoomsFromSelection() {
			var command = new CreatePlanRoomsFromSelectionFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue CreateReferencePoint() {
			var command = new CreateReferencePointFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue CreateSmartBlock() {
			// The block-directory callback is set after construction, before execution, so the
			// command can consult it while it runs.
			var createSmartBlockFunction = new CreateSmartBlockFunction(Editor, Gewerk, TempDirectory) {
				GetCustomBlockDirectoryFunc = GetBlockDirectoryFunc
			};
			return ExecuteCommand(createSmartBlockFunction);
		}

		public DrawingFunctionReturnValue CreateTrace() {
			var command = new CreateTraceFunction(Editor, Gewerk, UserDataRepository.GetDefaultInstance(), Levels);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue DrawPipe() {
			var command = new DrawPipeFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue EditBuildingData() {
			var command = new EditBuildingDataFunction(Editor, BuildingData);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue EditCadConfiguration() {
			var command = new EditCadConfigurationFunction(CadConfiguration);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue EditLevelgenerator(string etagenSchnittEntityHandle) {
			var function = new EditLevelgeneratorFunction(Editor, UserDataRepository.GetDefaultInstance(), etagenSchnittEntityHandle);
			return ExecuteCommand(function);
		}

		public DrawingFunctionReturnValue InsertImage() {
			var command = new InsertImageFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue InsertSmartBlock() {
			var insertSmartBlockFunction = new InsertSmartBlockFunction(Editor, Gewerk, TempDirectory) {
				GetCustomBlockDirectoryFunc = GetBlockDirectoryFunc
			};
			return ExecuteCommand(insertSmartBlockFunction);
		}

		public DrawingFunctionReturnValue LabelRooms() {
			var command = new LabelRoomFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue MagicLine() {
		    // ExecuteCommand runs inside this section, which is disposed when the command returns
		    // or throws. A null Editor passes null into it.
		    using (new RestoreDrawingLayerSection(Editor?.Drawing)) {
		        var command = new MagicLineFunction(Editor, Gewerk, Layer, UserDataRepository.GetDefaultInstance(), Levels,
		            MessageCollection);
		        return ExecuteCommand(command);
		    }
		}

		public DrawingFunctionReturnValue MagicTrim() {
			var command = new MagicTrimFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue MeasureArea() {
			var command = new MeasureAreaFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue MeasureLength() {
			var command = new MeasureLengthFunction(Editor, UserDataRepository.GetDefaultInstance());
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue ModifyVerticalPipes() {
			var command = new ModifyVerticalPipesFunction(Editor, BuildingData, Levels);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue OptimisePipework() {
			var command = new OptimisePipeworkFunction(Editor, BuildingData, MessageCollection, Gewerk, CadConfiguration);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue PickUpObject(string entityHandle, bool dinMode) {
			// Receives this instance itself rather than individual settings, so it sees the
			// properties' values at the time it uses them.
			var command = new PickUpObjectFunction(Editor, this, dinMode, entityHandle);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue PrepareDrawing() {
			// Does the same preparation ExecuteCommand does, but raises no events and does not
			// redraw. It always reports Success unless the preparation throws.
			PrepareDrawingIntern();
			return DrawingFunctionReturnValue.Success;
		}

		public DrawingFunctionReturnValue ReplaceBends() {
			var command = new ReplaceBendsFunction(Editor, Gewerk);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue RotateUserCoordinateSystemToZero() {
			var command = new RotateUserCoordinateSystemToZeroFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue SelectVerticalPipes() {
			var command = new SelectVerticalPipesFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue ShowLayerTree() {
			var command = new ShowLayerTreeFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue ShowLevelsManager() {
			var command = new ShowLevelsManagerFunction(Levels);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue SmartErase(string[] entityHandles) {
			var command = new SmartEraseFunction(Editor, Gewerk, UserDataRepository.GetDefaultInstance(), entityHandles);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue SmartMove(string[] entityHandles = null) {
			var command = new SmartMoveFunction(Editor, entityHandles);
			return ExecuteCommand(command);
		}
		public DrawingFunctionReturnValue SmartMoveZ() {
			var command = new SmartMoveZFunction(Editor, Levels, UserDataRepository.GetDefaultInstance());
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue SmartPipe(string layerId, Point3d? startingPoint) {
		    using (new RestoreDrawingLayerSection(Editor?.Drawing)) {
		        // Layer is read once here, so this call uses the same fallback even if Layer
		        // changes while the command runs.
		        var layerToUse = Layer;

		        // A null or empty layerId keeps the current Gewerk layer. An id that is unknown
		        // for this Gewerk also falls back to the current layer
		        // instead of failing.
		        if (!string.IsNullOrEmpty(layerId)) {
		            var availableGewerkLayers = GetAvailableLayers(Gewerk);
		            // For example, an id that matches none of the Gewerk's layers yields null from
		            // TryGetLogicalLayer and falls back to Layer. Unlike the Layer setter, this
		            // choice is not cached and does not switch the CAD active layer.
		            layerToUse = TryGetLogicalLayer(availableGewerkLayers, layerId) ?? Layer;
		        }

		        var command = new SmartPipeFunction(Editor, Gewerk, layerToUse, UserDataRepository.GetDefaultInstance(), Levels,
		            MessageCollection);

		        // Without a starting point, the command runs with no preset start.
		        if (startingPoint != null) {
		            command.SetStartingPoint(startingPoint.Value);
		        }

		        return ExecuteCommand(command);
		    }
		}

		public DrawingFunctionReturnValue SmartStamp() {
			var command = new SmartStampFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue SmartStretch() {
			var command = new SmartStretchFunction(Editor);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue StartLevelgenerator() {
			var command = new StartLevelgeneratorFunction(Editor, UserDataRepository.GetDefaultInstance());
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue StartSchemegenerator(bool dinMode) {
			var command = new StartSchemegeneratorFunction(Editor, Gewerk, _kreuzungsRohreErmittlungsRegel, _kreuzungsPunktErsetzungsService, dinMode);
			return ExecuteCommand(command);
		}
		public DrawingFunctionReturnValue SwitchPipeLayer() {
			// Offers the same layers as GetAvailableLayers. OnActiveLayerChanged
			// is passed as a callback, so a layer switch made inside the command is reported
			// through the ActiveLayerChange event.
			LogicalLayer[] availableGewerkLayers = LogicalLayers.Instance.GetGewerkSpecificLayers(Gewerk, false).ToArray();
			// The current Layer is passed as the command's starting layer.
			var switchPipeLayerFunction = new SwitchPipeLayerFunction(Editor, availableGewerkLayers, Layer, OnActiveLayerChanged);
			return ExecuteCommand(switchPipeLayerFunction);
		}

		public DrawingFunctionReturnValue UpdateRooms(IEnumerable<RbzRoomInfo> roomsToUpdate) {
			var command = new UpdateRoomFunction(Editor, Gewerk, _leitungsVerbindungsAlgorithmus, RbzConfigurationRepository, roomsToUpdate, _kreuzungsRohreErmittlungsRegel, _cntMessagesRenderer);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue ValidatePipework() {
			var command = new ValidatePipeworkFunction(Editor, BuildingData, MessageCollection, Gewerk, CadConfiguration);
			return ExecuteCommand(command);
		}

		public DrawingFunctionReturnValue XRefWizard() {
			var command = new XRefWizardFunction(Editor, XRefWizardOptions, BuildingData, MessageCollection);
			return ExecuteCommand(command);
		}

		/// <summary>
		/// The Gewerk's own layers (the layer model has no hidden or disabled ones); the order from GetGewerkSpecificLayers
		/// decides which layer GetGewerkLayer picks as the default.
		/// </summary>
		public static LogicalLayer[] GetAvailableLayers(GewerkId gewerk) {
			return LogicalLayers.Instance.GetGewerkSpecificLayers(gewerk, false).ToArray();
		}

		public static LogicalLayer TryGetLogicalLayer(LogicalLayer[] availableGewerkLayers, string layerId) {
			// Matches on CadLayerID and returns null for a null id or no match. It throws if two
			// offered layers share the id.
			return layerId == null ? null : availableGewerkLayers.SingleOrDefault(l => l.CadLayerID == layerId);
		}

		public DrawingFunctionReturnValue PlaceRoofDrainsOnLineInteractive(string componentId, int count) {
			return DrawingFunctionReturnValue.Error;
		}

		/// <summary>
		/// Only raises the event; it does not itself change the Layer property or the per-Gewerk
		/// cache.
		/// </summary>
		protected void OnActiveLayerChanged(LogicalLayer logicalLayer) {
			ActiveLayerChange?.Invoke(this, logicalLayer);
		}

		protected void PrepareDrawingIntern() {
			// Requires Editor and its Drawing to be non-null. It runs before every command, so the
			// preparation must tolerate being repeated on a drawing that is already prepared.
			Editor.Drawing.TextStyles.CreateDefaultTextStyles();
			LogicalLayers.Instance.CreateMissingStudioLayers(Editor.Drawing.Layers);
		}

		DrawingFunctionReturnValue ExecuteCommand(IDrawingFunction drawingFunction) {
			DrawingFunctionReturnValue commandResult;

			// Runs before the try, so if preparation throws, neither event is raised.
			PrepareDrawingIntern();
			try {
				// Raised inside the try, so AfterDrawingFunctionExecuted still fires when a
				// handler of this event or Execute throws. The exception then propagates to the
				// caller after the after-event.
				BeforeDrawingFunctionExecuted?.Invoke(this, drawingFunction);
				commandResult = drawingFunction.Execute();

				// Any result other than Success skips the redraw, but the after-event still fires.
				if (commandResult == DrawingFunctionReturnValue.Success) {
					Editor.Redraw();
				}
			} finally {
				// Subscribers receive the same function object that was executed, whatever its
				// outcome.
				AfterDrawingFunctionExecuted?.Invoke(this, drawingFunction);
			}

			return commandResult;
		}

		/// <summary>
		/// Lazily fills the per-Gewerk cache with the first layer of that Gewerk.
		/// First() throws if the Gewerk has no such layer, so every Gewerk that is used needs at
		/// least one. Once cached, the entry is only replaced through the Layer setter.
		/// </summary>
		LogicalLayer GetGewerkLayer(GewerkId gewerk) {
			if (!_layers.ContainsKey(gewerk)) {
				_layers.Add(gewerk, GetAvailableLayers(gewerk).First());
			}

			return _layers[gewerk];
		}
	}
}

/*
 * Declares the set of pipework drawing commands, each returning a DrawingFunctionReturnValue. The
 * shared context is exposed as properties: building data, CAD configuration, editor, Gewerk,
 * logical layer, levels, configuration repository, accentuation service and XRef wizard options.
 * All of these are settable, so callers can assign them before invoking commands. Three events are
 * typed for a change of active LogicalLayer and for an IDrawingFunction before and after it runs.
 * Most commands take no arguments; the rest pass symbol or entity ids, positions, room info or
 * analysis results.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Common.UiServices.Messages;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui
{
    public interface IDrawingFunctions
    {
        #region Public Properties

        BuildingData BuildingData { get; set; }

        CadConfiguration CadConfiguration { get; set; }

        ICadEditor Editor { get; set; }

        GewerkId Gewerk { get; set; }

        LogicalLayer Layer { get; set; }

        Levels Levels { get; set; }

        /// <summary>
        /// Get-only, unlike every other property here, so the collection cannot be replaced through
        /// this interface.
        /// </summary>
        IMessageCollection MessageCollection { get; }

        IRbzConfigurationRepository RbzConfigurationRepository { get; set; }

        ICadAccentuationService CadAccentuationService { get; set; }

        XRefWizardOptions XRefWizardOptions { get; set; }

        #endregion Public Properties

        #region Public Events

        /// <summary>
        /// Carries a LogicalLayer as event data, the same type as the settable Layer property.
        /// </summary>
        event EventHandler<LogicalLayer> ActiveLayerChange;

        /// <summary>
        /// Both execution events carry the IDrawingFunction concerned, so handlers can read its Id
        /// and Options.
        /// </summary>
        event EventHandler<IDrawingFunction> AfterDrawingFunctionExecuted;

        event EventHandler<IDrawingFunction> BeforeDrawingFunctionExecuted;

        #endregion Public Events

        #region Public Methods

        /// <summary>
        /// Takes an explicit Point3d, whereas AddComponentInteractive takes no position; dinMode
        /// also appears on PickUpObject and StartSchemegenerator.
        /// </summary>
        DrawingFunctionReturnValue AddComponent(string symbolId, Point3d position, bool dinMode);

        DrawingFunctionReturnValue AddComponentInteractive(string symbolId, bool dinMode);

        DrawingFunctionReturnValue AddEntity(string entityClassId);

        DrawingFunctionReturnValue AddMText();

        DrawingFunctionReturnValue AddRoofArea();
        DrawingFunctionReturnValue AddOpenArea();

        DrawingFunctionReturnValue AddRoom();

        DrawingFunctionReturnValue AddPlanRoom();

        DrawingFunctionReturnValue CreatePlanRoomsFromSelection();

        DrawingFunctionReturnValue AddVerticalPipe();

        DrawingFunctionReturnValue AlignUserCoordinateSystem();

        DrawingFunctionReturnValue RestoreStudioLayers();

        DrawingFunctionReturnValue BevelAngle();

        /// <summary>
        /// CleanRooms and UpdateRooms take the same RbzRoomInfo sequence that RoomsEditedHandler
        /// delivers.
        /// </summary>
        DrawingFunctionReturnValue CleanRooms(IEnumerable<RbzRoomInfo> roomsToUpdate);

        DrawingFunctionReturnValue ClearMarkers();

        /// <summary>
        /// Entity handles are passed as strings here and in PickUpObject, SmartErase, SmartMove and
        /// EditLevelgenerator.
        /// </summary>
        DrawingFunctionReturnValue ConnectComponents(IEnumerable<string> handlesToPreselect);

        DrawingFunctionReturnValue ConnectPipes();

        DrawingFunctionReturnValue CreateBends();

        DrawingFunctionReturnValue CreateLevelFrame();

        DrawingFunctionReturnValue CreateOrUpdateAnalyseLegend(AnalyticalResult analyticalResult);

        DrawingFunctionReturnValue CreateReferencePoint();

        DrawingFunctionReturnValue CreateSmartBlock();

        DrawingFunctionReturnValue CreateTrace();

        DrawingFunctionReturnValue CreateMagicTrace();

        DrawingFunctionReturnValue DrawPipe();

        DrawingFunctionReturnValue EditBuildingData();

        DrawingFunctionReturnValue EditCadConfiguration();

        DrawingFunctionReturnValue InsertImage();

        DrawingFunctionReturnValue InsertSmartBlock();

        DrawingFunctionReturnValue LabelRooms();

        DrawingFunctionReturnValue MagicLine();

        DrawingFunctionReturnValue MagicTrim();

        DrawingFunctionReturnValue MeasureArea();

        DrawingFunctionReturnValue MeasureLength();

        DrawingFunctionReturnValue ModifyVerticalPipes();

        DrawingFunctionReturnValue OptimisePipework();

        DrawingFunctionReturnValue PickUpObject(string entityHandle, bool dinMode);

        DrawingFunctionReturnValue PrepareDrawing();

        DrawingFunctionReturnValue ReplaceBends();

        DrawingFunctionReturnValue RotateUserCoordinateSystemToZero();

        DrawingFunctionReturnValue SelectVerticalPipes();

        DrawingFunctionReturnValue ShowLayerTree();

        DrawingFunctionReturnValue ShowLevelsManager();

        /// <summary>
        /// The handle arrays of SmartErase and SmartMove default to null, so both can be called
        /// without arguments.
        /// </summary>
        DrawingFunctionReturnValue SmartErase(string[]? entityHandles = null);

        DrawingFunctionReturnValue SmartMove(string[]? entityHandles = null);

        DrawingFunctionReturnValue SmartMoveZ();

        /// <summary>
        /// The nullable start point has no default value, so callers must pass null explicitly when
        /// they have none.
        /// </summary>
        DrawingFunctionReturnValue SmartPipe(string layerId, Point3d? startingPoint);

        DrawingFunctionReturnValue SmartStamp();

        DrawingFunctionReturnValue SmartStretch();

        DrawingFunctionReturnValue StartLevelgenerator();

        /// <summary>
        /// StartLevelgenerator takes no input, while this method addresses an existing entity
        /// through its handle string.
        /// </summary>
        DrawingFunctionReturnValue EditLevelgenerator(string etagenSchnittEntityHandle);

        DrawingFunctionReturnValue StartSchemegenerator(bool dinMode);

        DrawingFunctionReturnValue SwitchPipeLayer();

        DrawingFunctionReturnValue UpdateRooms(IEnumerable<RbzRoomInfo> roomsToUpdate);

        DrawingFunctionReturnValue ValidatePipework();

        DrawingFunctionReturnValue XRefWizard();

        DrawingFunctionReturnValue BevelTPiece();

        #endregion Public Methods
    }
}

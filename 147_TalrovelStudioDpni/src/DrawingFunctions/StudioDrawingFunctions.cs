/*
 * Exposes the drawing functions of an inner IDrawingFunctions instance and runs most of its
 * operations as commands through a command interpreter. The configuration properties read and
 * write straight through to the inner instance, so both objects share one state. Most operation
 * methods turn their arguments into strings and pass them to ExecuteDrawingFunctionCommand, which
 * resolves the matching command type, runs it and reads back its result. AddComponent,
 * CreateOrUpdateAnalyseLegend, RestoreStudioLayers, and CleanRooms and UpdateRooms when given
 * rooms, call the inner instance directly instead. The constructor subscribes to the inner
 * instance's three events, and this object re-raises them.
 */
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.Converters;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Common.Services.Contracts.Analyse;
using Teigha.Geometry;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Core.Rbz.Configuration.Services;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    public class StudioDrawingFunctions : IDrawingFunctions
    {
          /// <summary>
          /// Resolves and executes the command types for ExecuteDrawingFunctionCommand. It is set
          /// once in the constructor, and every command-routed method goes through it.
          /// </summary>
          readonly ICommandInterpreter _commandInterpreter;

        /// <summary>
        /// Stores both collaborators and subscribes to the inner instance's three events so they
        /// reach subscribers of this object. Nothing in this class removes these subscriptions, so
        /// the inner instance holds a reference to this wrapper for as long as it keeps its
        /// handlers.
        /// </summary>
        public StudioDrawingFunctions(IDrawingFunctions drawingFunctions, ICommandInterpreter commandInterpreter)
        {
            _commandInterpreter = commandInterpreter;
            this.DrawingFunctions = drawingFunctions;
            drawingFunctions.ActiveLayerChange += DrawingFunctions_ActiveLayerChange;
            drawingFunctions.AfterDrawingFunctionExecuted += DrawingFunctions_AfterDrawingFunctionExecuted;
            drawingFunctions.BeforeDrawingFunctionExecuted += DrawingFunctions_BeforeDrawingFunctionExecuted;
        }

        /// <summary>
        /// The wrapped instance that holds the state behind every configuration property below and
        /// receives the calls that are not routed as commands.
        /// </summary>
        public IDrawingFunctions DrawingFunctions { get; }

        /// <summary>
        /// Raised only from the handlers at the end of the class. Those handlers forward the sender
        /// and argument that the inner instance supplied, not this wrapper as sender.
        /// </summary>
        public event EventHandler<LogicalLayer> ActiveLayerChange;
        public event EventHandler<IDrawingFunction> AfterDrawingFunctionExecuted;
        public event EventHandler<IDrawingFunction> BeforeDrawingFunctionExecuted;

        /// <summary>
        /// Each of these properties reads and writes the inner instance and keeps no value of its
        /// own. Setting a value here is the same as setting it on DrawingFunctions.
        /// </summary>
        public BuildingData BuildingData { get => this.DrawingFunctions.BuildingData; set => DrawingFunctions.BuildingData = value; }
        public CadConfiguration CadConfiguration { get => this.DrawingFunctions.CadConfiguration; set => DrawingFunctions.CadConfiguration = value; }
        public ICadEditor Editor { get => this.DrawingFunctions.Editor; set => DrawingFunctions.Editor = value; }
        public GewerkId Gewerk { get => this.DrawingFunctions.Gewerk; set => DrawingFunctions.Gewerk = value; }
        public LogicalLayer Layer { get => this.DrawingFunctions.Layer; set => DrawingFunctions.Layer = value; }
        public Levels Levels { get => this.DrawingFunctions.Levels; set => DrawingFunctions.Levels = value; }
        /// <summary>
        /// Read-only here: the message collection comes from the inner instance and cannot be
        /// replaced through this wrapper.
        /// </summary>
        public IMessageCollection MessageCollection { get => this.DrawingFunctions.MessageCollection;}
        public IRbzConfigurationRepository RbzConfigurationRepository { get => this.DrawingFunctions.RbzConfigurationRepository; set => DrawingFunctions.RbzConfigurationRepository = value; }
        public ICadAccentuationService CadAccentuationService { get => this.DrawingFunctions.CadAccentuationService; set => this.DrawingFunctions.CadAccentuationService = value; }
        public XRefWizardOptions XRefWizardOptions { get => this.DrawingFunctions.XRefWizardOptions; set => this.DrawingFunctions.XRefWizardOptions = value; }

        /// <summary>
        /// Calls the inner instance directly with the given position. Unlike in the command-routed
        /// methods, an exception from this call is not turned into Error.
        /// </summary>
        public DrawingFunctionReturnValue AddComponent(string symbolId, Point3d position, bool dinMode)
        {
            return this.DrawingFunctions.AddComponent(symbolId, position, dinMode);
        }

        public DrawingFunctionReturnValue AddComponentInteractive(string symbolId, bool dinMode)
        {
            // The flag travels as text. bool.ToString yields "True" or "False", so the command
            // receives, for example, the arguments symbolId and "True", in that order.
            return this.ExecuteDrawingFunctionCommand<AddComponentInteractiveCommand>(symbolId, dinMode.ToString());
        }

        public DrawingFunctionReturnValue AddEntity(string entityClassId)
        {
            return this.ExecuteDrawingFunctionCommand<AddEntityCommand>(entityClassId);
        }

        /// <summary>
        /// Like the other parameterless command-routed methods, this resolves the command with no
        /// arguments and returns whatever ReturnValue the command holds after it has run.
        /// </summary>
        public DrawingFunctionReturnValue AddMText()
        {
            return this.ExecuteDrawingFunctionCommand<AddMTextCommand>();
        }

        public DrawingFunctionReturnValue AddRoofArea()
        {
            return this.ExecuteDrawingFunctionCommand<AddRoofAreaCommand>();
        }

        public DrawingFunctionReturnValue AddOpenArea()
        {
            return this.ExecuteDrawingFunctionCommand<AddOpenAreaCommand>();
        }

        public DrawingFunctionReturnValue AddRoom()
        {
            return this.ExecuteDrawingFunctionCommand<AddRoomCommand>();
        }

        public DrawingFunctionReturnValue AddPlanRoom()
        {
            return this.ExecuteDrawingFunctionCommand<AddPlanRoomCommand>();
        }

        public DrawingFunctionReturnValue CreatePlanRoomsFromSelection()
        {
            return this.ExecuteDrawingFunctionCommand<CreatePlanRoomsFromSelectionCommand>();
        }

        public DrawingFunctionReturnValue AddVerticalPipe()
        {
            return this.ExecuteDrawingFunctionCommand<AddVerticalPipeCommand>();
        }

        public DrawingFunctionReturnValue AlignUserCoordinateSystem()
        {
            return this.ExecuteDrawingFunctionCommand<AlignUserCoordinateSystemCommand>();
        }

        public DrawingFunctionReturnValue BevelAngle()
        {
            return this.ExecuteDrawingFunctionCommand<BevelAngleCommand>();
        }

        /// <summary>
        /// Routes by input. A non-empty room set goes straight to the inner instance, while null or
        /// an empty sequence falls back to CleanRoomsCommand.
        /// </summary>
        public DrawingFunctionReturnValue CleanRooms(IEnumerable<RbzRoomInfo> roomsToClean)
        {
            // An array is used as is, and any other sequence is copied once with ToArray, so Any
            // and the later call see the same items. A list of two rooms becomes a two-element
            // array and takes the direct path. An empty list becomes an empty array, Any is false
            // and the command runs. Null stays null through ?. and also runs the command.
            var rooms = roomsToClean as RbzRoomInfo[] ?? roomsToClean?.ToArray();
            if (rooms != null && rooms.Any())
            {
                return this.DrawingFunctions.CleanRooms(rooms);
            }
            return this.ExecuteDrawingFunctionCommand<CleanRoomsCommand>();
        }

        public DrawingFunctionReturnValue ClearMarkers()
        {
            return this.ExecuteDrawingFunctionCommand<ClearMarkersCommand>();
        }

        public DrawingFunctionReturnValue ConnectComponents(IEnumerable<string> handlesToPreselect)
        {
            // Converter.HandlesToString packs the handles into one string, so the command always
            // receives exactly one argument, however many handles were given.
            var handlesString = Converter.HandlesToString(handlesToPreselect);
            return this.ExecuteDrawingFunctionCommand<ConnectComponentsCommand>(handlesString);
        }

        public DrawingFunctionReturnValue ConnectPipes()
        {
            return this.ExecuteDrawingFunctionCommand<ConnectPipesCommand>();
        }

        public DrawingFunctionReturnValue CreateBends()
        {
            return this.ExecuteDrawingFunctionCommand<CreateBendsCommand>();
        }

        public DrawingFunctionReturnValue CreateLevelFrame()
        {
            return this.ExecuteDrawingFunctionCommand<CreateLevelFrameCommand>();
        }
        /// <summary>
        /// The command route carries only string arguments, whereas this call hands the result
        /// object directly to the inner instance, outside the interpreter's exception handling.
        /// </summary>
        public DrawingFunctionReturnValue CreateOrUpdateAnalyseLegend(AnalyticalResult analyticalResult)
        {
            return this.DrawingFunctions.CreateOrUpdateAnalyseLegend(analyticalResult);
        }

        public DrawingFunctionReturnValue CreateReferencePoint()
        {
            return this.ExecuteDrawingFunctionCommand<CreateReferencePointCommand>();
        }

        public DrawingFunctionReturnValue CreateSmartBlock()
        {
            return this.ExecuteDrawingFunctionCommand<CreateSmartBlockCommand>();
        }

        public DrawingFunctionReturnValue CreateTrace()
        {
            return this.ExecuteDrawingFunctionCommand<CreateTraceCommand>();
        }

        public DrawingFunctionReturnValue CreateMagicTrace()
        {
            return this.ExecuteDrawingFunctionCommand<CreateMagicTraceCommand>();
        }

        public DrawingFunctionReturnValue DrawPipe()
        {
            return this.ExecuteDrawingFunctionCommand<DrawPipeCommand>();
        }

        public DrawingFunctionReturnValue EditBuildingData()
        {
            return this.ExecuteDrawingFunctionCommand<EditBuildingDataCommand>();
        }

        public DrawingFunctionReturnValue EditCadConfiguration()
        {
            return this.ExecuteDrawingFunctionCommand<EditCadConfigurationCommand>();
        }

        public DrawingFunctionReturnValue InsertImage()
        {
            return this.ExecuteDrawingFunctionCommand<InsertImageCommand>();
        }

        public DrawingFunctionReturnValue InsertSmartBlock()
        {
            return this.ExecuteDrawingFunctionCommand<InsertSmartBlockCommand>();
        }

        public DrawingFunctionReturnValue LabelRooms()
        {
            return this.ExecuteDrawingFunctionCommand<LabelRoomsCommand>();
        }

        public DrawingFunctionReturnValue MagicLine()
        {
            return this.ExecuteDrawingFunctionCommand<MagicLineCommand>();
        }

        public DrawingFunctionReturnValue MagicTrim()
        {
            return this.ExecuteDrawingFunctionCommand<MagicTrimCommand>();
        }

        public DrawingFunctionReturnValue MeasureArea()
        {
            return this.ExecuteDrawingFunctionCommand<MeasureAreaCommand>();
        }

        public DrawingFunctionReturnValue MeasureLength()
        {
            return this.ExecuteDrawingFunctionCommand<MeasureLengthCommand>();
        }

        public DrawingFunctionReturnValue ModifyVerticalPipes()
        {
            return this.ExecuteDrawingFunctionCommand<ModifyVerticalPipesCommand>();
        }

        public DrawingFunctionReturnValue OptimisePipework()
        {
            return this.ExecuteDrawingFunctionCommand<OptimisePipeworkCommand>();
        }

        public DrawingFunctionReturnValue PickUpObject(string entityHandle, bool dinMode)
        {
            return this.ExecuteDrawingFunctionCommand<PickUpObjectCommand>(entityHandle);
        }

        public DrawingFunctionReturnValue PrepareDrawing()
        {
            return this.ExecuteDrawingFunctionCommand<PrepareDrawingCommand>();
        }

        public DrawingFunctionReturnValue ReplaceBends()
        {
            return this.ExecuteDrawingFunctionCommand<ReplaceBendsCommand>();
        }

        public DrawingFunctionReturnValue RotateUserCoordinateSystemToZero()
        {
            return this.ExecuteDrawingFunctionCommand<RotateUserCoordinateSystemToZeroCommand>();
        }

        public DrawingFunctionReturnValue SelectVerticalPipes()
        {
            return this.ExecuteDrawingFunctionCommand< SelectVerticalPipesCommand>();
        }

        public DrawingFunctionReturnValue ShowLayerTree()
        {
            return this.ExecuteDrawingFunctionCommand<ShowLayerTreeCommand>();
        }

        public DrawingFunctionReturnValue ShowLevelsManager()
        {
            return this.ExecuteDrawingFunctionCommand<ShowLevelsManagerCommand>();
        }

        public DrawingFunctionReturnValue SmartErase(string[] entityHandles = null)
        {
            return this.ExecuteDrawingFunctionCommand<SmartEraseCommand>();
        }

        public DrawingFunctionReturnValue SmartMove(string[] entityHandles = null)
        {
            return this.ExecuteDrawingFunctionCommand<SmartMoveCommand>();
        }

        public DrawingFunctionReturnValue SmartMoveZ()
        {
            // Resolves StudioSmartMoveZCommand, a type whose name differs from this method's, so
            // behaviour for this call lives in that command type.
            return this.ExecuteDrawingFunctionCommand<StudioSmartMoveZCommand>();
        }

        public DrawingFunctionReturnValue SmartPipe(string layerId, Point3d? startingPoint)
        {
            // Converter.Point3dToString turns the optional start point into text. The command then
            // receives two arguments: the layer id first, then that text.
            var point = Converter.Point3dToString(startingPoint);
            return this.ExecuteDrawingFunctionCommand<StudioSmartPipeCommand>(layerId, point);
        }

        public DrawingFunctionReturnValue SmartStamp()
        {
            return this.ExecuteDrawingFunctionCommand<SmartStampCommand>();
        }

        public DrawingFunctionReturnValue SmartStretch()
        {
            return this.ExecuteDrawingFunctionCommand<SmartStretchCommand>();
        }

        public DrawingFunctionReturnValue StartLevelgenerator()
        {
            return this.ExecuteDrawingFunctionCommand<StartLevelgeneratorCommand>();
        }

        public DrawingFunctionReturnValue EditLevelgenerator(string etagenSchnittEntityHandle)
        {
            // The level section handle is passed on as the only command argument.
            return this.ExecuteDrawingFunctionCommand<EditLevelgeneratorCommand>(etagenSchnittEntityHandle);
        }

        public DrawingFunctionReturnValue StartSchemegenerator(bool dinMode)
        {
            // As in AddComponentInteractive, the flag becomes "True" or "False" and is the only
            // argument.
            return this.ExecuteDrawingFunctionCommand<StartSchemegeneratorCommand>(dinMode.ToString());
        }

        public DrawingFunctionReturnValue SwitchPipeLayer()
        {
            return this.ExecuteDrawingFunctionCommand<SwitchPipeLayerCommand>();
        }

        /// <summary>
        /// Uses the same routing as CleanRooms. A non-empty sequence is turned into an array and
        /// sent to the inner UpdateRooms, while null or an empty sequence runs UpdateRoomsCommand
        /// instead.
        /// </summary>
        public DrawingFunctionReturnValue UpdateRooms(IEnumerable<RbzRoomInfo> roomsToClean)
        {
            var rooms = roomsToClean as RbzRoomInfo[] ?? roomsToClean?.ToArray();
            if (rooms != null && rooms.Any())
            {
                return this.DrawingFunctions.UpdateRooms(rooms);
            }
            return this.ExecuteDrawingFunctionCommand<UpdateRoomsCommand>();
        }

        public DrawingFunctionReturnValue ValidatePipework()
        {
            return this.ExecuteDrawingFunctionCommand<ValidatePipeworkCommand>();
        }

        public DrawingFunctionReturnValue XRefWizard()
        {
            return this.ExecuteDrawingFunctionCommand<XRefWizardCommand>();
        }

        public DrawingFunctionReturnValue BevelTPiece()
        {
            return this.ExecuteDrawingFunctionCommand<BevelTPieceCommand>();
        }

        public DrawingFunctionReturnValue RestoreStudioLayers()
        {
            // Called directly on the inner instance, outside the command interpreter and its catch
            // block.
            return this.DrawingFunctions.RestoreStudioLayers();
        }

        /// <summary>
        /// Re-raises the inner instance's layer change with the same sender and layer. The
        /// null-conditional invoke skips the call when this object has no subscribers.
        /// </summary>
        void DrawingFunctions_ActiveLayerChange(object sender, LogicalLayer e)
        {
            ActiveLayerChange?.Invoke(sender, e);
        }

        /// <summary>
        /// Forwards the inner instance's after-execution event unchanged, with the same sender and
        /// drawing function.
        /// </summary>
        void DrawingFunctions_AfterDrawingFunctionExecuted(object sender, IDrawingFunction e)
        {
            AfterDrawingFunctionExecuted?.Invoke(sender, e);
        }

        /// <summary>
        /// Forwards the inner instance's before-execution event unchanged, with the same sender and
        /// drawing function.
        /// </summary>
        void DrawingFunctions_BeforeDrawingFunctionExecuted(object sender, IDrawingFunction e)
        {
            BeforeDrawingFunctionExecuted?.Invoke(sender, e);
        }


        /// <summary>
        /// Resolves command type T from the interpreter with the given string arguments, runs it,
        /// and returns the ReturnValue the command holds afterwards. The constraint limits T to
        /// DrawingFunctionCommand types, which provide ReturnValue.
        /// </summary>
        private DrawingFunctionReturnValue ExecuteDrawingFunctionCommand<T>(params string[] cmdArgs) where T : DrawingFunctionCommand
        {
            // Any exception from resolving or running the command is swallowed and reported as
            // Error, so callers never see an exception from here and lose its details.
            try
            {
                // The arguments are handed over in call order. SmartPipe, for example, passes the
                // layer id followed by the point text.
                T cmd = _commandInterpreter.ResolveCommand<T>(cmdArgs);
                // Execution must run on the very instance that was resolved, because the result is
                // read from that instance's ReturnValue once the run ends.
                this._commandInterpreter.ExecuteCommand(cmd);
                return cmd.ReturnValue;
            }
            catch
            {
                return DrawingFunctionReturnValue.Error;
            }

        }

    }
}

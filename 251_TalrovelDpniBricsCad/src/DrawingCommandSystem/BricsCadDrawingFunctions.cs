/*
 * Adapts an inner IDrawingFunctions to BricsCAD. Most drawing operations are not run here: they
 * are turned into command-line strings and queued on the current BricsCAD document with
 * SendStringToExecute, so they later run as the commands of the same name. A few operations and
 * all properties are forwarded straight to the wrapped instance. The constructor subscribes to the
 * inner instance's three events and re-raises them from this wrapper. CreateDrawingFunctions
 * builds the usual pairing, and GetInternalDrawingFunctions and OptimisePipeworkInternal give
 * callers direct access to the inner object without the command queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bricscad.ApplicationServices;
using Bricscad.Windows;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.HaustechnikToolbar;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.Converters;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.QuickFixes;
using Talrovel.Core.Rbz;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Teigha.Geometry;
using EventHandler = System.EventHandler;

namespace Talrovel.Dpni.BricsCad.DrawingCommandSystem
{
    public class BricsCadDrawingFunctions : IDrawingFunctions
    {
        /// <summary>
        /// The wrapped implementation; it holds all state behind the properties and does the work
        /// for the operations that are forwarded instead of queued. It is assigned once in the
        /// constructor and never replaced, so the event subscriptions made there stay tied to this
        /// one object.
        /// </summary>
        private readonly IDrawingFunctions _drawingFunctions;

        public BricsCadDrawingFunctions(IDrawingFunctions drawingFunctions)
        {
            _drawingFunctions = drawingFunctions;
            // Each inner event is relayed through a private handler that raises the matching event
            // on this wrapper, passing the inner sender and argument unchanged, so listeners here
            // see the inner object as sender, not this wrapper.
            _drawingFunctions.BeforeDrawingFunctionExecuted += DrawingFunctions_BeforeDrawingCommandExecuted;
            _drawingFunctions.AfterDrawingFunctionExecuted += DrawingFunctions_AfterDrawingCommandExecuted;
            _drawingFunctions.ActiveLayerChange += DrawingFunctions_ActiveLayerChange;
        }

        /// <summary>
        /// Resolved on every access from the current Editor, so it follows whichever drawing the
        /// editor holds at the time. It requires Editor and its Drawing to be set and the drawing
        /// to be a BricsCadDrawing; otherwise the cast or member access throws instead of yielding
        /// null.
        /// </summary>
        private Document Document => ((BricsCadDrawing) Editor.Drawing).Document;

        #region IDrawingsFunctions

        /// <summary>
        /// These are raised only when the inner instance raises its own event of the same name;
        /// this class never raises them on its own.
        /// </summary>
        public event EventHandler<Core.EntityModel.Pipework.Layermodel.LogicalLayer> ActiveLayerChange;
        public event EventHandler<IDrawingFunction> AfterDrawingFunctionExecuted;
        public event EventHandler<IDrawingFunction> BeforeDrawingFunctionExecuted;

        /// <summary>
        /// This and the following properties store nothing here: getter and setter both go straight
        /// to the inner instance, so a value set through the wrapper is the one the inner code
        /// reads.
        /// </summary>
        public BuildingData BuildingData
        {
            get { return _drawingFunctions.BuildingData; }
            set { _drawingFunctions.BuildingData = value; }
        }

        public CadConfiguration CadConfiguration
        {
            get { return _drawingFunctions.CadConfiguration; }
            set { _drawingFunctions.CadConfiguration = value; }
        }

        public ICadEditor Editor
        {
            get { return _drawingFunctions.Editor; }
            set { _drawingFunctions.Editor = value; }
        }

        public GewerkId Gewerk
        {
            get { return _drawingFunctions.Gewerk; }
            set { _drawingFunctions.Gewerk = value; }
        }

        public Core.EntityModel.Pipework.Layermodel.LogicalLayer Layer
        {
            get { return _drawingFunctions.Layer; }
            set { _drawingFunctions.Layer = value; }
        }

        public Levels Levels
        {
            get { return _drawingFunctions.Levels; }
            set { _drawingFunctions.Levels = value; }
        }

        public Common.UiServices.Messages.IMessageCollection MessageCollection =>
            _drawingFunctions.MessageCollection;

        public IRbzConfigurationRepository RbzConfigurationRepository
        {
            get { return _drawingFunctions.RbzConfigurationRepository; }
            set { _drawingFunctions.RbzConfigurationRepository = value; }
        }
        
        public Core.CadApi.Services.ICadAccentuationService CadAccentuationService
        {
            get { return _drawingFunctions.CadAccentuationService; }
            set { _drawingFunctions.CadAccentuationService = value; }
        }

        public Core.EntityModel.Pipework.Services.XrefArrangement.XRefWizardOptions XRefWizardOptions
        {
            get { return _drawingFunctions.XRefWizardOptions; }
            set { _drawingFunctions.XRefWizardOptions = value; }
        }

        /// <summary>
        /// Runs on the inner instance immediately, unlike AddComponentInteractive, which only
        /// queues commands.
        /// </summary>
        public DrawingFunctionReturnValue AddComponent(string symbolId, Point3d position, bool dinMode)
        {
            return _drawingFunctions.AddComponent(symbolId, position, dinMode);
        }

        public DrawingFunctionReturnValue AddComponentInteractive(string symbolId, bool dinMode)
        {
            // Two commands are queued in order: first SetAddSymbolParams with the symbol id and
            // the DIN flag as Yes or No, for example "SetAddSymbolParams V12;Yes ", then
            // AddSymbol, so the parameter command is ahead of the symbol command in the queue.
            var returnValue = ExecuteBricsCadCommand("SetAddSymbolParams", symbolId, dinMode ? "Yes" : "No");
            
            return returnValue == DrawingFunctionReturnValue.Success ? ExecuteBricsCadCommand("AddSymbol") : DrawingFunctionReturnValue.Cancel;
        }

        public DrawingFunctionReturnValue AddEntity(string entityClassId)
        {
            return ExecuteBricsCadCommand("AddEntity", entityClassId);
        }

        /// <summary>
        /// The parameterless operations from here on each queue the BricsCAD command of the same
        /// name through ExecuteBricsCadCommand, for example AddRoom sends "AddRoom ", and they
        /// return before that command has run.
        /// </summary>
        public DrawingFunctionReturnValue AddRoofArea()
        {
            return ExecuteBricsCadCommand("AddRoofArea");
        }

        public DrawingFunctionReturnValue AddOpenArea()
        {
            return ExecuteBricsCadCommand("AddOpenArea");
        }

        public DrawingFunctionReturnValue AddRoom()
        {
            return ExecuteBricsCadCommand("AddRoom");
        }

        public DrawingFunctionReturnValue AddPlanRoom()
        {
            return ExecuteBricsCadCommand("AddPlanRoom");
        }

        public DrawingFunctionReturnValue CreatePlanRoomsFromSelection()
        {
            return ExecuteBricsCadCommand("CreatePlanRoomsFromSelection");
        }

        public DrawingFunctionReturnValue AddVerticalPipe()
        {
            return ExecuteBricsCadCommand("AddVerticalPipe");
        }

        public DrawingFunctionReturnValue AlignUserCoordinateSystem()
        {
            return ExecuteBricsCadCommand("AlignUserCoordinateSystem");
        }

        public DrawingFunctionReturnValue RestoreStudioLayers()
        {
            return ExecuteBricsCadCommand("RestoreStudioLayers");
        }

        public DrawingFunctionReturnValue BevelAngle()
        {
            return ExecuteBricsCadCommand("BevelAngle");
        }

        public DrawingFunctionReturnValue CleanRooms(IEnumerable<RbzRoomInfo> roomsToClean)
        {
            // The sequence is turned into an array at most once, reusing it when it already is
            // one, so the emptiness check and the call do not enumerate it twice. A null or empty
            // input falls through to the interactive CleanRooms command; a non-empty one is
            // processed at once through BricsCadDrawingCommands.DrawingFunctions.
            var cleanRoomInfos = roomsToClean as RbzRoomInfo[] ?? roomsToClean?.ToArray();

            if (cleanRoomInfos != null && cleanRoomInfos.Any())
            {
                return BricsCadDrawingCommands.DrawingFunctions.CleanRooms(cleanRoomInfos);
            }

            return ExecuteBricsCadCommand("CleanRooms");
        }

        public DrawingFunctionReturnValue ClearMarkers()
        {
            return ExecuteBricsCadCommand("ClearMarkers");
        }

        public DrawingFunctionReturnValue ConnectComponents(IEnumerable<string> handlesToPreselect)
        {
            // The handles are collapsed into one string by Converter.HandlesToString and sent as a
            // single parameter after the command name.
            var handlesAsString = Converter.HandlesToString(handlesToPreselect);
            return ExecuteBricsCadCommand("ConnectComponents", handlesAsString);
        }

        public DrawingFunctionReturnValue ConnectPipes()
        {
            return ExecuteBricsCadCommand("ConnectPipes");
        }

        public DrawingFunctionReturnValue CreateBends()
        {
            return ExecuteBricsCadCommand("CreateBends");
        }

        public DrawingFunctionReturnValue CreateLevelFrame()
        {
            return ExecuteBricsCadCommand("CreateLevelFrame");
        }

        /// <summary>
        /// Not queued: the legend is built synchronously through
        /// BricsCadDrawingCommands.DrawingFunctions and that call's return value is passed back
        /// unchanged.
        /// </summary>
        public DrawingFunctionReturnValue CreateOrUpdateAnalyseLegend(AnalyticalResult analyticalResult)
        {
            return BricsCadDrawingCommands.DrawingFunctions.CreateOrUpdateAnalyseLegend(analyticalResult);
        }

        public DrawingFunctionReturnValue CreateReferencePoint()
        {
            return ExecuteBricsCadCommand("CreateReferencePoint");
        }

        public DrawingFunctionReturnValue CreateSmartBlock()
        {
            return ExecuteBricsCadCommand("CreateSmartBlock");
        }

        /// <summary>
        /// CreateTrace, CreateMagicTrace and the other operations that call _drawingFunctions
        /// directly run synchronously in the current context instead of going through the command
        /// line.
        /// </summary>
        public DrawingFunctionReturnValue CreateTrace()
        {
            return _drawingFunctions.CreateTrace();
        }

        public DrawingFunctionReturnValue CreateMagicTrace()
        {
            return _drawingFunctions.CreateMagicTrace();
        }

        public DrawingFunctionReturnValue DrawPipe()
        {
            return ExecuteBricsCadCommand("DrawPipe");
        }

        public DrawingFunctionReturnValue EditBuildingData()
        {
            return ExecuteBricsCadCommand("EditBuildingData");
        }

        public DrawingFunctionReturnValue EditCadConfiguration()
        {
            return ExecuteBricsCadCommand("EditCadConfiguration");
        }

        public DrawingFunctionReturnValue InsertImage()
        {
            return ExecuteBricsCadCommand("InsertImage");
        }

        public DrawingFunctionReturnValue InsertSmartBlock()
        {
            return ExecuteBricsCadCommand("InsertSmartBlock");
        }

        public DrawingFunctionReturnValue LabelRooms()
        {
            return ExecuteBricsCadCommand("LabelRooms");
        }

        public DrawingFunctionReturnValue MagicLine()
        {
            return ExecuteBricsCadCommand("MagicLine");
        }

        public DrawingFunctionReturnValue MagicTrim()
        {
            return ExecuteBricsCadCommand("MagicTrim");
        }

        public DrawingFunctionReturnValue MeasureArea()
        {
            return ExecuteBricsCadCommand("MeasureArea");
        }

        public DrawingFunctionReturnValue MeasureLength()
        {
            return ExecuteBricsCadCommand("MeasureLength");
        }

        public DrawingFunctionReturnValue ModifyVerticalPipes()
        {
            return ExecuteBricsCadCommand("ModifyVerticalPipes");
        }

        public DrawingFunctionReturnValue OptimisePipework()
        {
            return ExecuteBricsCadCommand("OptimisePipework");
        }

        public DrawingFunctionReturnValue PickUpObject(string entityHandle, bool dinMode)
        {
            return _drawingFunctions.PickUpObject(entityHandle, dinMode);
        }

        public DrawingFunctionReturnValue PrepareDrawing()
        {
            return _drawingFunctions.PrepareDrawing();
        }

        public DrawingFunctionReturnValue ReplaceBends()
        {
            return ExecuteBricsCadCommand("ReplaceBends");
        }

        public DrawingFunctionReturnValue RotateUserCoordinateSystemToZero()
        {
            return ExecuteBricsCadCommand("RotateUserCoordinateSystemToZero");
        }

        public DrawingFunctionReturnValue SelectVerticalPipes()
        {
            return ExecuteBricsCadCommand("SelectVerticalPipes");
        }

        public DrawingFunctionReturnValue ShowLayerTree()
        {
            return ExecuteBricsCadCommand("ShowLayerTree");
        }

        public DrawingFunctionReturnValue ShowLevelsManager()
        {
            return ExecuteBricsCadCommand("ShowLevelsManager");
        }

        /// <summary>
        /// A null handle array, the default, is passed on as null; how that is treated is decided
        /// by the inner implementation.
        /// </summary>
        public DrawingFunctionReturnValue SmartErase(string[] entityHandles = null)
        {
            return _drawingFunctions.SmartErase(entityHandles);
        }

        public DrawingFunctionReturnValue SmartMove(string[] entityHandles = null)
        {
            return _drawingFunctions.SmartMove(entityHandles);
        }

        public DrawingFunctionReturnValue SmartMoveZ()
        {
            return ExecuteBricsCadCommand("SmartMoveZ");
        }

        public DrawingFunctionReturnValue SmartPipe(string layerId, Point3d? startingPoint)
        {
            // The optional point is converted to text first, then the layer id and that text are
            // joined with ';', giving a command line of the form "SmartPipe <layerId>;<point> ".
            var startingPointAsString = Converter.Point3dToString(startingPoint);
            
            return ExecuteBricsCadCommand("SmartPipe", layerId, startingPointAsString);
        }

        public DrawingFunctionReturnValue SmartStamp()
        {
            return _drawingFunctions.SmartStamp();
        }

        public DrawingFunctionReturnValue SmartStretch()
        {
            return ExecuteBricsCadCommand("SmartStretch");
        }

        public DrawingFunctionReturnValue StartLevelgenerator()
        {
            return ExecuteBricsCadCommand("StartLevelgenerator");
        }

        public DrawingFunctionReturnValue EditLevelgenerator(string etagenSchnittEntityHandle)
        {
            // The handle is the only parameter, for example "EditLevelgenerator 1A2B ".
            return ExecuteBricsCadCommand("EditLevelgenerator", etagenSchnittEntityHandle);
        }


        public DrawingFunctionReturnValue StartSchemegenerator(bool dinMode)
        {
            // The DIN flag is encoded as Yes or No, the same form AddComponentInteractive uses.
            return ExecuteBricsCadCommand("StartSchemegenerator", dinMode ? "Yes" : "No");
        }

        public DrawingFunctionReturnValue SwitchPipeLayer()
        {
            return ExecuteBricsCadCommand("SwitchPipeLayer");
        }

        public DrawingFunctionReturnValue UpdateRooms(IEnumerable<RbzRoomInfo> roomsToUpdate)
        {
            // Same pattern as CleanRooms: a non-empty list is updated at once, while a null or
            // empty one starts the interactive UpdateRooms command.
            var updateRoomInfos = roomsToUpdate as RbzRoomInfo[] ?? roomsToUpdate?.ToArray();

            if (updateRoomInfos != null && updateRoomInfos.Any())
            {
                return BricsCadDrawingCommands.DrawingFunctions.UpdateRooms(updateRoomInfos);
            }

            return ExecuteBricsCadCommand("UpdateRooms");
        }

        public DrawingFunctionReturnValue ValidatePipework()
        {
            return ExecuteBricsCadCommand("ValidatePipework");
        }

        public DrawingFunctionReturnValue XRefWizard()
        {
            return ExecuteBricsCadCommand("XRefWizard");
        }

        public DrawingFunctionReturnValue BevelTPiece()
        {
            return _drawingFunctions.BevelTPiece();
        }

        #endregion

        public DrawingFunctionReturnValue AddMText()
        {
            // Starts the native multiline text command; the leading underscore asks for the
            // English command name regardless of the product language, and the trailing space ends
            // the command input. Success is returned as soon as the string is queued.
            Document.SendStringToExecute("_MTEXT ", false, false, false);
            return DrawingFunctionReturnValue.Success;
        }

        public static BricsCadDrawingFunctions CreateDrawingFunctions()
        {
            // Builds the standard pairing: a fresh DrawingFunctions given the application's temp
            // directory, wrapped so that its events are relayed.
            var drawingFunctions = new DrawingFunctions
            {
                TempDirectory = TalrovelApplicationData.GetTempDirectory()
            };
            var bricsDrawingFunctions = new BricsCadDrawingFunctions(drawingFunctions);

            return bricsDrawingFunctions;
        }

        /// <summary>
        /// Gives callers the wrapped object so they can invoke its members without the command-line
        /// round trip.
        /// </summary>
        public IDrawingFunctions GetInternalDrawingFunctions()
        {
            return _drawingFunctions;
        }

        public DrawingFunctionReturnValue OptimisePipeworkInternal()
        {
            // Unlike OptimisePipework, which queues the OptimisePipework command, this runs the
            // inner optimisation directly and returns the inner result.
            return _drawingFunctions.OptimisePipework();
        }

        #region private Methods

        private void DrawingFunctions_ActiveLayerChange(object sender, Core.EntityModel.Pipework.Layermodel.LogicalLayer e)
        {
            // The null-conditional call skips raising when no handler is attached.
            ActiveLayerChange?.Invoke(sender, e);
        }

        private void DrawingFunctions_AfterDrawingCommandExecuted(object sender, IDrawingFunction e)
        {
            AfterDrawingFunctionExecuted?.Invoke(sender, e);
        }

        private void DrawingFunctions_BeforeDrawingCommandExecuted(object sender, IDrawingFunction e)
        {
            BeforeDrawingFunctionExecuted?.Invoke(sender, e);
        }

        private DrawingFunctionReturnValue ExecuteBricsCadCommand(string command, params string[] parameter)
        {
            // Builds the command line from the name and the parameters joined with ';':
            // ("SetAddSymbolParams", "V12", "Yes") gives "SetAddSymbolParams V12;Yes", while no
            // parameters give "AddRoom " with a trailing space that Trim removes below.
            var parametersAsString = command + " " + string.Join($"{';'}", parameter);
            // Nothing is sent when the drawing exposes no document.
            if (Document != null)
            {
                // Exactly one trailing space is appended after trimming; it acts as Enter on the
                // command line so the command starts. The three false flags do not activate the
                // document and do not echo the command.
                var cmdToExecute = parametersAsString.Trim() + " ";
                Document.SendStringToExecute(cmdToExecute, false, false, false);
            }
            
            // Success is returned whether or not a command was sent and before any queued command
            // has run, so this value says nothing about the command's outcome.
            return DrawingFunctionReturnValue.Success;
        }
        #endregion
    }
}

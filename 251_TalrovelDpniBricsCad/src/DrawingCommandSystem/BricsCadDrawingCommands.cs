/*
 * Registers BricsCAD commands, most of which forward straight to the drawing functions of the
 * active document's view model. Each call reads the DrawingFunctions property afresh, so every
 * command acts on whichever document view model is active at that moment. AddEntity,
 * SetAddSymbolParams and StartSchemegenerator prompt for one string and split it on the separator
 * to get an id and a DIN-mode flag. Symbol id and flag are kept in static properties, so
 * SetAddSymbolParams has to run before AddSymbol or RepeatAddSymbol sees useful values. Commands
 * flagged UsePickSet read the objects selected before the command started and pass their handles
 * on as strings.
 */
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;
using Bricscad.Internal;

using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Dpni.BricsCad.Views.ToolPanels;

using System.Linq;
using System.Windows;

using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using Application = Bricscad.ApplicationServices.Application;

namespace Talrovel.Dpni.BricsCad.DrawingCommandSystem;

public static class BricsCadDrawingCommands
{
    /// <summary>
    /// Splits typed parameters, for example "abc;yes" gives the id "abc" and the flag text "yes".
    /// </summary>
    public const char ParameterSeperator = ';';
    /// <summary>
    /// The view model's functions are cast with as, so when there is no active view model, or its
    /// functions are not a BricsCadDrawingFunctions, this yields null. The command methods below
    /// call through it without a null check.
    /// </summary>
    public static IDrawingFunctions DrawingFunctions
    {
        get
        {
            var drawingViewModel = MainControl.ActiveDocumentViewModel?.DrawingFunctions as BricsCadDrawingFunctions;

            return drawingViewModel?.GetInternalDrawingFunctions();
        }
    }
    /// <summary>
    /// Holds the last id read by AddEntity.
    /// </summary>
    public static string EntityToInsert { get; set; }
    /// <summary>
    /// Shared by AddEntity and SetAddSymbolParams, so running AddEntity also changes the mode that
    /// later AddSymbol and RepeatAddSymbol runs use.
    /// </summary>
    public static bool SymbolInsertModeDin { get; set; }
    /// <summary>
    /// Set only by SetAddSymbolParams and stays null until that command has run once.
    /// </summary>
    public static string SymbolToInsert { get; set; }

    /// <summary>
    /// Gives the first preselected handle, or null when nothing was preselected or every selected
    /// id was null.
    /// </summary>
    public static string TryGetPreSelectedHandle()
    {
        var handles = TryGetPreSelectedHandles();

        if (handles == null) return null;

        return handles.FirstOrDefault();
    }

    /// <summary>
    /// SelectImplied returns the pick set that was active when the command began, which the calling
    /// commands request through CommandFlags.UsePickSet. Returns null on a non-OK status or an
    /// empty selection.
    /// </summary>
    public static string[] TryGetPreSelectedHandles()
    {
        PromptSelectionResult selectResult = Application.DocumentManager.MdiActiveDocument.Editor.SelectImplied();

        if (selectResult.Status != PromptStatus.OK) return null;

        if (selectResult.Value.Count <= 0) return null;

        // Null object ids are dropped, so the array can be empty even though the selection count
        // was above zero.
        return selectResult.Value.GetObjectIds().Where(o => !o.IsNull).Select(o => o.Handle.ToString()).ToArray();
    }

    [CommandMethod("EditEntity", CommandFlags.UsePickSet)]
    public static void EditEntity()
    {
        // Works only on a preselection and never prompts for one, so with nothing selected it
        // prints a message and ends.
        Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
        PromptSelectionResult selectResult = ed.SelectImplied();
        if (selectResult.Status != PromptStatus.OK)
        {
            ed.WriteMessage("\nNo entity is selected");
            return;
        }

        if (selectResult.Value.Count <= 0)
        {
            ed.WriteMessage("\nNo entity is selected");
            return;
        }

        // When no drawing is open in the view model the command ends without a message.
        var drawing = MainControl.ActiveDocumentViewModel?.Editor?.Drawing;

        if (drawing == null)
            return;

        var entityRepository = drawing.GetEntityRepository();
        // Unlike TryGetPreSelectedHandles, null ids are not filtered out here before the handles
        // go to the repository.
        var selectedObjectIds = selectResult.Value.GetObjectIds().Select(id => id.Handle.ToString());
        var entities = entityRepository.GetEntitiesFromHandles(selectedObjectIds);
        // The entities looked up from the handles are passed to the editor registrations, which
        // open the matching editor.
        EntityEditorRegistrations.Edit(entities);
    }

    [CommandMethod("AddEntity")]
    public static void AddEntity()
    {
        Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;

        PromptResult entityResult = ed.GetString("Entity Id:");

        if (entityResult.Status != PromptStatus.OK)
            return;

        // Split always returns at least one element, so index 0 exists even for empty input.
        var entityParams = entityResult.StringResult.Split(ParameterSeperator);

        EntityToInsert = entityParams[0];

        // Any second field other than "no", in any case, turns DIN mode on: "abc;x" gives true and
        // "abc;No" gives false. Without a second field the mode is false.
        if (entityParams.Length > 1)
            SymbolInsertModeDin = entityParams[1].ToUpper() != "NO";
        else
            SymbolInsertModeDin = false;

        // The id and flag are stored in the static properties first and then passed on.
        DrawingFunctions.AddComponentInteractive(EntityToInsert, SymbolInsertModeDin);
    }

    [CommandMethod("AddMText")]
    public static void AddMText()
    {
        DrawingFunctions.AddMText();
    }

    [CommandMethod("AddRoofArea")]
    public static void AddRoofArea()
    {
        DrawingFunctions.AddRoofArea();
    }

    [CommandMethod("AddOpenArea")]
    public static void AddOpenArea()
    {
        DrawingFunctions.AddOpenArea();
    }

    [CommandMethod("AddRoom")]
    public static void AddRoom()
    {
        DrawingFunctions.AddRoom();
    }

    [CommandMethod("AddPlanRoom")]
    public static void AddPlanRoom()
    {
        DrawingFunctions.AddPlanRoom();
    }

    [CommandMethod("CreatePlanRoomsFromSelection")]
    public static void CreatePlanRoomsFromSelection()
    {
        DrawingFunctions.CreatePlanRoomsFromSelection();
    }

    [CommandMethod("SetAddSymbolParams")]
    public static void SetAddSymbolParams()
    {
        Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
        PromptResult symbolResult = ed.GetString("Symbol Id:");

        if (symbolResult.Status != PromptStatus.OK)
            return;

        // The values are only stored here, and nothing is inserted until AddSymbol or
        // RepeatAddSymbol runs.
        var symbolParams = symbolResult.StringResult.Split(ParameterSeperator);
        SymbolToInsert = symbolParams[0];
        // Here only "yes", in any case, turns DIN mode on: "abc;x" gives false, which is the
        // opposite of the AddEntity rule for the same input.
        SymbolInsertModeDin = symbolParams.Length > 1 && symbolParams[1].ToLower() == "yes";
    }

    [CommandMethod("AddSymbol")]
    public static void AddSymbol()
    {
        // Uses the values from the last SetAddSymbolParams, or from AddEntity for the mode flag.
        DrawingFunctions.AddComponentInteractive(SymbolToInsert, SymbolInsertModeDin);
    }

    [CommandMethod("AddVerticalPipe")]
    public static void AddVerticalPipe()
    {
        DrawingFunctions.AddVerticalPipe();
    }

    [CommandMethod("AlignUserCoordinateSystem")]
    public static void AlignUserCoordinateSystem()
    {
        DrawingFunctions.AlignUserCoordinateSystem();
    }

    [CommandMethod("RestoreStudioLayers")]
    public static void RestoreStudioLayers()
    {
        DrawingFunctions.RestoreStudioLayers();
    }

    [CommandMethod("BevelAngle")]
    public static void BevelAngle()
    {
        DrawingFunctions.BevelAngle();
    }

    [CommandMethod("CleanRooms")]
    public static void CleanRooms()
    {
        DrawingFunctions.CleanRooms(null);
    }

    [CommandMethod("ClearMarkers")]
    public static void ClearMarkers()
    {
        DrawingFunctions.ClearMarkers();
    }

    [CommandMethod("ConnectComponents")]
    public static void ConnectComponents()
    {
        DrawingFunctions.ConnectComponents(null);
    }

    [CommandMethod("ConnectPipes")]
    public static void ConnectPipes()
    {
        DrawingFunctions.ConnectPipes();
    }

    [CommandMethod("CreateBends")]
    public static void CreateBends()
    {
        DrawingFunctions.CreateBends();
    }

    [CommandMethod("CreateLevelFrame")]
    public static void CreateLevelFrame()
    {
        DrawingFunctions.CreateLevelFrame();
    }

    [CommandMethod("CreateReferencePoint")]
    public static void CreateReferencePoint()
    {
        DrawingFunctions.CreateReferencePoint();
    }

    [CommandMethod("CreateSmartBlock")]
    public static void CreateSmartBlock()
    {
        DrawingFunctions.CreateSmartBlock();
    }

    [CommandMethod("CreateTrace")]
    public static void CreateTrace()
    {
        DrawingFunctions.CreateTrace();
    }

    [CommandMethod("CreateMagicTrace")]
    public static void CreateMagicTrace()
    {
        DrawingFunctions.CreateMagicTrace();
    }

    [CommandMethod("DrawPipe")]
    public static void DrawPipe()
    {
        DrawingFunctions.DrawPipe();
    }

    [CommandMethod("EditBuildingData")]
    public static void EditBuildingData()
    {
        // Only InvalidUserOperationException is caught and shown to the user in a message box with
        // the caption "Hinweis". Any other exception propagates to the host.
        try
        {
            DrawingFunctions.EditBuildingData();
        }
        catch (InvalidUserOperationException ex)
        {
            MessageBox.Show(ex.Message, "Hinweis");
        }
    }

    [CommandMethod("EditCadConfiguration")]
    public static void EditCadConfiguration()
    {
        DrawingFunctions.EditCadConfiguration();
    }

    /// <summary>
    /// Not registered as a command. It runs the named command through the active editor and then
    /// moves keyboard focus back to the drawing view.
    /// </summary>
    public static void ExecuteNativeCommand(string nativeCommandName)
    {
        Application.DocumentManager.MdiActiveDocument.Editor.Command(nativeCommandName);
        Bricscad.Internal.Utils.SetFocusToDwgView();
    }

    [CommandMethod("InsertImage")]
    public static void InsertImage()
    {
        DrawingFunctions.InsertImage();
    }

    [CommandMethod("InsertSmartBlock")]
    public static void InsertSmartBlock()
    {
        DrawingFunctions.InsertSmartBlock();
    }

    [CommandMethod("LabelRooms")]
    public static void LabelRooms()
    {
        DrawingFunctions.LabelRooms();
    }

    [CommandMethod("MagicLine")]
    public static void MagicLine()
    {
        DrawingFunctions.MagicLine();
    }

    [CommandMethod("MagicTrim")]
    public static void MagicTrim()
    {
        DrawingFunctions.MagicTrim();
    }

    [CommandMethod("MeasureArea")]
    public static void MeasureArea()
    {
        DrawingFunctions.MeasureArea();
    }

    [CommandMethod("MeasureLength")]
    public static void MeasureLength()
    {
        DrawingFunctions.MeasureLength();
    }

    [CommandMethod("ModifyVerticalPipes")]
    public static void ModifyVerticalPipes()
    {
        DrawingFunctions.ModifyVerticalPipes();
    }

    [CommandMethod("OptimisePipework")]
    public static void OptimisePipework()
    {
        DrawingFunctions.OptimisePipework();
    }

    [CommandMethod("PickUpObject", CommandFlags.UsePickSet)]
    public static void PickUpObject()
    {
        // The handle is null when nothing was preselected and is passed on as is.
        var handle = TryGetPreSelectedHandle();
        DrawingFunctions.PickUpObject(handle, false);
        // Queues an Escape character, which the host processes after this command returns.
        Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x1B", false, false, false);
    }

    [CommandMethod("RepeatAddSymbol")]
    public static void RepeatAddSymbol()
    {
        // Inserts the same symbol again and again until a call returns anything other than
        // Success, such as a cancel, which ends the loop.
        while (DrawingFunctions.AddComponentInteractive(SymbolToInsert, SymbolInsertModeDin) == DrawingFunctionReturnValue.Success) { }
    }

    [CommandMethod("ReplaceBends")]
    public static void ReplaceBends()
    {
        DrawingFunctions.ReplaceBends();
    }

    [CommandMethod("RotateUserCoordinateSystemToZero")]
    public static void RotateUserCoordinateSystemToZero()
    {
        DrawingFunctions.RotateUserCoordinateSystemToZero();
    }

    [CommandMethod("SelectVerticalPipes")]
    public static void SelectVerticalPipes()
    {
        DrawingFunctions.SelectVerticalPipes();
    }

    [CommandMethod("ShowLayerTree")]
    public static void ShowLayerTree()
    {
        DrawingFunctions.ShowLayerTree();
    }

    [CommandMethod("ShowLevelsManager")]
    public static void ShowLevelsManager()
    {
        DrawingFunctions.ShowLevelsManager();
    }

    [CommandMethod("SmartErase", CommandFlags.UsePickSet)]
    public static void SmartErase()
    {
        // Null when there was no usable preselection, and forwarded unchanged.
        var handles = TryGetPreSelectedHandles();
        DrawingFunctions.SmartErase(handles);
    }

    [CommandMethod("SmartMove", CommandFlags.UsePickSet)]
    public static void SmartMove()
    {
        // Same preselection rule as SmartErase.
        var handles = TryGetPreSelectedHandles();
        DrawingFunctions.SmartMove(handles);
    }

    [CommandMethod("SmartMoveZ")]
    public static void SmartMoveZ()
    {
        DrawingFunctions.SmartMoveZ();
    }

    [CommandMethod("SmartPipe")]
    public static void SmartPipe()
    {
        // Called with a null first argument and a null point.
        DrawingFunctions.SmartPipe(null, default(Point3d?));
    }

    [CommandMethod("SmartStamp")]
    public static void SmartStamp()
    {
        DrawingFunctions.SmartStamp();
    }

    [CommandMethod("SmartStretch")]
    public static void SmartStretch()
    {
        DrawingFunctions.SmartStretch();
    }

    [CommandMethod("StartLevelgenerator")]
    public static void StartLevelgenerator()
    {
        DrawingFunctions.StartLevelgenerator();
    }

    [CommandMethod("EditLevelgenerator")]
    public static void EditLevelgenerator()
    {
        Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;

        // The typed handle is passed on without any check.
        var handleResult = ed.GetString("Entity Handle:");

        if (handleResult.Status != PromptStatus.OK)
            return;

        DrawingFunctions.EditLevelgenerator(handleResult.StringResult);
    }

    [CommandMethod("StartSchemegenerator")]
    public static void StartSchemegenerator()
    {
        Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;

        // Stays false only if the prompt is not used; after a successful prompt the split below
        // decides the value.
        var dinMode = false;
        var schemegeneratorResult = ed.GetString("Din Mode:");

        if (schemegeneratorResult.Status != PromptStatus.OK)
            return;
        // Split returns at least one element, so the length test always holds. Empty input gives
        // "", which is not "NO", so DIN mode is on, while "no;x" gives false.
        var entityParams = schemegeneratorResult.StringResult.Split(ParameterSeperator);

        if (entityParams.Length > 0)
            dinMode = entityParams[0].ToUpper() != "NO";

        DrawingFunctions.StartSchemegenerator(dinMode);
    }

    [CommandMethod("SwitchPipeLayer")]
    public static void SwitchPipeLayer()
    {
        DrawingFunctions.SwitchPipeLayer();
    }

    [CommandMethod("UpdateRooms")]
    public static void UpdateRooms()
    {
        DrawingFunctions.UpdateRooms(null);
    }

    [CommandMethod("ValidatePipework")]
    public static void ValidatePipework()
    {
        DrawingFunctions.ValidatePipework();
    }

    [CommandMethod("XRefWizard")]
    public static void XRefWizard()
    {
        DrawingFunctions.XRefWizard();
    }

    [CommandMethod("BevelTPiece")]
    public static void BevelTPiece()
    {
        DrawingFunctions.BevelTPiece();
    }
}

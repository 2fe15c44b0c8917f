/*
 * Declares the contracts through which callers work with an open drawing. ICadEditor covers view,
 * selection, highlighting and block insertion, and ICadUserActions covers operations that wait on
 * the user. IDrawing covers contents, undo, events and metadata, and IExtendedCadEditor covers
 * command-style edits. Both editor interfaces hand out the same IDrawing and ICadUserActions
 * types, so code written against those works with either editor. Geometry uses Teigha types
 * throughout, keyboard results use Windows Forms Keys, and no behaviour is defined here.
 */
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.Services.Trace;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TeighaGeometry3d = Teigha.Geometry;

namespace Talrovel.Core.CadApi
{ 
	/// <summary>
	/// Interface to the CAD drawing.
	/// </summary>
	public interface ICadEditor
	{
		IDrawing Drawing { get; }
		/// <summary>
		/// Write-only: callers can set it but never read it back through this interface.
		/// </summary>
		bool IgnorePerspectiveSelectionHandling { set; }
		CadDocumentProperties Properties { get; }
		ICadUserActions UserActions { get; }
		bool IsExternalCadEditor { get; }

		/// <summary>
		/// Omitting the argument passes 0.05 as the grid spacing.
		/// </summary>
		void AdjustGrid(double gridSpace = 0.05);
		void AdjustLimits();
		void ClearMarkersAndHighlights();
		/// <summary>
		/// Returns CadHandle objects, whereas IExtendedCadEditor.GetSelectedHandles returns plain
		/// strings.
		/// </summary>
		CadHandle[] GetSelectedHandles();
		void DrawFirst(CadHandleCollection cadHandleCollection);
		TeighaGeometry3d.Matrix3d GetUcs();
		void HighLight(IEnumerable<CadHandle> handles, bool highLight = true);
		void HighLight(CadHandle handle, bool highLight = true);
		void HighLightNone();
		void Redraw();
		void Regen();
		void RequestRedraw();
		void SetPrompt(string prompt);
		void SetSelectedHandles(IEnumerable<CadHandle> handles);
		void SetUcs(TeighaGeometry3d.Matrix3d ucsMatrix);
		void AlignUcs(TeighaGeometry3d.LineSegment3d lineSeg);
		void ShowTextStyleEditor();
		void SwitchToModelSpace();
		void SetSystemVar(string sysVarName, double value);
		/// <summary>
		/// Reports the outcome through three out values besides the returned handle. The optional
		/// arguments default to no rotation step, inserting, not mirrored, undo disabled, a null
		/// direction, a null layer list and not forcing the current layer.
		/// </summary>
		CadHandle TryInsertBlockReference(string prompt, CadBlockReference cadBlockReference, out bool cancelled, out Keys cancelKeyCode, out bool isLineAligned, double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true, TeighaGeometry3d.Vector3d? symbolDirection = null, IEnumerable<string> allowedLayers = null, bool insertToCurrentLayer = false);
		CadHandle TryInsertBlockReferenceOrtho(string prompt, CadBlockReference cadBlockReference, TeighaGeometry3d.Point3d orthobasePoint, bool insert = true);
		void ViewCenter(CadHandleCollection cadHandleCollection);
		void ViewCenter(TeighaGeometry3d.Point3d point);
		void Zoom(CadHandle handle, double zoomFactor = 1, double minFactor = 0);
		/// <summary>
		/// A zoomFactor of 1 and a minFactor of 0 are the defaults for both handle-based overloads,
		/// and the bounding box may be left null.
		/// </summary>
		void Zoom(CadHandleCollection handlesToZoom, double zoomFactor = 1, double minFactor = 0, BoundingBox boundingBoxAllEntities = null);
		/// <summary>
		/// This overload sizes the view by a window width around a point rather than by handles.
		/// </summary>
		void Zoom(TeighaGeometry3d.Point3d center, double windowWidth);
		void ZoomAll();
	}

	/// <summary>
	/// Defines the user actions provided by the CAD drawing. These actions require the user to interact.
	/// </summary>
	public interface ICadUserActions
	{
		string InsertBlockFromFile(string fileName, bool insertMirrored = false);
		bool CreateExternalBlock(string path);
		bool CreateAndSaveUserBlock();
		string GetDwgFileNameFromUser(string title, string initialDirectory);
		/// <summary>
		/// Unlike ICadEditor.TryInsertBlockReference, this returns a string and has no cancelled or
		/// alignment out values, only the cancel key.
		/// </summary>
		string TryInsertBlockReference(string prompt, CadBlockReference cadBlockReference, out Keys cancelKeyCode, double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true);
		/// <summary>
		/// The three InsertBlockReference overloads differ in which results come back: rotation and
		/// cancel key, cancel key only, or neither.
		/// </summary>
		bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, out double rotation, out Keys cancelKeyCode, double rotationStepInDegree = 0, bool insert = true);
		bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, out Keys cancelKeyCode, double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true);
		bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, double rotationStepInDegree = 0, bool insert = true);
		bool InsertBlockReferenceOrtho(string prompt, CadBlockReference cadBlockReference, TeighaGeometry3d.Point3d orthobasePoint, bool insert = true);
		InsertBlockReferenceResult InsertBlockReferenceAutoAlign(string prompt, CadBlockReference cadBlockReference, double rotationStepInDegree = 0, bool insert = true, TeighaGeometry3d.Vector3d? symbolDirection = null, IEnumerable<string> allowedLayers = null, bool insertToCurrentLayer = false);
		void InsertLine();
		IEnumerable<CadLine> InsertMultiline(string firstPrompt, string nextPrompts, IEnumerable<TrassenItem> trassenItems, GetElevationDelegate getElevation);
		/// <summary>
		/// Point-selection methods return nullable points, so callers must handle a result without
		/// a value.
		/// </summary>
		TeighaGeometry3d.Point3d? StartOnePointSelection(string prompt1);
		/// <summary>
		/// Besides the point, handleOnPoint returns an entity handle as a string.
		/// </summary>
		TeighaGeometry3d.Point3d? StartNearestPointEntitySelection(string prompt1, out string handleOnPoint);
		TeighaGeometry3d.Point3d? StartOnePointSelection(string prompt, CadBlockReference mouseCursor);
		TeighaGeometry3d.Point3d[] StartTwoPointSelection(string prompt1, string prompt2);
		TeighaGeometry3d.Point3d? StartOnePointRubberBandSelection(string prompt, TeighaGeometry3d.Point3d startPoint);
		CadLine StartTwoConnectedPointSelection(string prompt, string layerId = null, TeighaGeometry3d.Point3d? startPoint = null);
		(TeighaGeometry3d.Point3d? pickedPoint, bool leaderMode) StartConnectedPointSelection(string prompt, Color color, TeighaGeometry3d.Point3d startPointInWorldCoordinates, CancelDelegate cancelDelegate = null);
		BoundingBox StartFrameCreation(string prompt1, string prompt2);
		PickBoxSelectionResult StartPickBoxSelection(string prompt);
		CadHandleCollection StartMultipleSelection(string prompt);
		CadHandle StartSingleSelection(string prompt);
		CadHandleCollection StartCrossingBoxSelection(string prompt1, string prompt2);
		/// <summary>
		/// GetUserWindowSelection takes the window from two user prompts, while GetWindowSelection
		/// takes it from a given BoundingBox. crossingMode is passed to both.
		/// </summary>
		CadHandle[] GetUserWindowSelection(string prompt1, string prompt2, bool crossingMode);
		CadHandle[] GetWindowSelection(BoundingBox boundingBox, bool crossingMode);
		CadPolyLine StartPolyLineCreation(string promptFirstPoint, string promptNextPoint);

		/// <summary>
		/// Measures the lenght between two points clicked by the user.
		/// </summary>
		/// <param name="prompt">The prompt.</param>
		/// <param name="UseDocumentScaleFactor">If set to true, the 
		/// document scale factor will be respected. 
		/// Otherwise the result is given in drawing units.</param>
		/// <returns></returns>
		double? MeasureLength(string prompt, bool UseDocumentScaleFactor = true);

		void InsertXRef();
		void DrawLine();
		void InsertMultitext();
		void EditMultitext();
		/// <summary>
		/// The copy result comes back through resultDict as string pairs alongside the bool.
		/// </summary>
		bool StartCopyHandles(IEnumerable<string> handles, out Dictionary<string, string> resultDict, TeighaGeometry3d.Point3d? startPointInWorldCoordinates = null);
		bool StartMoveHandles(IEnumerable<string> handles, TeighaGeometry3d.Point3d? startPointInWorldCoordinates = null);
		bool StartJointStretchHandles(IEnumerable<string> handlesToStretch, IEnumerable<TeighaGeometry3d.Point3d[]> joints, TeighaGeometry3d.Point3d? startPointInWorldCoordinates = null);
		bool StartCrossingWindowStretch(IEnumerable<string> handlesToStretch, BoundingBox crossingWindow, TeighaGeometry3d.Point3d startPointInWorldCoordinates);
		CadInfiniteLine StartInfiniteLine(string prompt);
	}

	/// <summary>
	/// Interface to manage Properties of a drawing.
	/// </summary>
	public interface IDrawing
	{
		event EventHandler DrawingChanged;
		event EventHandler<DrawingObjectEventArgs> ObjectErased;
		event EventHandler<DrawingObjectEventArgs> ObjectModified;

		bool BlockModifyEvents { get; set; }
		ICadBlockRepository Blocks { get; }
		ICadObjectRepository CadObjects { get; }
		ICadXRefRepository CadXrefs { get; }
		IDrawingInfo DrawingInfo { get; }
		ILayerRepository Layers { get; }
		ILineTypeRepository LineTypes { get; }
		ITextStyleRepository TextStyles { get; }

		void AddBitmap(string fileName, TeighaGeometry3d.Point3d insertionPointBottomLeft, double imageWidthInMeter, double rotation);
		void AddCustomValue(string key, string value);
		/// <summary>
		/// BeginUndoBlock and EndUndoBlock each return a bool, so callers can check both steps.
		/// </summary>
		bool BeginUndoBlock();
		CadFilter CreateFilter();
		CadFilter CreateFilter(params string[] layers);
		CadHandleCollection CreateHandleCollection();
		CadHandleCollection CreateHandleCollection(IEnumerable<CadHandle> handles);
		/// <summary>
		/// Declared as a pair with EnableRedrawAndActions, as DisableUndo is with EnableUndo.
		/// </summary>
		void DisableRedrawAndActions();
		void DisableUndo();
		void EnableRedrawAndActions();
		void EnableUndo();
		bool EndUndoBlock();
		bool ExplodeHandle(string handle, bool eraseOriginal = true);
		GraphicPrimitiveAdapter GetAdapter(GraphicPrimitive obj, double scaleFactor);
		BoundingBox GetBoundingBox(string cadHandle);
		string GetCustomValue(string key);
		BoundingBox GetDrawingExtends();
		BoundingBox GetTextBoundingBox(string text, double textHeigt, string textStyleId);
		/// <summary>
		/// Public on the interface, so any holder of an IDrawing can call it.
		/// </summary>
		void OnDrawingChanged();
		/// <summary>
		/// Takes a List rather than any sequence, so callers holding other collections must convert
		/// first.
		/// </summary>
		IEnumerable<CadGraphicObject> TryGetCadObjects(List<CadHandle> handles);
		bool UndoLastOperation();
	}

	/// <summary>
	/// Defines the extended action panel operations for an extended CAD drawing.
	/// </summary>
	public interface IExtendedCadEditor
	{
		/// <summary>
		/// Exposes the same Drawing, Properties and UserActions members as ICadEditor but is a
		/// separate interface. An object implementing one cannot be used as the other unless it
		/// implements both.
		/// </summary>
		IDrawing Drawing { get; }
		CadDocumentProperties Properties { get; }
		ICadUserActions UserActions { get; }

		void AdjustLimits();
		void ClearSelectedHandles();
		void ClearUndoStack();
		void Erase();
		void Extend();
		void Focus();
		IEnumerable<string> GetSelectedHandles();
		TeighaGeometry3d.Matrix3d GetUcs();
		void MatchProperties();
		void Move();
		void Regenerate();
		void Rotate();
		void SetSelectedHandles(IEnumerable<CadHandle> handlesToSelect);
		void SetUcs(TeighaGeometry3d.Matrix3d ucsMatrix);
		void SetViewPort(ViewportType viewportType);
		void Stretch();
	}

	/// <summary>
	/// Viewport layouts passed to SetViewPort. Members take implicit values from 0 in declaration
	/// order, so reordering changes their numbers.
	/// </summary>
	public enum ViewportType
	{
		Single,
		TwoVertical,
		TwoHorizontal,
		ThreeRight,
		ThreeLeft,
		ThreeAbove,
		ThreeBelow,
		ThreeVertical,
		ThreeHorizontal,
		FourEqual,
		FourRight,
		FourLeft,
		// The names the VectorDraw provider (069) switches on, for the same layouts.
		Split2Vertical = TwoVertical,
		Split2Horizontal = TwoHorizontal,
		Split3Vertical = ThreeVertical,
		Split4Equal = FourEqual
	}
}

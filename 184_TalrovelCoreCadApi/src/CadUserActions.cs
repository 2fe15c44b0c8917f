/*
 * Base for interactive user actions on a drawing: point, object and window selection, block
 * insertion with rotation, line and polyline input, copying, moving and stretching handles, and
 * length measurement. Subclasses implement them for their CAD engine. The base keeps the drawing
 * and implements the block-cursor version of StartOnePointSelection on top of
 * InsertBlockReference. InsertBlockReferenceResult bundles the outcome of auto-aligned insertion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services.Trace;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi {
    /// <summary>
    /// Immutable result with the success flag, rotation, key code and line-aligned flag set at
    /// construction.
    /// </summary>
    public class InsertBlockReferenceResult {
        public InsertBlockReferenceResult(bool success, double rotation, Keys cancelKeyCode, bool isLineAligned) {
            this.Success = success;
            this.Rotation = rotation;
            this.CancelKeyCode = cancelKeyCode;
            this.IsLineAligned = isLineAligned;
        }
        
        public bool Success { get; }
        public double Rotation { get; }
        public Keys CancelKeyCode { get; }
        public bool IsLineAligned { get; }
    }

    public abstract class CadUserActions : ICadUserActions {
        protected readonly IDrawing Drawing;
        
        protected CadUserActions(IDrawing drawing) {
            this.Drawing = drawing;
        }

        /// <summary>
        /// Returns the block reference's Position as it is after the interaction, or null when
        /// InsertBlockReference reports false.
        /// </summary>
        public Point3d? StartOnePointSelection(string prompt, CadBlockReference mouseCursor) {
            // The plain 0 and false bind to rotationStepInDegree and insert of the four-parameter
            // overload, because the other overloads need out arguments.
            if (!InsertBlockReference(prompt, mouseCursor, 0, false))
                return null;
            return mouseCursor.Position;
        }

        public abstract string InsertBlockFromFile(string fileName, bool insertMirrored = false);

        public abstract bool CreateExternalBlock(string path);

        public abstract bool CreateAndSaveUserBlock();

        public abstract string GetDwgFileNameFromUser(string title, string initialDirectory);

        /// <summary>
        /// Takes the same parameters as the out-key InsertBlockReference overload but returns a
        /// string instead of a bool.
        /// </summary>
        public abstract string TryInsertBlockReference(string prompt, CadBlockReference cadBlockReference, out Keys cancelKeyCode,
            double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true);

        public abstract bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, out Keys cancelKeyCode,
            double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true);
        public abstract bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference,
            out double rotation, out Keys cancelKeyCode, double rotationStepInDegree = 0, bool insert = true);
        
        /// <summary>
        /// Returns its outcome as an InsertBlockReferenceResult instead of out parameters.
        /// Direction, allowed layers and current-layer insertion are optional.
        /// </summary>
        public abstract InsertBlockReferenceResult InsertBlockReferenceAutoAlign(string prompt,
            CadBlockReference cadBlockReference, double rotationStepInDegree = 0, bool insert = true,
            Vector3d? symbolDirection = null, IEnumerable<String> allowedLayers = null, bool insertToCurrentLayer = false);

        public abstract bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, double rotationStepInDegree = 0,
            bool insert = true);

        public abstract bool InsertBlockReferenceOrtho(string prompt, CadBlockReference cadBlockReference, Point3d orthobasePoint, bool insert = true);

        /// <summary>
        /// Takes its heights from the GetElevationDelegate given by the caller.
        /// </summary>
        public abstract IEnumerable<CadLine> InsertMultiline(string firstPrompt, string nextPrompts, IEnumerable<TrassenItem> trassenItems, GetElevationDelegate getElevation);
        
        public abstract Point3d? StartOnePointSelection(string prompt1);

        public abstract Point3d? StartNearestPointEntitySelection(string prompt1, out string handleOnPoint);

        public abstract Point3d[] StartTwoPointSelection(string prompt1, string prompt2);

        public abstract Point3d? StartOnePointRubberBandSelection(string prompt, Point3d startPoint);

        public abstract CadLine StartTwoConnectedPointSelection(string prompt, string layerId = null, Point3d? startPoint = null);

        /// <summary>
        /// Returns a tuple of an optional point and a flag. The cancel delegate is optional.
        /// </summary>
        public abstract (Point3d?, bool) StartConnectedPointSelection(string prompt, Color color, Point3d startPointInWorldCoordinates,
            CancelDelegate cancelDelegate = null);

        public abstract BoundingBox StartFrameCreation(string prompt1, string prompt2);
        
        public abstract PickBoxSelectionResult StartPickBoxSelection(string prompt);

        public abstract CadHandleCollection StartMultipleSelection(string prompt);

        public abstract CadHandle StartSingleSelection(string prompt);

        public abstract CadHandleCollection StartCrossingBoxSelection(string prompt1, string prompt2);

        /// <summary>
        /// Window selections return arrays of handles, while the other multi-object selections
        /// return a CadHandleCollection.
        /// </summary>
        public abstract CadHandle[] GetUserWindowSelection(string prompt1, string prompt2, bool crossingMode);
        
        public abstract CadHandle[] GetWindowSelection(BoundingBox boundingBox, bool crossingMode);

        public abstract CadPolyLine StartPolyLineCreation(string promptFirstPoint, string promptNextPoint);
        
        /// <summary>
        /// UseDocumentScaleFactor defaults to true.
        /// </summary>
        public abstract double? MeasureLength(string prompt, bool UseDocumentScaleFactor = true);

        public abstract void InsertXRef();
        public abstract void DrawLine();
        public abstract void InsertMultitext();
        public abstract void EditMultitext();
        /// <summary>
        /// The resultDict is string to string and is filled as an out parameter next to the bool
        /// result.
        /// </summary>
        public abstract bool StartCopyHandles(IEnumerable<string> handles, out Dictionary<string, string> resultDict,
            Point3d? startPointInWorldCoordinates = null);
        public abstract bool StartMoveHandles(IEnumerable<string> handles, Point3d? startPointInWorldCoordinates = null);
        public abstract bool StartJointStretchHandles(IEnumerable<string> handlesToStretch, IEnumerable<Point3d[]> joints, Point3d? startPointInWorldCoordinates=null);
        public abstract bool StartCrossingWindowStretch(IEnumerable<string> handlesToStretch, BoundingBox crossingWindow, Point3d startPointInWorldCoordinates);
        
        public abstract CadInfiniteLine StartInfiniteLine(string prompt);
        public abstract void InsertLine();
    }
}

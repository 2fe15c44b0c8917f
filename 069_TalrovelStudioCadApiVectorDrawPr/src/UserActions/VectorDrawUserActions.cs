/*
 * Runs the application's interactive picks on a VectorDraw document. Each pick helper shows a
 * prompt, waits on VectorDraw's action utility and then clears the prompt. Points are converted
 * through the drawing scale: multiplied on the way into VectorDraw and divided on the way out. The
 * larger actions are built from a few steps: the point pick, the rubber-band pick from a previous
 * point, and the entity and selection picks. These are chained for two-point, frame, polyline and
 * multiline input. All block-reference overloads end in one method, which sets the reference's
 * position and may add it to the drawing. Private helpers turn handle strings into selections and
 * selections into handles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Teigha.Geometry;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.UserActions
{
    /// <summary>
    /// The interactive actions on a VectorDraw document: the user picks points and objects in the drawing
    /// with VectorDraw's prompts. Points are handed out in application units (VectorDraw's drawing units
    /// divided by the drawing scale). Every action gives null, false or an empty result when the user
    /// cancels.
    /// </summary>
    public class VectorDrawUserActions : CadUserActions
    {
        /// <summary>
        /// The concrete document, needed for vdDocument, DrawingInfo and
        /// FindFigureFromUndeletedHandle.
        /// </summary>
        private readonly VectorDrawDocument _document;
        /// <summary>
        /// Called once for each file pick, so every call gets a new dialog.
        /// </summary>
        private readonly Func<ITalrovelFileDialog> _fileDialogFactory;

        public VectorDrawUserActions(VectorDrawDocument document, Func<ITalrovelFileDialog> fileDialogFactory)
            : base(document.Drawing)
        {
            _document = document;
            _fileDialogFactory = fileDialogFactory;
        }

        private vdDocument VdDocument
        {
            get { return _document.vdDocument; }
        }

        /// <summary>
        /// Read on every access, so each conversion uses the drawing scale in force at that moment.
        /// </summary>
        private double Scale
        {
            get { return _document.DrawingInfo.DrawingScale; }
        }

        public override string InsertBlockFromFile(string fileName, bool insertMirrored = false)
        {
            // When the file gives no block, the method returns null before it asks the user for a
            // point.
            var block = VdDocument.Blocks.AddFromFile(fileName, false);
            if (block == null)
            {
                return null;
            }

            // The picked point stays in VectorDraw units and is used as the insertion point
            // without conversion, unlike the points handed out to callers.
            var point = GetUserPoint("Einfügepunkt: ");
            if (point == null)
            {
                return null;
            }

            var insert = new vdInsert();
            // The insert is tied to the document and given the document defaults before block,
            // point and scale are set, so these explicit values are applied last.
            insert.SetUnRegisterDocument(VdDocument);
            insert.setDocumentDefaults();
            insert.Block = block;
            insert.InsertionPoint = point;
            if (insertMirrored)
            {
                // An X scale of -1 mirrors the block along its X axis.
                insert.Xscale = -1;
            }

            // The insert is added to the active layout first and then updated, and only then is
            // its handle read.
            VdDocument.ActiveLayOut.Entities.AddItem(insert);
            insert.Update();
            return insert.Handle.ToStringValue();
        }

        /// <summary>
        /// The user selects objects, which are written as a block drawing to the path.
        /// </summary>
        public override bool CreateExternalBlock(string path)
        {
            var selection = GetUserSelection("Objekte wählen: ");
            // CmdWriteBlock runs only when the user made a selection; a cancelled selection gives
            // false without writing anything.
            return selection != null && VdDocument.CommandAction.CmdWriteBlock(path, selection);
        }

        public override bool CreateAndSaveUserBlock()
        {
            return VdDocument.CommandAction.CmdMakeBlock();
        }

        public override string GetDwgFileNameFromUser(string title, string initialDirectory)
        {
            var dialog = _fileDialogFactory();
            dialog.Title = title;
            dialog.InitialDirectory = initialDirectory;
            dialog.Filter = "Zeichnungen (*.dwg;*.dxf;*.vdml)|*.dwg;*.dxf;*.vdml";
            // ShowOpenFileDialog gives a nullable result; only true counts as a choice, and false
            // or null both give null.
            return dialog.ShowOpenFileDialog() == true ? dialog.FileName : null;
        }

        public override string TryInsertBlockReference(string prompt, CadBlockReference cadBlockReference, out Keys cancelKeyCode,
            double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true)
        {
            // Gives null when the placement is cancelled, and otherwise the reference's Handle as
            // it stands after the placement.
            if (!InsertBlockReference(prompt, cadBlockReference, out cancelKeyCode, rotationStepInDegree, insert, isMirrored, disableUndo))
            {
                return null;
            }

            return cadBlockReference.Handle;
        }

        public override bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, out Keys cancelKeyCode,
            double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true)
        {
            double rotation;
            // The rotation from the target overload is discarded here.
            return InsertBlockReference(prompt, cadBlockReference, out rotation, out cancelKeyCode, rotationStepInDegree, insert);
        }

        /// <summary>
        /// The user places the block reference at a point; it is added to the drawing when insert is set.
        /// </summary>
        public override bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, out double rotation,
            out Keys cancelKeyCode, double rotationStepInDegree = 0, bool insert = true)
        {
            // The rotation handed out is always the reference's RotationZ as it was; this method
            // does not rotate anything.
            rotation = cadBlockReference.RotationZ;
            // Escape is set before the pick so that a cancelled pick reports it, and it becomes
            // None only after a point was given.
            cancelKeyCode = Keys.Escape;
            var point = GetUserPoint(prompt);
            if (point == null)
            {
                return false;
            }

            cancelKeyCode = Keys.None;
            // The picked point is turned into application units. With scale 100, a pick at (250,
            // 400, 0) gives the position (2.5, 4, 0).
            cadBlockReference.Position = point.AsTeighaPoint().DivideBy(Scale);
            if (insert)
            {
                // When insert is false, only the position is set, and the reference is not added
                // to the drawing here.
                Drawing.CadObjects.Add(cadBlockReference);
            }

            return true;
        }

        public override InsertBlockReferenceResult InsertBlockReferenceAutoAlign(string prompt, CadBlockReference cadBlockReference,
            double rotationStepInDegree = 0, bool insert = true, Vector3d? symbolDirection = null, IEnumerable<string> allowedLayers = null,
            bool insertToCurrentLayer = false)
        {
            double rotation;
            Keys cancelKeyCode;
            var success = InsertBlockReference(prompt, cadBlockReference, out rotation, out cancelKeyCode, rotationStepInDegree, insert);
            // Success, rotation and cancel key come straight from the plain placement.
            return new InsertBlockReferenceResult(success, rotation, cancelKeyCode, false);
        }

        public override bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, double rotationStepInDegree = 0,
            bool insert = true)
        {
            double rotation;
            Keys cancelKeyCode;
            return InsertBlockReference(prompt, cadBlockReference, out rotation, out cancelKeyCode, rotationStepInDegree, insert);
        }

        public override bool InsertBlockReferenceOrtho(string prompt, CadBlockReference cadBlockReference, Point3d orthobasePoint,
            bool insert = true)
        {
            // The using block restores the earlier ortho mode when the insertion returns and also
            // when it throws.
            using (new OrthoSection(VdDocument))
            {
                return InsertBlockReference(prompt, cadBlockReference, 0, insert);
            }
        }

        /// <summary>
        /// The user draws the route point by point; each leg becomes one line per route item, at the height
        /// that getElevation gives.
        /// </summary>
        public override IEnumerable<CadLine> InsertMultiline(string firstPrompt, string nextPrompts, IEnumerable<Talrovel.Core.CadApi.Services.Trace.TrassenItem> trassenItems,
            GetElevationDelegate getElevation)
        {
            var lines = new List<CadLine>();
            // The polyline's points are already in application units, so no further conversion
            // follows.
            var polyLine = StartPolyLineCreation(firstPrompt, nextPrompts);
            if (polyLine == null)
            {
                return lines;
            }

            var points = polyLine.GetPoints();
            // Each leg between two consecutive points gives one line per route item. For example,
            // 3 points and 2 items give 2 legs × 2 = 4 lines.
            for (var i = 1; i < points.Length; i++)
            {
                foreach (var unused in trassenItems)
                {
                    // getElevation is called once for each line, so lines on the same leg may get
                    // different heights. The Z values of the picked points are replaced by that
                    // height.
                    var elevation = getElevation();
                    lines.Add(new CadLine(new Point3d(points[i - 1].X, points[i - 1].Y, elevation), new Point3d(points[i].X, points[i].Y, elevation)));
                }
            }

            return lines;
        }

        public override Point3d? StartOnePointSelection(string prompt1)
        {
            var point = GetUserPoint(prompt1);
            // A cancelled pick gives null through the null-conditional operator; otherwise the
            // point is divided by the scale.
            return point?.AsTeighaPoint().DivideBy(Scale);
        }

        public override Point3d? StartNearestPointEntitySelection(string prompt1, out string handleOnPoint)
        {
            handleOnPoint = null;
            vdFigure figure;
            gPoint point;
            // The prompt is shown only while getUserEntity waits and is cleared right after it.
            VdDocument.Prompt(prompt1);
            VdDocument.ActionUtility.getUserEntity(out figure, out point);
            VdDocument.Prompt(null);
            // Both the object and the point are needed, and when either is missing handleOnPoint
            // stays null.
            if (figure == null || point == null)
            {
                return null;
            }

            handleOnPoint = figure.Handle.ToStringValue();
            return point.AsTeighaPoint().DivideBy(Scale);
        }

        public override Point3d[] StartTwoPointSelection(string prompt1, string prompt2)
        {
            var first = StartOnePointSelection(prompt1);
            if (first == null)
            {
                return null;
            }

            // The second pick is rubber-banded from the first, and cancelling it drops the first
            // point too.
            var second = StartOnePointRubberBandSelection(prompt2, first.Value);
            return second == null ? null : new[] { first.Value, second.Value };
        }

        public override Point3d? StartOnePointRubberBandSelection(string prompt, Point3d startPoint)
        {
            VdDocument.Prompt(prompt);
            // The start point comes in application units and is scaled up for VectorDraw. With
            // scale 100, (1, 2) is shown at (100, 200), and the picked point is divided back.
            var point = VdDocument.ActionUtility.getUserPoint(startPoint.MultiplyBy(Scale).AsVdrawPoint()) as gPoint;
            VdDocument.Prompt(null);
            return point?.AsTeighaPoint().DivideBy(Scale);
        }

        public override CadLine StartTwoConnectedPointSelection(string prompt, string layerId = null, Point3d? startPoint = null)
        {
            // A given startPoint skips the first pick; otherwise the same prompt is shown for both
            // picks.
            var first = startPoint ?? StartOnePointSelection(prompt);
            if (first == null)
            {
                return null;
            }

            var second = StartOnePointRubberBandSelection(prompt, first.Value);
            if (second == null)
            {
                return null;
            }

            var line = new CadLine(first.Value, second.Value);
            // Without a layerId, the line keeps the layer that CadLine gives it by default.
            if (layerId != null)
            {
                line.LayerID = layerId;
            }

            return line;
        }

        public override (Point3d?, bool) StartConnectedPointSelection(string prompt, Color color, Point3d startPointInWorldCoordinates,
            CancelDelegate cancelDelegate = null)
        {
            var point = StartOnePointRubberBandSelection(prompt, startPointInWorldCoordinates);
            // The cancel delegate is asked only after a point was picked. A cancel gives (null,
            // true); otherwise the result is (point, false).
            var cancelled = point == null || (cancelDelegate != null && cancelDelegate());
            return (cancelled ? null : point, cancelled);
        }

        public override BoundingBox StartFrameCreation(string prompt1, string prompt2)
        {
            var points = StartTwoPointSelection(prompt1, prompt2);
            // The two picked points become opposite corners of the box, in the order they were
            // picked.
            return points == null ? null : new BoundingBox(points[0], points[1]);
        }

        public override PickBoxSelectionResult StartPickBoxSelection(string prompt)
        {
            string handle;
            var point = StartNearestPointEntitySelection(prompt, out handle);
            // Cancelling gives null; otherwise the result holds the handle and the point of the
            // picked object.
            return point == null ? null : new PickBoxSelectionResult(handle, point.Value, Drawing);
        }

        public override CadHandleCollection StartMultipleSelection(string prompt)
        {
            // A cancelled selection gives an empty collection, because ToHandles turns null into
            // an empty array.
            return ToHandleCollection(GetUserSelection(prompt));
        }

        public override CadHandle StartSingleSelection(string prompt)
        {
            string handle;
            var point = StartNearestPointEntitySelection(prompt, out handle);
            return point == null ? null : new CadHandle(handle);
        }

        public override CadHandleCollection StartCrossingBoxSelection(string prompt1, string prompt2)
        {
            // Always picks in crossing mode, so objects that only touch the window are included.
            return ToHandleCollection(GetUserWindowSelection(prompt1, prompt2, true));
        }

        public override CadHandle[] GetUserWindowSelection(string prompt1, string prompt2, bool crossingMode)
        {
            var first = GetUserPoint(prompt1);
            if (first == null)
            {
                // Cancelling the first corner gives an empty array, not null.
                return new CadHandle[0];
            }

            vdSelection selection;
            Box box;
            VdDocument.Prompt(prompt2);
            // VectorDraw lets the user drag the second corner from the first and fills the
            // selection.
            VdDocument.ActionUtility.getUserStartWindowSelection(crossingMode, first, out selection, out box);
            VdDocument.Prompt(null);
            return ToHandles(selection);
        }

        /// <summary>
        /// The objects whose extents lie in the box (crossing: touch it), the box given in application units.
        /// </summary>
        public override CadHandle[] GetWindowSelection(BoundingBox boundingBox, bool crossingMode)
        {
            var selection = new vdSelection();
            // The selection is tied to the document so that Select can find its objects.
            selection.SetUnRegisterDocument(VdDocument);
            // Both corners are scaled into VectorDraw units. With scale 100, the box (1,1)-(3,2)
            // selects in (100,100)-(300,200).
            selection.Select(crossingMode ? RenderSelect.SelectingMode.Crossing : RenderSelect.SelectingMode.Windowing,
                new gPoints { boundingBox.BottomLeft.MultiplyBy(Scale).AsVdrawPoint(), boundingBox.TopRight.MultiplyBy(Scale).AsVdrawPoint() });
            return ToHandles(selection);
        }

        /// <summary>
        /// The user picks the points of a polyline until a pick is cancelled; fewer than two points give null.
        /// </summary>
        public override CadPolyLine StartPolyLineCreation(string promptFirstPoint, string promptNextPoint)
        {
            var points = new List<Point3d>();
            var point = StartOnePointSelection(promptFirstPoint);
            // Each point is rubber-banded from the one before, and the loop ends at the first
            // cancelled pick, which is not added.
            while (point != null)
            {
                points.Add(point.Value);
                point = StartOnePointRubberBandSelection(promptNextPoint, point.Value);
            }

            // For example, picks A, B, C and a cancel give a three-point polyline, while picking
            // only A and cancelling gives null.
            return points.Count < 2 ? null : new CadPolyLine(points.ToArray());
        }

        public override double? MeasureLength(string prompt, bool UseDocumentScaleFactor = true)
        {
            var points = StartTwoPointSelection(prompt, prompt);
            if (points == null)
            {
                return null;
            }

            // The distance is taken between points already divided by the scale.
            var length = points[0].DistanceTo(points[1]);
            // When UseDocumentScaleFactor is true, the application-unit length is returned. When
            // it is false, the length is multiplied back by the scale.
            return UseDocumentScaleFactor ? length : length * Scale;
        }

        public override void InsertXRef()
        {
            var fileName = GetDwgFileNameFromUser("Externe Referenz einfügen", null);
            // A cancelled file dialog gives null, and then no xref is added.
            if (fileName != null)
            {
                VdDocument.CommandAction.CmdXref(fileName);
            }
        }

        public override void DrawLine()
        {
            VdDocument.CommandAction.CmdLine();
        }

        public override void InsertMultitext()
        {
            VdDocument.CommandAction.CmdMText();
        }

        public override void EditMultitext()
        {
            VdDocument.CommandAction.CmdEditText();
        }

        public override bool StartCopyHandles(IEnumerable<string> handles, out Dictionary<string, string> resultDict,
            Point3d? startPointInWorldCoordinates = null)
        {
            // The base point goes to the action without conversion, and after Execute the action
            // holds the map of copied handles.
            var action = new CopyHandleAndInsertUserAction(_document, handles) { BasePoint = startPointInWorldCoordinates };
            action.Execute();
            resultDict = action.CopiedHandles;
            // Only a non-null, non-empty map counts as success.
            return resultDict != null && resultDict.Any();
        }

        public override bool StartMoveHandles(IEnumerable<string> handles, Point3d? startPointInWorldCoordinates = null)
        {
            // Handles for which no figure is found are left out of the selection.
            var selection = ToSelection(handles);
            // The base point stays null when no start point is given; otherwise it is scaled into
            // VectorDraw units.
            var basePoint = startPointInWorldCoordinates?.MultiplyBy(Scale).AsVdrawPoint();
            // When no figure was found, the method returns false without starting CmdMove.
            return selection.Count > 0 && VdDocument.CommandAction.CmdMove(selection, basePoint, "USER");
        }

        public override bool StartJointStretchHandles(IEnumerable<string> handlesToStretch, IEnumerable<Point3d[]> joints,
            Point3d? startPointInWorldCoordinates = null)
        {
            // Delegates to StartMoveHandles with the same handles and start point.
            return StartMoveHandles(handlesToStretch, startPointInWorldCoordinates);
        }

        public override bool StartCrossingWindowStretch(IEnumerable<string> handlesToStretch, BoundingBox crossingWindow,
            Point3d startPointInWorldCoordinates)
        {
            // The window and the base point are both scaled into VectorDraw units before
            // CmdStretch runs.
            var scaled = crossingWindow.MultiplyBy(Scale);
            return VdDocument.CommandAction.CmdStretch(ToSelection(handlesToStretch),
                new gPoints { scaled.BottomLeft.AsVdrawPoint(), scaled.TopRight.AsVdrawPoint() },
                startPointInWorldCoordinates.MultiplyBy(Scale).AsVdrawPoint(), "USER");
        }

        public override CadInfiniteLine StartInfiniteLine(string prompt)
        {
            var points = StartTwoPointSelection(prompt, prompt);
            // The two picks give the two points the infinite line runs through.
            return points == null ? null : new CadInfiniteLine(points[0], points[1]);
        }

        public override void InsertLine()
        {
            DrawLine();
        }

        private gPoint GetUserPoint(string prompt)
        {
            VdDocument.Prompt(prompt);
            // The as cast turns any result that is not a gPoint into null, which callers treat as
            // a cancel.
            var point = VdDocument.ActionUtility.getUserPoint() as gPoint;
            VdDocument.Prompt(null);
            return point;
        }

        private vdSelection GetUserSelection(string prompt)
        {
            VdDocument.Prompt(prompt);
            // The selection comes back as VectorDraw gives it, and callers treat null as a cancel.
            var selection = VdDocument.ActionUtility.getUserSelection();
            VdDocument.Prompt(null);
            return selection;
        }

        private vdSelection ToSelection(IEnumerable<string> handles)
        {
            var selection = new vdSelection();
            foreach (var handle in handles)
            {
                // Handles for which no figure is found are skipped, so the selection may hold
                // fewer objects than there were handles.
                var figure = _document.FindFigureFromUndeletedHandle(handle);
                if (figure != null)
                {
                    selection.AddItem(figure);
                }
            }

            return selection;
        }

        private static CadHandle[] ToHandles(vdSelection selection)
        {
            // A null selection gives an empty array, so callers never get null from here.
            if (selection == null)
            {
                return new CadHandle[0];
            }

            // Each item is cast to vdFigure, and its handle is turned into a string.
            return selection.Cast<vdFigure>().Select(f => new CadHandle(f.Handle.ToStringValue())).ToArray();
        }

        private CadHandleCollection ToHandleCollection(IEnumerable<CadHandle> handles)
        {
            // The collection is bound to this drawing, and the handles are added in their
            // selection order.
            var collection = new CadHandleCollection(Drawing);
            collection.Add(handles);
            return collection;
        }

        private CadHandleCollection ToHandleCollection(vdSelection selection)
        {
            return ToHandleCollection(ToHandles(selection));
        }

        /// <summary>
        /// Switches ortho mode on for the time of a block insertion and back to what it was.
        /// </summary>
        private sealed class OrthoSection : IDisposable
        {
            /// <summary>
            /// The document whose ortho mode is switched and later restored.
            /// </summary>
            private readonly vdDocument _vdDocument;
            /// <summary>
            /// The ortho mode before the section began, written back on Dispose.
            /// </summary>
            private readonly bool _oldOrtho;

            public OrthoSection(vdDocument vdDocument)
            {
                _vdDocument = vdDocument;
                _oldOrtho = vdDocument.OrthoMode;
                // Ortho is switched on at construction, so it holds from the start of the using
                // block.
                vdDocument.OrthoMode = true;
            }

            public void Dispose()
            {
                // Restores the saved value, so ortho stays on after the section if it was already
                // on before.
                _vdDocument.OrthoMode = _oldOrtho;
            }
        }
    }
}

/*
 * Wraps a VectorDraw vdDocument behind the CadDocument base, so the rest of the program works with
 * string handles, undo blocks, selections and files without touching the library directly. The
 * constructor builds a VectorDrawDrawing around the vdDocument, takes its text styles, blocks,
 * objects and xrefs from it, and hooks the grip-selection, drawing-changed and engine-saving
 * events. Loading locks the drawing file with a shared read stream before opening it; saving
 * releases that stream and takes it again afterwards. Grip-selection changes flow through
 * RefreshHighlighting, which keeps _currentGripSelection in step with the highlighted figures and
 * reports the selected handles. Coordinates are divided by DrawingInfo.DrawingScale on the way out
 * and multiplied by it on the way in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Talrovel.Common.Exceptions;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.CadApi.VectorDraw;
using Talrovel.Core.CadApi.VectorDraw.Adapters;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.UserActions;
using Talrovel.Studio.Engine.DocumentModel;
using Teigha.Geometry;
using VectorDraw.Geometry;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using vdHatch = VectorDraw.Professional.vdFigures.vdPolyhatch;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    public class VectorDrawDocument : CadDocument
    {
        public const string BackupFileExtension = ".vdml.bak";
        /// <summary>
        /// Grip size in effect before the document became read-only. The IsReadOnly setter writes
        /// it when entering read-only and reads it back only when leaving, so the initial 10 is
        /// replaced before it is ever restored.
        /// </summary>
        private int _oldGripSize = 10;
        /// <summary>
        /// Set by OnGenericError while that handler is attached, which is from the start of loading
        /// until ResetInitialization. It is put into the message of the exception thrown when
        /// opening fails.
        /// </summary>
        internal string LastError;
        /// <summary>
        /// View directions handed to SetViewPortDiection: _vVisw goes to viewport 1 of both split
        /// layouts and _vVfront to viewport 2 of the four-way split. _vVfront points along negative
        /// Y.
        /// </summary>
        private readonly Vector _vVfront = new Vector(0.0, -1, 0.0);
        private readonly Vector _vVisw = new Vector(-0.57735027, -0.57735027, 0.57735027);
        /// <summary>
        /// The figures this class has highlighted, kept so that they can be unhighlighted when the
        /// grip selection changes; OnEscape also uses it to tell whether anything is still
        /// selected.
        /// </summary>
        private readonly List<vdFigure> _currentGripSelection;
        private readonly Func<ITalrovelFileDialog> _fileDialogFactory;
        private readonly VectorDrawDrawing _vectorDrawDrawing;
        private bool _isReadOnly;
        /// <summary>
        /// Held open with read access and FileShare.Read while the document is loaded. Other
        /// processes can then read the drawing but cannot write to it. Null while no lock is held.
        /// </summary>
        private FileStream _readonlyFileStream;
        /// <summary>
        /// Captured in the constructor, so a WPF Application must exist when the document is
        /// created. EngineDocument_Saving uses it to run split-layout removal on the UI thread.
        /// </summary>
        private readonly Dispatcher _controlDispatcher;

        /// <summary>
        /// Opens the file through CreateDocument while the base-constructor arguments are
        /// evaluated, so an unreadable file throws InvalidFileOperationException before any state
        /// is set up. No file-dialog factory is passed, so UserActions receives null.
        /// </summary>
        public VectorDrawDocument(IDwgDocument document)
            : this(new VectorDrawApplication(null), document,
                CreateDocument(document.FileName), null)
        {
        }

        public VectorDrawDocument(CadApplication vdApplication, IDwgDocument engineDocument, vdDocument document,
            Func<ITalrovelFileDialog> fileDialogFactory) : base(vdApplication, engineDocument)
        {
            _controlDispatcher = System.Windows.Application.Current.Dispatcher;
            _fileDialogFactory = fileDialogFactory;
            // Must come before any use of the vdDocument property, which reads the document back
            // from this drawing; the event hooks that follow depend on it.
            _vectorDrawDrawing = new VectorDrawDrawing(document, engineDocument.DrawingInfo);
            _vectorDrawDrawing.DrawingChanged += _vectorDrawDrawing_DrawingChanged;

            vdDocument.GripSelectionModified += _vdDocument_GripSelectionModified;
            vdDocument.EnableToolTips = true;
            engineDocument.Saving += EngineDocument_Saving;

            TextStyles = _vectorDrawDrawing.TextStyles;
            Blocks = _vectorDrawDrawing.Blocks;
            CadObjects = _vectorDrawDrawing.CadObjects;
            CadXrefs = _vectorDrawDrawing.CadXrefs;
            CommandLine = new VectorDrawCommandLine(this);
            Properties = new VectorDrawProperties(this);
            CadCommands = new VectorDrawCommands(this);
            Printer = new VectorDrawPrinter(this);
            _currentGripSelection = new List<vdFigure>();
        }

        public override IDrawing Drawing
        {
            get { return _vectorDrawDrawing; }
        }

        public override bool IsReadOnly
        {
            get { return _isReadOnly; }
            // Acts only when the value really changes, so the grip-point handler is never attached
            // twice or detached without having been attached. Entering read-only saves the grip
            // size, sets it to 0 and cancels every grip-point request; leaving restores the size
            // and removes the handler.
            set
            {
                if (_isReadOnly != value)
                {
                    _isReadOnly = value;
                    if (_isReadOnly)
                    {
                        _oldGripSize = Properties.GripSize;
                        Properties.GripSize = 0;
                        vdDocument.OnGetGripPoints += _vectorDrawDocument_OnGetGripPoints;
                    }
                    else
                    {
                        Properties.GripSize = _oldGripSize;
                        vdDocument.OnGetGripPoints -= _vectorDrawDocument_OnGetGripPoints;
                    }

                    OnPropertyChanged("IsReadOnly");
                }
            }
        }

        /// <summary>
        /// Inverts the DISABLE bit of the object-snap mode. OSNAP is true while DISABLE is clear,
        /// and setting OSNAP false sets DISABLE without touching the other snap bits.
        /// </summary>
        public bool OSNAP
        {
            get { return !GetSnapMode(OsnapMode.DISABLE); }
            set { SetSnapMode(OsnapMode.DISABLE, !value); }
        }

        public override string RecoveryFileName
        {
            // For example, FileName "plan.vdml" gives "plan.vdml.vdml.bak".
            get { return FileName + BackupFileExtension; }
        }

        public bool SNAP
        {
            // The getter reports false when no document is present, but the setter reads
            // vdDocument directly. PropertyChanged is raised only when the value actually changes.
            get { return vdDocument?.SnapMode ?? false; }
            set
            {
                if (value != vdDocument.SnapMode)
                {
                    vdDocument.SnapMode = value;
                    OnPropertyChanged("SNAP");
                }
            }
        }

        public override ICadUserActions UserActions
        {
            // Each read creates a new VectorDrawUserActions, so callers share no state through
            // this property.
            get { return new VectorDrawUserActions(this, _fileDialogFactory); }
        }

        public vdDocument vdDocument
        {
            get { return _vectorDrawDrawing.VdDocument; }
        }

        public override void AddBitmap(string fileName, Point3d insertionPointBottomLeft, double imageWidthInMeter, double rotation)
        {
            _vectorDrawDrawing.AddBitmap(fileName, insertionPointBottomLeft, imageWidthInMeter, rotation);
        }

        public override bool BeginUndoBlock()
        {
            return _vectorDrawDrawing.BeginUndoBlock();
        }

        /// <summary>
        /// Switches EnableAutoGripOn off and straight back on. Afterwards the flag is always true,
        /// whatever it was before the call.
        /// </summary>
        public override void ClearSelectedHandles()
        {
            vdDocument.EnableAutoGripOn = false;
            vdDocument.EnableAutoGripOn = true;
        }

        public override void ClearUndoStack()
        {
            vdDocument.Model.UndoHistory.Clear();
        }

        public override void Copy()
        {
            vdDocument.CommandAction.CmdCopy(null, null, null);
        }

        public override CadFilter CreateFilter()
        {
            return _vectorDrawDrawing.CreateFilter();
        }

        /// <summary>
        /// A filter for the objects on the given layers (the CAD editor erases its markers with it).
        /// </summary>
        public CadFilter CreateFilter(params string[] layers)
        {
            return _vectorDrawDrawing.CreateFilter(layers);
        }

        public override void DisableRedrawAndActions()
        {
            _vectorDrawDrawing.DisableRedrawAndActions();
        }

        public override void DisableUndo()
        {
            _vectorDrawDrawing.DisableUndo();
        }

        public override void EnableRedrawAndActions()
        {
            _vectorDrawDrawing.EnableRedrawAndActions();
        }

        public override void EnableUndo()
        {
            // Pops one level of the library's undo-enable stack, so each call is meant to balance
            // one earlier disabling push.
            vdDocument.UndoHistory.PopEnable();
        }

        public override bool EndUndoBlock()
        {
            return _vectorDrawDrawing.EndUndoBlock();
        }

        public override void Erase()
        {
            vdDocument.CommandAction.CmdErase(null);
        }

        public override bool ExplodeHandle(string handle, bool eraseOriginal = true)
        {
            return _vectorDrawDrawing.ExplodeHandle(handle, eraseOriginal);
        }

        public override void Extend()
        {
            vdDocument.CommandAction.CmdExtend(null, null);
        }

        public override void Focus()
        {
            Activate();
        }

        public override BoundingBox GetBoundingBox(string cadHandle)
        {
            return _vectorDrawDrawing.GetBoundingBox(cadHandle);
        }

        /// <summary>
        /// Takes the bounding box of the active layout's entities in drawing units and divides it
        /// by the drawing scale. With scale 100 and entities from (200,300) to (500,600), the
        /// result is (2,3) to (5,6); with addOrigin it is (0,0) to (5,6), because the origin is
        /// added before dividing.
        /// </summary>
        public override BoundingBox GetDrawingExtends(bool addOrigin = false)
        {
            var scaledBb = vdDocument.ActionLayout.Entities.GetBoundingBox(true, true);

            if (addOrigin)
            {
                scaledBb.AddPoint(Point3d.Origin.AsVdrawPoint());
            }
            return scaledBb.AsCadBoundingBox().DivideBy(DrawingInfo.DrawingScale);
        }

        public override BoundingBox GetDrawingExtends()
        {
            return Drawing.GetDrawingExtends();
        }

        /// <summary>
        /// An iterator: the grip selection is read when enumeration begins, not when the method is
        /// called, and each figure handle is yielded as its string value.
        /// </summary>
        public override IEnumerable<string> GetSelectedHandles()
        {
            vdSelection tempsel = vdDocument.GetGripSelection();
            for (int i = 0; i < tempsel.Count; i++)
            {
                yield return tempsel[i].Handle.ToStringValue();
            }
        }

        public override Matrix3d GetUcs()
        {
            return vdDocument.ActionLayout.User2WorldMatrix.AsTheigaMatrix();
        }

        /// <summary>
        /// Returns null when the handle finds no figure, when the figure has no "INFO" property, or
        /// when that property is not a string.
        /// </summary>
        public override string GetXPropertyInfo(string handle)
        {
            var figure = vdDocument.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;
            if (figure != null)
            {
                return figure.XProperties["INFO"] as string;
            }
            return null;
        }

        /// <summary>
        /// An interactive command in two picks: a source figure, then target figures. If either
        /// pick is cancelled it returns with the prompt cleared, and with the source unhighlighted
        /// in the second case. Only layer, line type, line-type scale and line weight are copied to
        /// the targets.
        /// </summary>
        public override void MatchProperties()
        {
            vdDocument.Prompt("Quellobjekt wählen");
            vdFigure source;
            gPoint gPoint;
            vdDocument.ActionUtility.getUserEntity(out source, out gPoint);
            if (source == null)
            {
                vdDocument.Prompt("");
                return;
            }

            // The source stays highlighted while the targets are picked, so the user can see what
            // is being matched.
            source.HighLight = true;
            vdDocument.Redraw(true);

            vdDocument.Prompt("Zielobjekt(e) wählen");
            // Targets are picked through the ActionUtility of the layout returned by
            // GetSaveLayout, not through the document's own ActionUtility used for the source
            // pick.
            var selection = vdDocument.GetSaveLayout().ActionUtility.getUserSelection();
            vdDocument.Prompt("");
            if (selection == null)
            {
                source.HighLight = false;
                return;
            }

            foreach (vdFigure figure in selection)
            {
                figure.Layer = source.Layer;
                figure.LineType = source.LineType;
                figure.LineTypeScale = source.LineTypeScale;
                figure.LineWeight = source.LineWeight;
                figure.Update();
            }
            source.HighLight = false;
            vdDocument.Redraw(false);
        }

        public override void Mirror()
        {
            vdDocument.CommandAction.CmdMirror(null, null, null, null);
        }

        public override void Move()
        {
            vdDocument.CommandAction.CmdMove(null, null, null);
        }

        /// <summary>
        /// Moves grip points 0 and 4 of the figure by the given vector, scaled into drawing units.
        /// With scale 100, a translation of (0.5, 0, 0) moves the grips by 50 units in X. An
        /// unknown handle does nothing.
        /// </summary>
        public override void MoveAtGripPoint(string handle, Vector3d translationVector)
        {
            var figure = vdDocument.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;
            if (figure != null)
            {
                figure.Invalidate();
                figure.MoveGripPointsAt(new Int32Array(new[] { 0, 4 }), translationVector.X * DrawingInfo.DrawingScale, translationVector.Y * DrawingInfo.DrawingScale, translationVector.Z * DrawingInfo.DrawingScale);
                figure.Invalidate();
                figure.Update();
            }
        }

        /// <summary>
        /// Copies one selection over and over from a single base point until a copy command returns
        /// false. After each copy the view is redrawn, except when the very first copy fails, in
        /// which case the method returns at once.
        /// </summary>
        public override void MultipleCopy()
        {
            bool repeatCmd = true;
            if (!vdDocument.CommandAction.CmdSelect("USER"))
            {
                vdDocument.Prompt("Befehl:");
                return;
            }

            // The selection made by CmdSelect is read back through its name in the document's
            // selection sets. A null set passes this check and is handed on to CmdCopy, while an
            // empty set ends the command without resetting the prompt.
            vdSelection selSet = vdDocument.Selections.FindName("VDRAW_PREVIOUS_SELSET");
            if (selSet != null && selSet.Count < 1) return;
            vdDocument.Prompt("Basispunkt oder Verschiebung: ");
            gPoint basePoint = vdDocument.ActionUtility.getUserPoint() as gPoint;
            if (basePoint == null)
            {
                vdDocument.Prompt("Befehl:");
                return;
            }
            int i = 0;
            while (repeatCmd)
            {
                repeatCmd = vdDocument.CommandAction.CmdCopy(selSet, basePoint, "USER");
                // The non-short-circuit & still gives a plain logical AND here: only a failure on
                // the first pass (i == 0) returns early. A failure on a later pass lets the loop
                // end and reset the prompt below.
                if (i == 0 & !repeatCmd)
                {
                    vdDocument.Prompt("Befehl:");
                    return;
                }
                i++;
                vdDocument.Redraw(true);
            }

            vdDocument.Prompt("Befehl:");
        }

        /// <summary>
        /// The order matters: the error handler is attached first so that LastError receives the
        /// reason for an open failure, and the file is locked before Open reads it. On failure,
        /// ResetInitialization detaches the handler and releases the lock before the exception is
        /// thrown.
        /// </summary>
        public override void OnDocumentTypeProviderLoadedDocument()
        {
            vdDocument.GenericError += OnGenericError;

            string fileName = EngineDocument.FileName;
            SetFileModeToReadOnly(fileName);
            if (!vdDocument.Open(fileName))
            {
                ResetInitialization();
                throw new InvalidUserOperationException("Die Zeichnung '" + fileName + "' konnte nicht geöffnet werden. (" + LastError + ")",false);
            }

            // Runs only after a successful open, so the dimensions it processes are the ones just
            // loaded.
            AdjustDimensioning();

            vdDocument.GlobalRenderProperties.SelectionPreview = vdRenderGlobalProperties.SelectionPreviewFlags.None;
        }

        public override void OnEscape()
        {
            // Announces an empty selection only when nothing is highlighted; while figures are
            // still highlighted, Escape raises no selection event.
            if (!_currentGripSelection.Any())
            {
                InvokeSelectionChanged(Enumerable.Empty<string>());
            }
        }

        public override void Prompt(string promptText = null)
        {
            // A null argument restores the default command prompt.
            vdDocument.Prompt(promptText ?? "Befehl:");
        }

        public override void Regenerate()
        {
            vdDocument.CommandAction.RegenAll();
        }

        public override void Redraw()
        {
            vdDocument.Redraw(true);
        }

        public override void RemoveXProperty(string handle)
        {
            var figure = vdDocument.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;
            if (figure != null)
            {
                figure.XProperties.RemoveItem(figure.XProperties.FindName("INFO"));
            }
        }

        public void ResetReadOnlyFileMode()
        {
            if (_readonlyFileStream != null)
            {
                _readonlyFileStream.Close();
                _readonlyFileStream = null;
            }
        }

        public override void Rotate()
        {
            vdDocument.CommandAction.CmdRotate(null, null, null);
        }

        /// <summary>
        /// Saves a copy to a temporary .vdml file and then moves it to the recovery name in the
        /// background, so the method returns before the recovery file is in place. SaveAs changes
        /// the document's file name and modified flag, so both are restored afterwards; the
        /// document keeps pointing at the user's file and keeps its unsaved state. BackupOnSave is
        /// set false and stays false after the call.
        /// </summary>
        public override void SaveAsRecoveryFile(string recoveryFileName)
        {
            using (new IgnoreCadDocumentModificationsSection(Drawing, false))
            {
                OnDrawingSaveAsRecoveryFile(recoveryFileName);
                // The document is saved to a temp file first and then moved, so a save that fails
                // never leaves a half-written recovery file. GetTempFileName also creates an empty
                // file without the ".vdml" suffix, and that file is deleted right away.
                string tempBaseFileName = Path.GetTempFileName();
                string tempFileName = tempBaseFileName + ".vdml";
                File.Delete(tempBaseFileName);

                bool modified = vdDocument.IsModified;

                vdDocument.BackupOnSave = false;
                var currentFileName = vdDocument.FileName;
                bool saveSucceeded = vdDocument.SaveAs(tempFileName);
                vdDocument.FileName = currentFileName;
                vdDocument.IsModified = modified;

                if (saveSucceeded)
                {
                    lock (this)
                    {
                        // The delete and move run on a worker thread. The lock is taken again
                        // around the file operations, so two recovery saves in quick succession
                        // cannot overlap.
                        Task.Factory.StartNew(() =>
                        {
                            lock (this)
                            {
                                File.Delete(recoveryFileName);
                                File.Move(tempFileName, recoveryFileName);
                            }
                        });
                    }
                }
            }
        }

        public override void SendEscape()
        {
            vdDocument.CommandAction.Cancel1();
        }

        public void SetFileModeToReadOnly(string fileName)
        {
            // Replaces the stored stream with a new read lock on the given file. File.Open throws
            // if the file does not exist or cannot be opened for reading with FileShare.Read.
            _readonlyFileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// Replaces the grip selection with the given handles. Grips of the old selection are
        /// hidden, and the selection is emptied with its event detached. Duplicates are removed,
        /// and every handle but the last is added inside a DisableRedrawAndActionsSection. The last
        /// one is added after the section ends, so its change is handled with redraw and actions
        /// back on. Handles [A,B,A,C] become [A,B,C]: A and B go in inside the section, C outside.
        /// An empty input adds nothing, because Take(-1) yields nothing and lastHandle is null.
        /// </summary>
        public override void SetSelectedHandles(IEnumerable<CadHandle> handlesToSelect)
        {
            vdSelection gripSelection = vdDocument.GetGripSelection();

            foreach (var grip in gripSelection)
            {
                var figure = grip as vdFigure;

                if (figure != null)
                {
                    figure.ShowGrips = false;
                }
            }

            RemoveGripSelection();
            // gripSelection is the same object RemoveGripSelection has just emptied, so
            // SelectHandle adds figures straight back into the document's grip selection.
            var handles = handlesToSelect.Distinct().ToArray();
            var lastHandle = handles.LastOrDefault();
            using (new DisableRedrawAndActionsSection(Drawing))
            {
                foreach (var handle in handles.Take(handles.Length - 1))
                {
                    SelectHandle(handle, gripSelection);
                }
            }
            if (lastHandle != null)
            {
                SelectHandle(lastHandle, gripSelection);
            }
        }

        public override void SetUcs(Matrix3d ucsMatrix)
        {
            vdDocument.ActionLayout.UCS(ucsMatrix.AsVdrawMatrix());
        }

        /// <summary>
        /// Each split style maps to a fixed layout name. Any earlier split layouts are removed
        /// before a new one is added, so this method leaves at most one split layout in the
        /// document. Split2Horizontal and Split3Vertical leave the layouts unchanged.
        /// </summary>
        public override void SetViewPort(ViewportType viewportType)
        {
            var splitViewPortNameDict =
             new Dictionary<vdLayoutSplit.SplitStyleEnum, string>
                 {
                    {vdLayoutSplit.SplitStyleEnum.TwoVerticalEqual, "_splitView1"},
                    {vdLayoutSplit.SplitStyleEnum.FourEqual, "_splitView2"},
                 };

            void RemoveAllSplitViewIfExists()
            {
                // The model is activated before any split layout is removed, so the active layout
                // is never one that is about to be deleted.
                vdDocument.ActiveLayOut = vdDocument.Model;

                foreach (KeyValuePair<vdLayoutSplit.SplitStyleEnum, string> keyValue in splitViewPortNameDict)
                {
                    var curViewportName = keyValue.Value;
                    var split = vdDocument.LayOuts.OfType<vdLayoutSplit>().FirstOrDefault(l =>
                        l.Name.Equals(curViewportName, StringComparison.InvariantCultureIgnoreCase));
                    if (split != null)
                    {
                        vdDocument.LayOuts.RemoveItem(split);
                    }
                }
            }

            vdLayoutSplit CreateLayoutSplit(vdLayoutSplit.SplitStyleEnum splitStyle)
            {
                var viewName = splitViewPortNameDict[splitStyle];

                RemoveAllSplitViewIfExists();

                var split = new vdLayoutSplit(vdDocument, viewName, splitStyle);
                vdDocument.LayOuts.AddItem(split);
                return split;
            }

            vdLayoutSplit layoutSplit;

            switch (viewportType)
            {
                case ViewportType.Single:
                    RemoveAllSplitViewIfExists();
                    break;
                case ViewportType.Split2Vertical:
                    layoutSplit = CreateLayoutSplit(vdLayoutSplit.SplitStyleEnum.TwoVerticalEqual);
                    vdDocument.ActiveLayOut = layoutSplit;
                    // Only the viewports at entity indexes 1 and, for the four-way split, 2 are
                    // turned. The other viewports keep the view the split was created with.
                    SetViewPortDiection(1, layoutSplit, _vVisw);
                    break;
                case ViewportType.Split4Equal:
                    layoutSplit = CreateLayoutSplit(vdLayoutSplit.SplitStyleEnum.FourEqual);
                    vdDocument.ActiveLayOut = layoutSplit;
                    SetViewPortDiection(1, layoutSplit, _vVisw);
                    SetViewPortDiection(2, layoutSplit, _vVfront);
                    break;
                case ViewportType.Split2Horizontal:
                case ViewportType.Split3Vertical:
                    break;
            }
        }

        public override void SetXProperty(string handle, string info)
        {
            var figure = vdDocument.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;
            if (figure != null)
            {
                figure.XProperties["INFO"] = info;
            }
        }

        public override void Stretch()
        {
            vdDocument.CommandAction.CmdStretch("USER", null, null, null);
        }

        /// <summary>
        /// Returns false only when the document has no model layout; otherwise the model becomes
        /// the active layout.
        /// </summary>
        public override bool SwitchToModelSpace()
        {
            var vdDocModel = vdDocument.Model;
            if (vdDocModel == null) return false;
            vdDocument.ActiveLayOut = vdDocModel;
            return true;
        }

        private void SetSystemVar(string sysVarName, double value)
        {
        }

        public override bool UndoLastOperation()
        {
            return _vectorDrawDrawing.UndoLastOperation();
        }

        /// <summary>
        /// Returns null for an unknown handle, for an object that is not a figure, and for a figure
        /// marked Deleted, so callers never work on erased objects.
        /// </summary>
        internal vdFigure FindFigureFromUndeletedHandle(string handle)
        {
            vdFigure vectorDrawFigure = vdDocument.Document.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;
            if (vectorDrawFigure == null ||  vectorDrawFigure.Deleted) return null;
            return vectorDrawFigure;
        }

        /// <summary>
        /// Picks an adapter by the exact runtime type of the figure. Subclasses of the listed types
        /// do not match, and any other type gives null instead of an exception. The adapter is
        /// given the drawing scale before it builds the object, and doNotUseScaleFactor is passed
        /// on unchanged.
        /// </summary>
        internal CadGraphicObject TryCreateCadObjectFromFigure(vdFigure figure, bool doNotUseScaleFactor)
        {
            VectorDrawAdapter vectorDrawAdapter;
            var type = figure.GetType();
            if (type == typeof(vdInsert))
            {
                vectorDrawAdapter = new VectorDrawBlockReference();
            }
            else if (type == typeof(vdLine))
            {
                vectorDrawAdapter = new VectorDrawLine();
            }
            else if (type == typeof(vdCircle))
            {
                vectorDrawAdapter = new VectorDrawCircle();
            }
            else if (type == typeof(vdEllipse))
            {
                vectorDrawAdapter = new VectorDrawEllipse();
            }
            else if (type == typeof(vdPolyline))
            {
                vectorDrawAdapter = new VectorDrawPolyLine();
            }
            else if (type == typeof(vdRect))
            {
                vectorDrawAdapter = new VectorDrawRect();
            }
            else if (type == typeof(vdText))
            {
                vectorDrawAdapter = new VectorDrawText();
            }
            else if (type == typeof (vdMText))
            {
                vectorDrawAdapter = new VectorDrawMultiText();
            }
           else if (type == typeof(vdAttribDef))
            {
                vectorDrawAdapter = new VectorDrawAttribute();
            }
            else if (type == typeof(vdPoint))
            {
                vectorDrawAdapter = new VectorDrawPoint();
            }
            else if (type == typeof(vdHatch))
            {
                vectorDrawAdapter = new VectorDrawHatch();
            }
            else if (type == typeof(vdLeader))
            {
                vectorDrawAdapter = new VectorDrawLeader();
            }
            else if (type == typeof(vdArc))
            {
                vectorDrawAdapter = new VectorDrawArc();
            }
            else
            {
                return null;
            }

            vectorDrawAdapter.ScaleFactor = DrawingInfo.DrawingScale;
            return vectorDrawAdapter.CreateGraphicObject(Drawing, figure,doNotUseScaleFactor);
        }

        /// <summary>
        /// The read lock is released first, so the target file can be written. An existing
        /// non-empty target is first copied to "&lt;name&gt;.~bak", overwriting any earlier backup;
        /// an empty file is not backed up. The finally block locks the file named by FileName
        /// again, even when saving throws.
        /// </summary>
        protected override void InternalSaveAs(string filename)
        {
            ResetReadOnlyFileMode();
            try
            {
                if (File.Exists(filename))
                {
                    var fi = new FileInfo(filename);
                    if (fi.Length > 0)
                    {
                        File.Copy(filename,filename+".~bak",true);
                    }
                }

                vdDocument.BackupOnSave = false;
                vdDocument.FileProperties.SaveImagePreview = true;

                bool ok;
                // Any name ending in "dwg", in any letter case, takes the DWG path; every other
                // name is saved in the library's own format.
                if (filename.EndsWith("dwg", StringComparison.CurrentCultureIgnoreCase))
                {
                    var previewImage = vdDocument.FileProperties.GetPreviewImage();
                    // A DWG file gets a preview image: when the document has none, the bitmap of
                    // the active layout's graphics context is used, if that context exists.
                    if (previewImage == null)
                    {
                        if (vdDocument.ActiveLayOut.Render.GraphicsContext != null)
                        {
                            previewImage = vdDocument.ActiveLayOut.Render.GraphicsContext.MemoryBitmap;
                            vdDocument.FileProperties.SetPreviewImage(previewImage);
                        }
                    }

                    var splitModels = vdDocument.LayOuts.OfType<vdLayoutSplit>().ToArray();
                    if (splitModels.Any())
                    {
                        // Splitview kann beim DWG speichern Speicherfehler (beim Laden) verursachen

                        if (vdDocument.ActiveLayOut is vdLayoutSplit)
                        {
                            vdDocument.ActiveLayOut = vdDocument.Model;
                        }

                        // These split layouts are removed from the open document itself, not just
                        // from the saved file, so they are gone after the save.
                        foreach (var splitModel in splitModels)
                        {
                            vdDocument.LayOuts.RemoveItem(splitModel);
                        }
                    }
             
                    ok = vdxFcnv.ConversionUtilities.SaveDwg(vdDocument, filename);
                }
                else
                {
                    ok = vdDocument.SaveAs(filename);
                }

                if (!ok)
                {
                    throw new InvalidUserOperationException(
                        $"'{filename}' konnte nicht gespeichert werden.\n(Ist die Datei in einer anderen CAD Anwendung geöffnet?)", false);
                }
            }
            finally
            {
                SetFileModeToReadOnly();
            }
        }

        protected override void OnDrawingClosed()
        {
            base.OnDrawingClosed();
            ResetInitialization();
        }

        private static vdDocument CreateDocument(string fileName)
        {
            // Opens the file in a temporary document component and records the last GenericError
            // message while Open runs. The handler is detached right after Open, so later errors
            // are not captured here. On failure the recorded message goes into the exception text.
            using (var docComponent = new vdDocumentComponent())
            {
                var lastError = string.Empty;
                vdDocument.GenericErrorEventHandler handler = (sender, membername, errormessage) => { lastError = errormessage; };
                docComponent.Document.GenericError += handler;
                var ok = docComponent.Document.Open(fileName);
                docComponent.Document.GenericError -= handler;

                if (!ok)
                {
                    throw new InvalidFileOperationException("Die Datei " + fileName + " konnte nicht geöffnet werden. (Ursache: " + lastError + ").");
                }

                return docComponent.Document;
            }
        }

        private void _vdDocument_GripSelectionModified(object sender, vdLayout layout, vdSelection gripSelection)
        {
            RefreshHighlighting(gripSelection);
        }

        /// <summary>
        /// Attached only while the document is read-only; it cancels every grip-point request, so
        /// no figure offers grips to drag.
        /// </summary>
        private void _vectorDrawDocument_OnGetGripPoints(object sender, gPoints gripPoints, ref bool cancel)
        {
            cancel = true;
        }

        private void _vectorDrawDrawing_DrawingChanged(object sender, EventArgs e)
        {
            // Only moves the engine's Modified flag from false to the document's state. Once the
            // flag is true, this handler never clears it.
            if (!EngineDocument.Modified)
            {
                EngineDocument.Modified = vdDocument.IsModified;
            }
        }

        /// <summary>
        /// Builds a selection that is not registered with the document, filters it by the type name
        /// "vdDimension", and sets UserBlock to null on each dimension found.
        /// </summary>
        private void AdjustDimensioning()
        {
            var vdselection = new vdSelection("dimselset");
            vdselection.SetUnRegisterDocument(vdDocument);
            vdFilterObject filter = new vdFilterObject();
            filter.Types.AddItem("vdDimension");
            vdselection.FilterSelect(filter);
            foreach (var dim in vdselection)
            {
                if (dim!=null && dim is vdDimension d)
                {
                    d.UserBlock = null;
                }
            }

        }

        private void EngineDocument_Saving(object sender, DocumentEventArgs e)
        {
            // The Saving event can come from any thread. Dispatcher.Invoke blocks until the UI
            // thread has removed the split layouts, so they are gone before the save goes on.
            _controlDispatcher.Invoke(EngineDocument_Saving_UsingUiThread);
        }

        private void EngineDocument_Saving_UsingUiThread()
        {
            var splitModels = vdDocument.LayOuts.OfType<vdLayoutSplit>().ToArray();
            if (splitModels.Any())
            {
                // Splitview kann beim DWG speichern Speicherfehler (beim Laden) verursachen
                vdDocument.ActiveLayOut = vdDocument.Model;
                foreach (var splitModel in splitModels)
                {
                    vdDocument.LayOuts.RemoveItem(splitModel);
                }
            }
        }

        /// <summary>
        /// True only when every bit of mode is set in the document's snap mode. With no document it
        /// reports false.
        /// </summary>
        private bool GetSnapMode(OsnapMode mode)
        {
            var doc = vdDocument;
            if (doc == null) return false;
            return (doc.osnapMode & mode) == mode;
        }

        /// <summary>
        /// Undo is disabled around the highlighting, and PopEnable runs in finally, so highlight
        /// changes never enter the undo history, even on failure. The previous highlight is cleared
        /// first, then every figure in the new selection is highlighted, recorded and reported by
        /// handle.
        /// </summary>
        private void HighLightGripSelection(vdSelection gripSelection)
        {
            vdDocument.UndoHistory.PushEnable(false);
            try
            {
                if (_currentGripSelection.Any())
                {
                    UnHighLightGripSelection();
                }

                var newSelection = new List<string>();
                foreach (vdFigure figure in gripSelection)
                {
                    figure.HighLight = true;
                    _currentGripSelection.Add(figure);
                    newSelection.Add(figure.Handle.ToStringValue());
                }

                vdDocument.Redraw(false);

                InvokeSelectionChanged(newSelection);
            }
            finally
            {
                vdDocument.UndoHistory.PopEnable();
            }
        }

        private void InvokeSelectionChanged(IEnumerable<string> handles)
        {
            if (IsSelectionChangedEnabled)
            {
                OnSelectionChanged(handles);
            }
        }

        private bool IsSelectionChangedEnabled
        {
            get
            {
                // False only when redraw is disabled and actions are frozen at the same time; in
                // every other combination, selection changes are reported.
                return !vdDocument.DisableRedraw || !vdDocument.FreezeActions;
            }
        }

        private void OnGenericError(object sender, string membername, string errormessage)
        {
            // For example, message "x" from member "Open" gives "Fehler: x bei Open".
            LastError = "Fehler: " + errormessage + " bei " + membername;
        }

        /// <summary>
        /// A non-empty selection is highlighted, which also clears the previous highlight. An empty
        /// one clears the highlight and reports an empty selection. "SelectedEntities" change is
        /// raised in both cases.
        /// </summary>
        private void RefreshHighlighting(vdSelection gripSelection)
        {
            if (gripSelection.Count > 0)
            {
                HighLightGripSelection(gripSelection);
            }
            else
            {
                UnHighLightGripSelection();
                InvokeSelectionChanged(Enumerable.Empty<string>());
            }

            OnPropertyChanged("SelectedEntities");
        }

        /// <summary>
        /// The handler is detached while the selection is emptied, so the event cannot call it from
        /// inside RemoveAll; highlighting is refreshed once, explicitly. Reattaching in finally
        /// keeps later grip changes reported even when clearing throws.
        /// </summary>
        private void RemoveGripSelection()
        {
            var gripSelection = vdDocument.GetGripSelection();
            vdDocument.GripSelectionModified -= _vdDocument_GripSelectionModified;
            try
            {
                gripSelection.RemoveAll();
                RefreshHighlighting(gripSelection);
            }
            finally
            {
                vdDocument.GripSelectionModified += _vdDocument_GripSelectionModified;
            }
        }

        /// <summary>
        /// Undoes the state set up by loading: the error handler and the file lock. It runs both
        /// when opening fails and when the drawing is closed.
        /// </summary>
        private void ResetInitialization()
        {
            vdDocument.GenericError -= OnGenericError;
            ResetReadOnlyFileMode();
        }

        private void SelectHandle(CadHandle handle, vdSelection gripSelection)
        {
            // Unknown or deleted handles are skipped without error, so the final selection can be
            // smaller than the input.
            var vectorDrawFigure = FindFigureFromUndeletedHandle(handle);
            if (vectorDrawFigure != null)
            {
                vectorDrawFigure.ShowGrips = true;
                gripSelection.Add(vectorDrawFigure);
            }
        }

        private void SetFileModeToReadOnly()
        {
            // Locks the file under the document's current FileName, which after a Save As may
            // differ from the file opened at load.
            _readonlyFileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        private void SetSnapMode(OsnapMode mode, bool value)
        {
            // Sets or clears only the bits in mode and leaves the others as they were. For
            // example, SetSnapMode(DISABLE, true) ORs DISABLE into osnapMode.
            if (value)
            {
                vdDocument.osnapMode |= mode;
            }
            else
            {
                vdDocument.osnapMode &= ~mode;
            }
        }

        /// <summary>
        /// The entity at entityIndex is cast to vdViewport, so any other entity there throws. A
        /// matrix is built from the viewport's current view scales and oriented by viewVector. It
        /// is shifted by the offset of the current View2World matrix, combined with World2User, and
        /// the viewport is then zoomed to its extents.
        /// </summary>
        private void SetViewPortDiection(int entityIndex, vdLayoutSplit layoutSplit, Vector viewVector)
        {
            vdViewport viewPort = (vdViewport)layoutSplit.Entities[entityIndex];


            Vector scale = viewPort.World2ViewMatrix.Properties.Scales;

            Matrix m = new Matrix();
            m.ScaleMatrix(scale.x, scale.y, scale.z);

            m.ApplyWCS2ECS(viewVector);

            gPoint gDCenter = new gPoint(viewPort.View2WorldMatrix.Offset);
            m.Invert();
            m.TranslateMatrix(gDCenter);
            m.Invert();
            viewPort.World2ViewMatrix = viewPort.World2UserMatrix * m;
            viewPort.ZoomExtents();
        }

        private void UnHighLightGripSelection()
        {
            // Undo is disabled so that clearing highlights leaves no undo entries; the list is
            // emptied so the next highlight starts fresh.
            using (new UndoDisabledSection(Drawing))
            {
                foreach (vdFigure figure in _currentGripSelection)
                {
                    figure.HighLight = false;
                }
                _currentGripSelection.Clear();
                vdDocument.Redraw(false);
            }
        }

        private void VdDocument_GenericError(object sender, string membername, string errormessage)
        {
        }

    }
}

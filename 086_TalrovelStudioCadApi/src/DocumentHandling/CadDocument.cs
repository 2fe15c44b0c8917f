using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.CadApi.CadExtensions;
using Microsoft.Practices.Unity;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.DocumentHandling
{
    /// <summary>
    /// The CAD side of an engine drawing document (<see cref="IDwgDocument"/>): one open drawing in the
    /// CAD application of a <see cref="CadVersion"/>. A CAD provider derives from it and works on its own
    /// drawing engine; this base keeps the links to the application and the engine document, the
    /// per-document services and the document's events.
    /// </summary>
    public abstract class CadDocument : ICadDocument, INotifyPropertyChanged
    {
        private readonly List<ICadDocumentObject> _cadServices = new List<ICadDocumentObject>();
        private readonly List<string> _lastErrors = new List<string>();

        protected CadDocument(CadApplication application, IDwgDocument engineDocument)
        {
            Application = application;
            EngineDocument = engineDocument;
        }

        public event EventHandler DrawingActivated;
        public event EventHandler DrawingClosed;
        public event CancelEventHandler DrawingClosing;
        public event EventHandler<DrawingSavedEventArgs> DrawingSaveAsRecoveryFile;
        public event EventHandler<DrawingSavedEventArgs> DrawingSaved;
        public event EventHandler<DrawingSavingEventArgs> DrawingSaving;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handles of the figures now selected in the drawing (empty when the selection was cleared).
        /// </summary>
        public event EventHandler<IEnumerable<string>> SelectionChanged;

        public CadApplication Application { get; private set; }

        public ICadBlockRepository Blocks { get; protected set; }

        public CadDocumentCommands CadCommands { get; protected set; }

        public ICadObjectRepository CadObjects { get; protected set; }

        public IEnumerable<ICadDocumentObject> CadServices
        {
            get { return _cadServices; }
        }

        public ICadXRefRepository CadXrefs { get; protected set; }

        public CadCommandLine CommandLine { get; set; }

        public string CurrentCommand { get; protected set; }

        public abstract IDrawing Drawing { get; }

        public IDrawingInfo DrawingInfo
        {
            get { return EngineDocument.DrawingInfo; }
        }

        public IDwgDocument EngineDocument { get; private set; }

        /// <summary>
        /// Whether the document's extensions are loaded (see <see cref="LoadCadDocumentExtensions"/>).
        /// </summary>
        public bool ExtensionsLoaded { get; private set; }

        public string FileName
        {
            get { return EngineDocument.FileName; }
        }

        public abstract bool IsReadOnly { get; set; }

        public IObjectRepository ObjectRepository
        {
            get { return EngineDocument.ObjectRepository; }
        }

        public CadPrinter Printer { get; protected set; }

        public CadDocumentProperties Properties { get; protected set; }

        public virtual string RecoveryFileName
        {
            get { return EngineDocument.RecoveryFileName; }
        }

        public ITextStyleRepository TextStyles { get; protected set; }

        public abstract ICadUserActions UserActions { get; }

        /// <summary>
        /// Makes this the active document of its application.
        /// </summary>
        public void Activate()
        {
            if (Application != null)
            {
                Application.ActiveDocument = this;
            }

            OnDrawingActivated();
        }

        public abstract void AddBitmap(string fileName, Point3d insertionPointBottomLeft, double imageWidthInMeter, double rotation);

        /// <summary>
        /// Sets the drawing limits to the drawing's extents, the origin included.
        /// </summary>
        public void AdjustLimits()
        {
            Properties.Limits = GetDrawingExtends(true);
        }

        public abstract bool BeginUndoBlock();

        public abstract void ClearSelectedHandles();

        public abstract void ClearUndoStack();

        /// <summary>
        /// Closes the drawing unless a DrawingClosing handler cancels.
        /// </summary>
        public bool Close()
        {
            var closingArgs = new CancelEventArgs();
            DrawingClosing?.Invoke(this, closingArgs);
            if (closingArgs.Cancel)
            {
                return false;
            }

            OnDrawingClosed();
            return true;
        }

        public abstract void Copy();

        public abstract CadFilter CreateFilter();

        public abstract void DisableRedrawAndActions();

        public abstract void DisableUndo();

        public abstract void EnableRedrawAndActions();

        public abstract void EnableUndo();

        public abstract bool EndUndoBlock();

        public abstract void Erase();

        public abstract bool ExplodeHandle(string handle, bool eraseOriginal = true);

        public abstract void Extend();

        public abstract void Focus();

        public abstract BoundingBox GetBoundingBox(string cadHandle);

        public abstract BoundingBox GetDrawingExtends(bool addOrigin = false);

        public abstract BoundingBox GetDrawingExtends();

        /// <summary>
        /// Loads the document's extensions: the engine document's container gets this document as its
        /// <see cref="ICadDocument"/>, which the per-document services of the plug-ins (tool views, perspectives,
        /// the building-services tool bar) are built on. Done once.
        /// </summary>
        public void LoadCadDocumentExtensions()
        {
            if (ExtensionsLoaded)
            {
                return;
            }

            EngineDocument.UnityContainer.RegisterInstance<ICadDocument>(this);
            ExtensionsLoaded = true;
        }

        public IEnumerable<string> GetLastErrorsAndClearList()
        {
            var errors = _lastErrors.ToList();
            _lastErrors.Clear();
            return errors;
        }

        /// <summary>
        /// The document service of type T; it is created, initialized with this document and kept on first
        /// request.
        /// </summary>
        public T GetObject<T>() where T : ICadDocumentObject
        {
            var service = _cadServices.OfType<T>().FirstOrDefault();
            if (service == null)
            {
                service = Activator.CreateInstance<T>();
                service.Initialize(this);
                _cadServices.Add(service);
            }

            return service;
        }

        public abstract IEnumerable<string> GetSelectedHandles();

        public abstract Matrix3d GetUcs();

        public abstract string GetXPropertyInfo(string handle);

        public abstract void MatchProperties();

        public abstract void Mirror();

        public abstract void Move();

        public abstract void MoveAtGripPoint(string handle, Vector3d translationVector);

        public abstract void MultipleCopy();

        /// <summary>
        /// Called once the document type provider has loaded the engine document: the CAD drawing is
        /// read from the engine document's file.
        /// </summary>
        public abstract void OnDocumentTypeProviderLoadedDocument();

        public void OnDrawingActivated()
        {
            DrawingActivated?.Invoke(this, EventArgs.Empty);
        }

        public void OnDrawingSaved(string filename)
        {
            DrawingSaved?.Invoke(this, new DrawingSavedEventArgs(filename));
        }

        /// <summary>
        /// The user cancelled the running action.
        /// </summary>
        public abstract void OnEscape();

        public abstract void Prompt(string promptText = null);

        public abstract void Redraw();

        public abstract void Regenerate();

        public abstract void RemoveXProperty(string handle);

        public abstract void Rotate();

        /// <summary>
        /// Saves the drawing under the given name. withRelDocs is for documents that hold others; a
        /// drawing holds none.
        /// </summary>
        public void SaveAs(string fileName, bool withRelDocs = true)
        {
            DrawingSaving?.Invoke(this, new DrawingSavingEventArgs(fileName));
            InternalSaveAs(fileName);
            OnDrawingSaved(fileName);
        }

        public abstract void SaveAsRecoveryFile(string fileName);

        public abstract void SendEscape();

        public abstract void SetSelectedHandles(IEnumerable<CadHandle> handlesToSelect);

        public abstract void SetUcs(Matrix3d ucsMatrix);

        public abstract void SetViewPort(ViewportType viewportType);

        public abstract void SetXProperty(string handle, string info);

        public abstract void Stretch();

        public abstract bool SwitchToModelSpace();

        public abstract bool UndoLastOperation();

        protected abstract void InternalSaveAs(string filename);

        /// <summary>
        /// The drawing is closed: its services are released and it is no longer the application's active
        /// document.
        /// </summary>
        protected virtual void OnDrawingClosed()
        {
            foreach (var service in _cadServices)
            {
                service.Dispose();
            }
            _cadServices.Clear();

            if (Application != null && Application.ActiveDocument == this)
            {
                Application.ActiveDocument = null;
            }

            DrawingClosed?.Invoke(this, EventArgs.Empty);
        }

        protected void OnDrawingSaveAsRecoveryFile(string recoveryFileName)
        {
            DrawingSaveAsRecoveryFile?.Invoke(this, new DrawingSavedEventArgs(recoveryFileName));
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnSelectionChanged(IEnumerable<string> handles)
        {
            SelectionChanged?.Invoke(this, handles);
        }
    }
}

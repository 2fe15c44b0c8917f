/*
 * Keeps a lazily created BauteilLibraryViewModel in step with the current drawing and the selected
 * gewerk layer. It listens to layer selection changes, active-document changes and perspective
 * changes. While "HeizlastZeichnenPerspective" is active it resolves the current IDrawingInfo and
 * pushes the lower-cased drawing type and the layer id into the view model. It also relays the
 * view model's SymbolClick as BauteilLibrarySymbolClicked. Setting DrawingInfo moves the
 * DrawingTypeChanged subscription to the new object, so only one drawing info is watched at a
 * time.
 */
using System.Windows;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.BauteilLibrary.UI.ViewModels;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Resolver;
using System;
using Talrovel.Studio.Engine;
using Talrovel.Studio.CadApi.Repositories;

namespace Talrovel.Studio.Heizlast.Ui.SymbolLibrary
{
    public class SymbolLibraryWrapper
    {
        private readonly IApplicationFolders _applicationFolders;
        private readonly IPerspectiveController _perspectiveController;
        /// <summary>
        /// The constructor does not read the value, so the view model is created the first time any
        /// handler or caller reads SymbolLibraryViewModel.
        /// </summary>
        private readonly Lazy<BauteilLibraryViewModel> _symbolLibraryViewModel;

        public BauteilLibraryViewModel SymbolLibraryViewModel
        {
            get { return _symbolLibraryViewModel.Value; }
        }
        /// <summary>
        /// Tracks whether the SymbolClick handler is attached, so re-entering the perspective never
        /// attaches it twice.
        /// </summary>
        private bool _isSymbolClickRegistered;

        private IDrawingInfo _drawingInfo;

        public IDrawingInfo DrawingInfo
        {
            get { return this._drawingInfo; }
            private set
            {
                // Only a different reference does any work. The old handler is removed before the
                // new one is added, so a replaced drawing info no longer triggers refreshes.
                // Assigning null only unsubscribes and then refreshes, which clears the graphic
                // type.
                if (this._drawingInfo != value)
                {
                    if (this._drawingInfo != null)
                    {
                        this._drawingInfo.DrawingTypeChanged -= this._drawingInfo_DrawingTypeChanged;
                    }
                    this._drawingInfo = value;
                    if (this._drawingInfo != null)
                    {
                        this._drawingInfo.DrawingTypeChanged += this._drawingInfo_DrawingTypeChanged;
                    }

                    this.RefreshDrawingType();
                }
            }
        }

        private void _drawingInfo_DrawingTypeChanged(object sender, EventArgs e)
        {
            this.RefreshDrawingType();
        }

        private void RefreshDrawingType()
        {
            // Example: a DrawingType of ModelSpace becomes "modelspace". A null DrawingInfo sets
            // GraphicType to null.
            this.SymbolLibraryViewModel.GraphicType = DrawingInfo?.DrawingType.ToString().ToLower();
        }

        public SymbolLibraryWrapper(IApplicationFolders applicationFolders, IGlobalEventAggregator globalEventAggregator, IPerspectiveController perspectiveController)
        {
            _applicationFolders = applicationFolders;
            _perspectiveController = perspectiveController;
            _symbolLibraryViewModel = new Lazy<BauteilLibraryViewModel>(CreateSybolLibraryViewModel);
            // Subscribing to the singleton layer manager's event keeps a reference to this wrapper
            // from that manager.
            GewerkLayerManager.Instance.SelectedLayerChanged += Instance_SelectedLayerChanged;
            globalEventAggregator.Subscribe<ActiveDocumentChangedEvent>(ProjectsActiveDocumentChanged);
            globalEventAggregator.Subscribe<PerspectiveChangedEvent>(OnPerspectiveChangedEvent);
        }

        private void OnPerspectiveChangedEvent(PerspectiveChangedEvent e)
        {
            // Entering this perspective with a selected layer updates the view model and enables
            // click forwarding. Any other perspective, or no selected layer, ends in
            // UnregisterSymbolClickEvent.
            if (e.NewPerspektive?.Id == "HeizlastZeichnenPerspective")
            {
                string id = GewerkLayerManager.Instance.SelectedLayer?.TalrovelID.ToString();
                // The drawing info is resolved again on every switch into the perspective. It is
                // assigned before the layer check, so it updates even when no layer is selected.
                this.DrawingInfo = ServiceLocator.UnityContainer.TryResolveHack<IDrawingInfo>();
                if (id!=null)
                {
                    // A null drawing info yields a null graphic type.
                    this.SymbolLibraryViewModel.SetGraphicTypeAndLayer(DrawingInfo?.DrawingType.ToString().ToLower(), id);
                    RegisterSymbolClickEvent();
                    return; 
                }
            }
            UnregisterSymbolClickEvent();
        }
        void RegisterSymbolClickEvent()
        {
            // The flag makes repeated calls harmless, because the handler is attached at most
            // once.
            if (this.SymbolLibraryViewModel != null && !this._isSymbolClickRegistered)
            {
                this.SymbolLibraryViewModel.SymbolClick+= BauteilLibraryViewModel_SymbolClick;
                this._isSymbolClickRegistered = true;
            }
        }

        void UnregisterSymbolClickEvent()
        {
            if (this.SymbolLibraryViewModel != null && this._isSymbolClickRegistered)
            {
                this.SymbolLibraryViewModel.SymbolClick -= BauteilLibraryViewModel_SymbolClick;
            }
            // Clearing the flag outside the if leaves it false after every call, so the next
            // register call attaches the handler again.
            this._isSymbolClickRegistered = false;
        }

        private void BauteilLibraryViewModel_SymbolClick(object sender, AddSymbolEventArgs e)
        {
            // Sender and arguments are passed on unchanged. The null-conditional call does nothing
            // when no one has subscribed.
            BauteilLibrarySymbolClicked?.Invoke(sender, e);
        }

        public event EventHandler<AddSymbolEventArgs> BauteilLibrarySymbolClicked;


        private void ProjectsActiveDocumentChanged(ActiveDocumentChangedEvent e)
        {
            // Unlike the perspective handler, this one passes the layer id on even when it is null
            // and leaves the click registration as it is.
            if (_perspectiveController.ActivePerspective?.Id == "HeizlastZeichnenPerspective")
            {

                string id = (GewerkLayerManager.Instance.SelectedLayer?.TalrovelID.ToString());
                this.DrawingInfo = ServiceLocator.UnityContainer.TryResolveHack<IDrawingInfo>();
                SymbolLibraryViewModel.SetGraphicTypeAndLayer(DrawingInfo?.DrawingType.ToString().ToLower(), id);
            }
        }

        private BauteilLibraryViewModel CreateSybolLibraryViewModel()
        {
            // The initial layer is taken from the layer selected when the view model is first
            // created, or null if no layer is selected.
            var viewModel = BauteilLibraryViewModel.GetInstance(_applicationFolders.UserConfigDirectory);

            viewModel.Layer = GewerkLayerManager.Instance.SelectedLayer?.TalrovelID.ToString();
            return viewModel;
        }

        public bool DinSymbolsExist
        {
            get
            {
                var drawingInfo = DrawingInfo;
                // With no drawing known, DIN symbols are assumed to exist; only the model space
                // has none.
                if (drawingInfo == null)
                    return true;
                return (drawingInfo.DrawingType != DrawingType.ModelSpace);
            }
        }

        /// <summary>
        /// This runs on every layer selection change, whichever perspective is active.
        /// </summary>
        private void Instance_SelectedLayerChanged(object sender, System.EventArgs e)
        {
            // A missing drawing info or selected layer is passed on as null.
            this.SymbolLibraryViewModel.SetGraphicTypeAndLayer(DrawingInfo?.DrawingType.ToString().ToLower(), GewerkLayerManager.Instance.SelectedLayer?.TalrovelID.ToString());
        }
    }
}

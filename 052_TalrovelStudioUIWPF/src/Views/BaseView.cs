/*
 * Base of the studio's panes (tool views and document views). A view lives in a container made by
 * its ViewContainerFactory on the first Show (a docking pane, a tab or a window); the container's
 * Closing and Closed events become OnViewClosing and OnViewClosed. Views follow the active document
 * through the global ActiveDocumentChangedEvent.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.UI.WPF.Services.Docking;
using Talrovel.Studio.UI.WPF.Views.Container;

namespace Talrovel.Studio.UI.WPF.Views
{
    public class BaseView : UserControl, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Must be set before the first Show or Activate, since EnsureContainer calls it without a
        /// null check.
        /// </summary>
        protected IViewContainerFactory _viewContainerFactory;
        /// <summary>
        /// Null until the first Show and again after DestroyContainer; Header and Description are
        /// pushed to it only while it exists.
        /// </summary>
        private IViewContainer _container;
        private string _header;
        private string _description;
        private ImageSource _image;
        private string _viewName;
        private bool _isViewVisible;
        /// <summary>
        /// Starts true while _isViewVisible starts false: a new view is permitted but not yet
        /// shown.
        /// </summary>
        private bool _internalIsViewVisible = true;

        public BaseView() : this(ViewDockingLocation.None, true)
        {
        }

        public BaseView(ViewDockingLocation viewLocation, bool isPinned)
        {
            DockingLocation = viewLocation;
            IsPinned = isPinned;
            // The runtime type's name, so a derived view gets its own class name rather than
            // BaseView.
            _viewName = GetType().Name;

            // Inside the designer no services are resolved here; Dispose removes this
            // subscription.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                GlobalEventAggregator.Subscribe<ActiveDocumentChangedEvent>(OnActiveDocumentChangedEvent);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised when the view has been closed (by OnViewClosed).</summary>
        public event EventHandler ViewClosed;

        public ViewDockingLocation DockingLocation { get; }

        public bool IsPinned { get; }

        public IViewContainerFactory ViewContainerFactory
        {
            get => _viewContainerFactory;
            set => _viewContainerFactory = value;
        }

        public string ViewName
        {
            get => _viewName;
            set => SetField(ref _viewName, value);
        }

        public string Header
        {
            get => _header;
            set
            {
                // Changes reach the container only once it exists; before the first Show,
                // EnsureContainer copies the current Header instead.
                if (SetField(ref _header, value) && _container != null)
                    _container.Header = value;
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (SetField(ref _description, value) && _container != null)
                    _container.ToolTip = value;
            }
        }

        public ImageSource Image
        {
            get => _image;
            set => SetField(ref _image, value);
        }

        /// <summary>
        /// Whether the user shows the view; setting it shows or hides the view.
        /// </summary>
        public bool IsViewVisible
        {
            get => _isViewVisible;
            set
            {
                // Assigning the current value does nothing, whereas calling Show or Hide directly
                // always runs OnShow or OnHide.
                if (value == _isViewVisible)
                    return;

                if (value)
                    Show();
                else
                    Hide();
            }
        }

        /// <summary>
        /// Whether the active perspective permits the view at all.
        /// </summary>
        public bool InternalIsViewVisible
        {
            get => _internalIsViewVisible;
            set => SetField(ref _internalIsViewVisible, value);
        }

        /// <summary>
        /// False before the first Show, since there is no container to ask.
        /// </summary>
        public bool IsActive => _container != null && _container.IsActiveContainer;

        /// <summary>
        /// Set while a layout reset rebuilds the panes, so the view outlives its old container.
        /// </summary>
        public bool IsResetProcessRunning { get; set; }

        /// <summary>
        /// Null when no docking manager is registered, so derived views must check before use.
        /// </summary>
        protected IDockingManager DockingManager => ServiceLocator.UnityContainer.IsRegistered<IDockingManager>() ? ServiceLocator.Resolve<IDockingManager>() : null;

        protected IGlobalEventAggregator GlobalEventAggregator => ServiceLocator.Resolve<IGlobalEventAggregator>();

        public virtual void Show()
        {
            EnsureContainer();
            // The container is made and shown before the flag and OnShow, so OnShow can rely on a
            // live container; the notice fires only if the flag changes.
            _container.IsVisible = true;
            SetField(ref _isViewVisible, true, nameof(IsViewVisible));
            OnShow();
        }

        public void Hide()
        {
            // Before any Show there is no container, so Hide only clears the flag and runs OnHide.
            if (_container != null)
                _container.IsVisible = false;
            SetField(ref _isViewVisible, false, nameof(IsViewVisible));
            OnHide();
        }

        public void Activate()
        {
            // Show runs first when hidden, which creates the container that the activation below
            // needs.
            if (!IsViewVisible)
                Show();

            // OnViewActivated follows from the docking control once the pane is the active one.
            _container.Activate();
        }

        /// <summary>
        /// Closes the view as its container's close button does; OnViewClosing may refuse.
        /// </summary>
        public void Close()
        {
            var cancel = false;
            // Cancel starts false, so the view closes unless an override sets it; the container is
            // only hidden, not disposed.
            OnViewClosing(ref cancel);
            if (cancel)
                return;

            if (_container != null)
                _container.IsVisible = false;
            SetField(ref _isViewVisible, false, nameof(IsViewVisible));
            OnViewClosed();
        }

        public virtual void OnActiveDocumentChanged(IDocument document)
        {
        }

        public virtual void Dispose()
        {
            // Unsubscribing first means no active-document callback reaches the view once its
            // container is being torn down.
            GlobalEventAggregator.Unsubscribe<ActiveDocumentChangedEvent>(OnActiveDocumentChangedEvent);
            DestroyContainer();
        }

        protected virtual void OnShow()
        {
        }

        protected virtual void OnHide()
        {
        }

        protected virtual void OnViewClosing(ref bool cancel)
        {
        }

        protected virtual void OnViewClosed()
        {
            ViewClosed?.Invoke(this, EventArgs.Empty);
        }

        protected internal virtual void OnViewActivated()
        {
        }

        protected internal virtual void OnViewDeactivated()
        {
        }

        protected void DestroyContainer()
        {
            if (_container == null)
                return;

            // Handlers come off and the field is cleared before Dispose, so any Closing or Closed
            // raised while disposing no longer reaches this view.
            _container.Closing -= Container_Closing;
            _container.Closed -= Container_Closed;
            var container = _container;
            _container = null;
            container.Dispose();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // object.Equals handles nulls; an equal value raises no notice and returns false,
            // which is how Header and Description skip the container update.
            if (Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        private void EnsureContainer()
        {
            if (_container != null)
                return;

            // Made once per container lifetime; Header and Description are copied because their
            // setters skipped the container while it was null.
            _container = _viewContainerFactory.CreateViewContainer(this);
            _container.Header = Header;
            _container.ToolTip = Description;
            _container.Closing += Container_Closing;
            _container.Closed += Container_Closed;
        }

        private void Container_Closing(object sender, CancelEventArgs e)
        {
            // Starting from e.Cancel lets an override see a cancel set by an earlier handler, and
            // also lets it clear one.
            var cancel = e.Cancel;
            OnViewClosing(ref cancel);
            e.Cancel = cancel;
        }

        private void Container_Closed(object sender, EventArgs e)
        {
            // When the container closes only the flag is cleared; unlike Hide, OnHide is not run,
            // and OnViewClosed raises ViewClosed unless an override skips the base call.
            SetField(ref _isViewVisible, false, nameof(IsViewVisible));
            OnViewClosed();
        }

        private void OnActiveDocumentChangedEvent(ActiveDocumentChangedEvent e)
        {
            // The event's own data is unused; the document is read from the engine and is null
            // when Projects or ActiveProject is null.
            OnActiveDocumentChanged(StudioEngine.Projects?.ActiveProject?.ActiveDocument);
        }
    }
}

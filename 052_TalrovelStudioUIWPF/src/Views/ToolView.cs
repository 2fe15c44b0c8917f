/*
 * A dockable tool pane that appears only in the perspectives its ToolViewBehaviorAttribute rules
 * allow, and whose DataContext follows the active document. Changes of active document, show, hide
 * and perspective changes all lead to UpdateDataContext. It asks the injected DataContextProvider
 * for a view model of the type given to SetViewModelType and tells the old and new view models
 * when they are deactivated or activated. A subclass that never calls SetViewModelType keeps
 * whatever DataContext it sets itself.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.UserInterface;
using Microsoft.Practices.Unity;
using Talrovel.Common.ViewModels;

namespace Talrovel.Studio.UI.WPF.Views
{
    public class ToolView : BaseView
    {
        private IDocument _activeDocument;
        private System.Type _viewModelType;

        static ToolView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolView), new FrameworkPropertyMetadata(typeof(ToolView)));
        }

        public ToolView() : this(ViewDockingLocation.ToolLeft, true) { }

        public ToolView(ViewDockingLocation viewLocation, bool isPinned = true) : base(viewLocation, isPinned)
        {
            // Subscribes only at run time, so the designer never touches the global event
            // aggregator.
            if (!DesignerProperties.GetIsInDesignMode(this))
                GlobalEventAggregator.Subscribe<PerspectiveChangedEvent>(OnPerspectiveChanged);
        }

        /// <summary>
        /// Resolves the perspective controller on every read, so an active perspective must exist
        /// whenever this is evaluated.
        /// </summary>
        public bool CanShowView { get { return GetCanShowView(ServiceLocator.Resolve<IPerspectiveController>().ActivePerspective.Id); } }

        [Dependency]
        public IDataContextProvider DataContextProvider { get; set; }

        /// <summary>
        /// With no attributes the view shows everywhere. With rules "A forbidden" and "B
        /// forbidden", perspective C has no matching rule and every rule is forbidden, so the view
        /// shows. With only an allowing rule for A, perspective C returns false. A matching rule
        /// decides alone, and the first match wins.
        /// </summary>
        public virtual bool GetCanShowView(string perspectiveId)
        {
            ToolViewBehaviorAttribute[] toolViewsBehavior =
                this.GetType().GetCustomAttributes<ToolViewBehaviorAttribute>().ToArray();
            if (!toolViewsBehavior.Any())
                return true;

            ToolViewBehaviorAttribute thisPesrpectiveRule = toolViewsBehavior.FirstOrDefault(p => p.PerspectiveId == perspectiveId);

            if (thisPesrpectiveRule == null)
            {
                if (toolViewsBehavior.All(b => b.IsForbidden || b.PerspectiveId == null))
                    return true;

                return false;
            }
            if (thisPesrpectiveRule.IsForbidden)
                return false;

            return true;
        }

        public override void OnActiveDocumentChanged(IDocument document)
        {
            base.OnActiveDocumentChanged(document);
            _activeDocument = document;
            UpdateDataContext();
        }

        protected override void OnHide()
        {
            base.OnHide();
            UpdateDataContext(false, true);
        }

        protected override void OnShow()
        {
            base.OnShow();
            UpdateDataContext(true);
        }

        protected override void OnViewClosed()
        {
            base.OnViewClosed();
            // Clears the manager's reference so it does not keep pointing at the closed pane.
            if (DockingManager != null && DockingManager.ActiveToolView == this)
                DockingManager.ActiveToolView = null;
        }

        protected void SetViewModelType(System.Type type)
        {
            _viewModelType = type;
        }

        protected void UpdateDataContext(bool forceShow = false, bool forceHide = false)
        {
            if (_viewModelType == null)
                return;

            object currentDataContext = DataContext;
            object newDataContext = null;
            if (!forceHide && _activeDocument != null && CanShowView)
                newDataContext = GetNewDataContext(_activeDocument);

            // Because && binds tighter than ||, forceShow activates even when the view model is
            // unchanged, so the same object is deactivated and then activated again. Otherwise
            // activation needs a different object and a visible view.
            var activate = currentDataContext != newDataContext && IsViewVisible && InternalIsViewVisible || forceShow;

            // On hide, newDataContext stays null, so the old view model is deactivated and the
            // DataContext is cleared.
            if (activate || forceHide)
                (currentDataContext as IViewModelActivationHandler)?.OnDeactivateViewModel();
            if (activate)
                (newDataContext as IViewModelActivationHandler)?.OnActivateViewModel();
            DataContext = newDataContext;
        }

        private object GetNewDataContext(IDocument document)
        {
            return DataContextProvider?.GetDataContext(document, _viewModelType);
        }

        private void OnPerspectiveChanged(PerspectiveChangedEvent obj)
        {
            OnPropertyChanged("CanShowView");
            UpdateDataContext();
        }
    }
}

/*
 * Switches the active perspective and keeps tool panels in step with it. A switch publishes a
 * changing event, records the current panel states under the old perspective id, swaps
 * ActivePerspective, tells the toolbar service, reapplies the stored states for the new id and
 * then runs the activation hooks. The controller also follows the docking manager. A new active
 * document can pull in that document's default perspective, a saved layout writes the panel states
 * to a file, and a loaded layout reads that file back. All of these paths share one
 * ToolViewVisibilityController, which holds the per-perspective state.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Application;
using Talrovel.Studio.UI.WPF.Services.Docking;
using Talrovel.Studio.UI.WPF.Views;
using Microsoft.Practices.Unity;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Talrovel.Studio.UI.WPF.Services.Perspectives
{
    internal class PerspectiveController : IPerspectiveController
    {
        private readonly IApplicationController _applicationController;
        /// <summary>
        /// Starts as its own DefaultPerspective instance, separate from _defaultPerspective, so
        /// later switches compare perspectives by Id rather than by reference.
        /// </summary>
        public Perspective ActivePerspective { get; private set; } = new DefaultPerspective();
        private readonly IDockingManager _dockingManager;
        private readonly IMessageCollection _messageCollection;
        private readonly Microsoft.Practices.Prism.PubSubEvents.PubSubEvent<PerspectiveChangedEvent> _perspektiveChanged;
        private readonly Microsoft.Practices.Prism.PubSubEvents.PubSubEvent<PerspectiveChangingEvent> _perspektiveChanging;
        private readonly IToolBarService _toolBarService;
        private readonly string _toolViewsVisibilityFileName;
        private readonly ToolViewVisibilityController _toolViewVisibilityController;

        private readonly Perspective _defaultPerspective = new DefaultPerspective();

        /// <summary>
        /// Only the default perspective is registered with the toolbar service here. Others reach
        /// it only through the Perspective property when they are activated.
        /// </summary>
        internal PerspectiveController(IDockingManager dockingManager, IToolBarService toolBarService,
            IGlobalEventAggregator globalEventAggregator, ToolViewVisibilityController toolViewVisibilityController,
            Common.Services.Contracts.Configuration.IApplicationFolders applicationFolders, IMessageCollection messageCollection,
            IApplicationController applicationController)
        {
            _dockingManager = dockingManager;
            _toolBarService = toolBarService;
            _toolViewVisibilityController = toolViewVisibilityController;
            _messageCollection = messageCollection;
            _applicationController = applicationController;

            _dockingManager.LayoutLoaded += OnDockingManagerLayoutLoaded;
            _dockingManager.LayoutSaved += OnDockingManagerLayoutSaved;
            _perspektiveChanging = globalEventAggregator.GetEvent<PerspectiveChangingEvent>();
            _perspektiveChanged = globalEventAggregator.GetEvent<PerspectiveChangedEvent>();
            _dockingManager.ActiveDocumentViewChanged += OnDockingManagerActiveEditorChanged;

            toolBarService.AddPerspective(_defaultPerspective.Id, _defaultPerspective.Displayname);

            // The panel-state file sits in the user's configuration folder. Saved layouts write it
            // and loaded layouts read it.
            _toolViewsVisibilityFileName = Path.Combine(applicationFolders.UserConfigDirectory, "ToolViewsVisibility.xml");
        }

        /// <summary>
        /// Does nothing when the id already matches, so no events are published in that case.
        /// ForceActivatePerspective skips this check.
        /// </summary>
        public void ActivatePerspective(string perspektiveId)
        {
            if (ActivePerspective.Id != perspektiveId)
            {
                ForceActivatePerspective(perspektiveId);
            }
        }

        public void ForceActivatePerspective(string perspektiveId)
        {
            // The id is used as the Unity registration name for a Perspective. Unity throws if no
            // perspective is registered under that name.
            var perspektive = ServiceLocator.UnityContainer.Resolve<Perspective>(perspektiveId);
            ActivatePerspective(perspektive, true);
        }

        private void ActivatePerspective(Perspective perspective, bool forceActivate = false)
        {
            // Background tasks stay disabled for the whole switch, including the event publishing,
            // until the using block ends.
            using (_applicationController.CreateBackgroundTasksDisabledBlock())
            {
                // Published before the ids are compared, so subscribers are told even when the
                // requested perspective is already active.
                _perspektiveChanging.Publish(new PerspectiveChangingEvent(ActivePerspective, perspective));

                var perspectiveChanged = ActivePerspective.Id != perspective.Id;
                if (perspectiveChanged)
                {
                    //  aktuellen ToolView-Zustaende speichern
                    StoreToolViewStatesOfActivePerspective();

                    var oldPerspective = ActivePerspective;
                    // Each hook receives the other perspective: OnDeactivation gets the incoming
                    // one and OnActivation gets the outgoing one.
                    ActivePerspective.OnDeactivation(perspective);
                    ActivePerspective = perspective;
                    _toolBarService.Perspective = ActivePerspective.Id;

                    //  gespeicherten ToolView-Zustaende wiederherstellen
                    RefreshToolViews();

                    perspective.OnActivation(oldPerspective);
                }

                //  publish even to All subscribers even if the perspective was not really changed
                if (forceActivate || perspectiveChanged)
                {
                    // Null when no document view is open or when its document has no file.
                    var fileName = _dockingManager.ActiveDocumentView?.Document?.FileName;
                    _perspektiveChanged.Publish(new PerspectiveChangedEvent(perspective, fileName));
                }
            }
        }

        private void StoreToolViewStatesOfActivePerspective()
        {
            // Takes a snapshot array of the tool views currently held by the docking manager.
            var toolViews = _dockingManager.GetViews<ToolView>().ToArray();
            _toolViewVisibilityController.StoreToolViewsVisibility(toolViews, ActivePerspective.Id);
        }

        private void OnDockingManagerActiveEditorChanged(object sender, ViewEventArgs<DocumentView> e)
        {
            ActivateDocumentDefaultPerspective();
        }

        private void ActivateDocumentDefaultPerspective()
        {
            // With no active document, the current perspective is kept.
            var activeEditor = _dockingManager.ActiveDocumentView;
            if (activeEditor == null)
            {
                return;
            }

            // SingleOrDefault throws if an editor type carries more than one
            // DocumentDefaultPerspectiveAttribute. Editor types with no such attribute keep the
            // current perspective.
            var defaultPerspectiveAttribute = activeEditor.GetType()
                .GetCustomAttributes<DocumentDefaultPerspectiveAttribute>().SingleOrDefault();
            if (defaultPerspectiveAttribute == null)
            {
                return;
            }
            var defaultPerspective = ServiceLocator.UnityContainer.Resolve<Perspective>(
                defaultPerspectiveAttribute.PerspectiveId);
            // This call is not forced, so the same perspective id causes no switch.
            ActivatePerspective(defaultPerspective);
        }

        private void OnDockingManagerLayoutSaved(object sender, EventArgs e)
        {
            // The live panel flags are recorded first, so the file also holds the current
            // perspective's latest state.
            StoreToolViewStatesOfActivePerspective();
            _toolViewVisibilityController.SaveToolViewsVisibility(_toolViewsVisibilityFileName);
        }

        private void OnDockingManagerLayoutLoaded(object sender, EventArgs e)
        {
            // A failure here is reported as an error message instead of being thrown. The refresh
            // below still runs using the states already held in memory.
            try
            {
                //  ToolViewsVisibility laden
                _toolViewVisibilityController.LoadToolViewsVisibility(_toolViewsVisibilityFileName);
            }
            catch (Exception ex)
            {
                _messageCollection.Add(DitaText.Create_Deprecated("Fehler beim Laden von " + _toolViewsVisibilityFileName + ": " + ex.Message, "MSG_LoadToolViewLayout"), MessageLevel.Error);
            }

            RefreshToolViews();
        }

        /// <summary>
        /// The first pass sets visibility for every panel and the second activates panels, so
        /// activation only happens once all visibility flags are final.
        /// </summary>
        private void RefreshToolViews()
        {
            //  Alle sichtbaren ToolViews aktualisieren.
            var toolViews = _dockingManager.GetViews<ToolView>().ToArray();

            //  ToolView auch tatsaechlich anzeigen.
            foreach (var toolView in toolViews)
            {
                // InternalIsViewVisible records whether the panel may appear in this perspective
                // at all. Only then is the stored visibility applied. Otherwise IsViewVisible is
                // left as it was.
                toolView.InternalIsViewVisible = toolView.GetCanShowView(ActivePerspective.Id);
                if (toolView.InternalIsViewVisible)
                {
                    toolView.IsViewVisible = _toolViewVisibilityController.ShouldToolViewBeVisible(toolView, ActivePerspective.Id);
                }
            }

            foreach (var toolView in toolViews)
            {
                // A panel is activated only if it is shown, is allowed in this perspective, and is
                // stored as active there.
                if (toolView.IsViewVisible && toolView.InternalIsViewVisible && _toolViewVisibilityController.ShouldToolViewBeActive(toolView, ActivePerspective.Id))
                {
                    toolView.Activate();
                }
            }
        }
    }
}

/*
 * The main window's docking control behind IDockingManager. The views are the contents of the
 * panes; the layout is kept as XML, one entry per pane by its serialization tag (the view name)
 * with its hidden and pinned state. Full screen and overlays unpin or hide the tool views and
 * bring them back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.UI.WPF.Views;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.UI.WPF.Services.Docking
{
    public class DockingManager : IDockingManager
    {
        private readonly RadDocking _docking;
        private readonly string _defaultLayout;
        private DocumentView _activeDocumentView;
        private ToolView _activeToolView;
        /// <summary>
        /// Tool views whose panes were pinned when full screen began; null outside full screen, and
        /// only these are pinned again when it ends.
        /// </summary>
        private ToolView[] _pinnedBeforeFullScreen;

        public DockingManager(RadDocking docking)
        {
            _docking = docking;
            _docking.ActivePaneChanged += Docking_ActivePaneChanged;
            // Snapshot of the tool panes' state at construction, which ResetLayout reloads; it
            // holds only the panes present at this moment, so panes added later are never reset.
            _defaultLayout = SaveLayoutXml().ToString();
        }

        public event EventHandler<ViewEventArgs<DocumentView>> ActiveDocumentViewChanged;

        public event EventHandler<ViewEventArgs<ToolView>> ActiveToolViewChanged;

        public event EventHandler LayoutLoaded;

        public event EventHandler LayoutSaved;

        public bool IsAsynchronousDocumentActivationEnabled { get; set; }

        public DocumentView ActiveDocumentView
        {
            get => _activeDocumentView;
            set
            {
                // Assigning the current view again neither activates it nor raises the event.
                if (value == _activeDocumentView)
                    return;

                _activeDocumentView = value;
                if (value != null)
                {
                    // Here the field and the event change at once while Activate runs later on the
                    // dispatcher, so listeners can see the new view before it is active.
                    if (IsAsynchronousDocumentActivationEnabled)
                        _docking.Dispatcher.BeginInvoke(new Action(value.Activate));
                    else
                        value.Activate();
                }

                ActiveDocumentViewChanged?.Invoke(this, new ViewEventArgs<DocumentView>(value));
            }
        }

        public ToolView ActiveToolView
        {
            get => _activeToolView;
            set
            {
                if (value == _activeToolView)
                    return;

                _activeToolView = value;
                value?.Activate();
                ActiveToolViewChanged?.Invoke(this, new ViewEventArgs<ToolView>(value));
            }
        }

        public Visibility Visibility
        {
            get => _docking.Visibility;
            set => _docking.Visibility = value;
        }

        public void ActivateViewOfDocument(IDocument document)
        {
            // With no open view for the document this assigns null, which activates nothing but
            // clears the active view and raises the event if one was set.
            ActiveDocumentView = GetViews<DocumentView>().FirstOrDefault(v => v.Document == document);
        }

        public IEnumerable<TView> GetViews<TView>() where TView : BaseView
        {
            return _docking.Panes.Select(p => p.Content).OfType<TView>().ToList();
        }

        public void LoadLayout(string layout)
        {
            var root = XElement.Parse(layout);
            foreach (var pane in _docking.Panes)
            {
                var tag = RadDocking.GetSerializationTag(pane);
                var entry = root.Elements("Pane").FirstOrDefault(e => (string)e.Attribute("Tag") == tag);
                // A pane without an entry keeps its state, and document panes are never touched,
                // matching SaveLayoutXml, which writes only tool panes.
                if (entry == null || pane is RadDocumentPane)
                    continue;

                // The explicit bool casts throw when an entry lacks IsHidden or IsPinned or holds
                // a value that isn't a boolean.
                pane.IsHidden = (bool)entry.Attribute("IsHidden");
                pane.IsPinned = (bool)entry.Attribute("IsPinned");
            }

            LayoutLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void ResetLayout()
        {
            LoadLayout(_defaultLayout);
        }

        public string SaveLayout()
        {
            var layout = SaveLayoutXml().ToString();
            LayoutSaved?.Invoke(this, EventArgs.Empty);
            return layout;
        }

        public void SetAllViewToAutoHide()
        {
            foreach (var pane in ToolPanes())
                pane.IsPinned = false;
        }

        public void ActivateFullScreenLayout()
        {
            // Views already unpinned are not recorded and stay unpinned afterwards; a second call
            // before deactivating records none, since every tool pane is unpinned by then.
            _pinnedBeforeFullScreen = GetViews<ToolView>().Where(v => PaneOf(v)?.IsPinned == true).ToArray();
            SetAllViewToAutoHide();
        }

        public void DeactivateFullScreenLayout()
        {
            // Without a prior ActivateFullScreenLayout the record is null and nothing is pinned;
            // views whose pane is gone are skipped.
            foreach (var view in _pinnedBeforeFullScreen ?? new ToolView[0])
            {
                var pane = PaneOf(view);
                if (pane != null)
                    pane.IsPinned = true;
            }

            _pinnedBeforeFullScreen = null;
            // Clearing each group's local width and height lets the re-pinned groups fall back to
            // their default sizing.
            ResetGroups();
        }

        public void ResetGroups()
        {
            // Distinct clears each group once even when several tool panes share it; panes outside
            // a group are skipped.
            foreach (var group in ToolPanes().Select(p => p.PaneGroup).Where(g => g != null).Distinct())
            {
                group.ClearValue(FrameworkElement.WidthProperty);
                group.ClearValue(FrameworkElement.HeightProperty);
            }
        }

        public void HideViewsForOverlay(out ToolView[] hiddenViews)
        {
            // Only visible floating tool panes are hidden and returned, so RestoreViews later
            // reshows exactly these and leaves panes that were already hidden as they were.
            hiddenViews = GetViews<ToolView>().Where(v => PaneOf(v) is RadPane pane && pane.IsFloating && !pane.IsHidden).ToArray();
            foreach (var view in hiddenViews)
                PaneOf(view).IsHidden = true;
        }

        public void RestoreViews(ToolView[] hiddenViews)
        {
            foreach (var view in hiddenViews ?? new ToolView[0])
            {
                var pane = PaneOf(view);
                if (pane != null)
                    pane.IsHidden = false;
            }
        }

        private IEnumerable<RadPane> ToolPanes() => _docking.Panes.Where(p => !(p is RadDocumentPane));

        private RadPane PaneOf(BaseView view) => _docking.Panes.FirstOrDefault(p => p.Content == view);

        private XElement SaveLayoutXml()
        {
            // A pane without a serialization tag is written with Tag "", which never equals its
            // null tag in LoadLayout, so it keeps its state on load.
            return new XElement("Layout",
                ToolPanes().Select(p => new XElement("Pane",
                    new XAttribute("Tag", RadDocking.GetSerializationTag(p) ?? string.Empty),
                    new XAttribute("IsHidden", p.IsHidden),
                    new XAttribute("IsPinned", p.IsPinned))));
        }

        private void Docking_ActivePaneChanged(object sender, ActivePaneChangedEventArgs e)
        {
            // Content that isn't a BaseView gives null, so such a pane gets no callbacks and
            // changes neither active view.
            var oldView = e.OldPane?.Content as BaseView;
            var newView = e.NewPane?.Content as BaseView;
            oldView?.OnViewDeactivated();

            // The fields are set directly, not through the properties, so the already active
            // pane's view is not activated again; a tool pane leaves the active document view
            // unchanged.
            switch (newView)
            {
                case DocumentView documentView:
                    _activeDocumentView = documentView;
                    documentView.OnViewActivated();
                    ActiveDocumentViewChanged?.Invoke(this, new ViewEventArgs<DocumentView>(documentView));
                    break;
                case ToolView toolView:
                    _activeToolView = toolView;
                    toolView.OnViewActivated();
                    ActiveToolViewChanged?.Invoke(this, new ViewEventArgs<ToolView>(toolView));
                    break;
            }
        }
    }
}

// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls, docking): the docking control, its split containers,
// pane groups and panes, built on WPF's ItemsControl, TabControl and TabItem, with the members the suite calls.
// It lays the split containers out side by side; floating, auto-hide and drag docking are not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls
{
    /// <summary>The docking control: the split containers around an optional document host.</summary>
    [ContentProperty(nameof(Items))]
    public class RadDocking : DockPanel
    {
        public static readonly DependencyProperty SerializationTagProperty = DependencyProperty.RegisterAttached(
            "SerializationTag", typeof(string), typeof(RadDocking), new PropertyMetadata(null));

        private object _documentHost;

        public RadDocking()
        {
            LastChildFill = true;
            Items = new List<RadSplitContainer>();
            Loaded += (s, e) => Arrange();
        }

        public static string GetSerializationTag(DependencyObject element) => (string)element.GetValue(SerializationTagProperty);

        public static void SetSerializationTag(DependencyObject element, string value) => element.SetValue(SerializationTagProperty, value);

        public List<RadSplitContainer> Items { get; }

        public bool HasDocumentHost { get; set; } = true;

        public object DocumentHost
        {
            get => _documentHost;
            set
            {
                _documentHost = value;
                if (value is RadSplitContainer container)
                {
                    container.Docking = this;
                }
            }
        }

        /// <summary>All panes of all groups, document panes included.</summary>
        public IEnumerable<RadPane> Panes => AllContainers().SelectMany(c => c.PaneGroups).SelectMany(g => g.Items.OfType<RadPane>()).ToList();

        public RadPane ActivePane
        {
            get => Panes.FirstOrDefault(p => p.IsActive);
            set
            {
                foreach (var pane in Panes)
                {
                    pane.IsActive = pane == value;
                }
            }
        }

        public event EventHandler<StateChangeEventArgs> PreviewClose;

        public event EventHandler<StateChangeEventArgs> Close;

        public event EventHandler<ActivePaneChangedEventArgs> ActivePaneChanged;

        public event EventHandler<ElementCreatedEventArgs> ToolWindowCreated;

        /// <summary>Closes the panes as the close button does: PreviewClose may cancel, then they are hidden and Close is raised.</summary>
        public void ClosePanes(params RadPane[] panes)
        {
            var preview = new StateChangeEventArgs(panes);
            PreviewClose?.Invoke(this, preview);
            if (preview.Handled)
            {
                return;
            }

            foreach (var pane in panes)
            {
                pane.IsHidden = true;
            }

            Close?.Invoke(this, new StateChangeEventArgs(panes));
        }

        internal void OnActivePaneChanged(RadPane oldPane, RadPane newPane)
        {
            ActivePaneChanged?.Invoke(this, new ActivePaneChangedEventArgs(oldPane, newPane));
        }

        internal void OnToolWindowCreated(ToolWindow window)
        {
            ToolWindowCreated?.Invoke(this, new ElementCreatedEventArgs(window));
        }

        private IEnumerable<RadSplitContainer> AllContainers()
        {
            var roots = Items.ToList();
            if (DocumentHost is RadSplitContainer host)
            {
                roots.Add(host);
            }

            return roots.SelectMany(c => c.WithNested());
        }

        private void Arrange()
        {
            Children.Clear();
            foreach (var container in Items)
            {
                container.Docking = this;
                switch (container.InitialPosition)
                {
                    case DockState.DockedLeft:
                        SetDock(container, Dock.Left);
                        break;
                    case DockState.DockedRight:
                        SetDock(container, Dock.Right);
                        break;
                    case DockState.DockedTop:
                        SetDock(container, Dock.Top);
                        break;
                    default:
                        SetDock(container, Dock.Bottom);
                        break;
                }

                Children.Add(container);
            }

            if (DocumentHost is UIElement element)
            {
                Children.Add(element);
            }
        }
    }

    /// <summary>A row or column of pane groups (and nested split containers).</summary>
    [ContentProperty(nameof(Items))]
    public class RadSplitContainer : ItemsControl
    {
        private RadDocking _docking;

        public RadSplitContainer()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(UniformGrid)));
        }

        public DockState InitialPosition { get; set; } = DockState.DockedLeft;

        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        internal RadDocking Docking
        {
            get => _docking;
            set
            {
                _docking = value;
                foreach (var group in PaneGroups)
                {
                    group.Docking = value;
                }

                foreach (var nested in Items.OfType<RadSplitContainer>())
                {
                    nested.Docking = value;
                }
            }
        }

        internal IEnumerable<RadPaneGroup> PaneGroups => Items.OfType<RadPaneGroup>();

        internal IEnumerable<RadSplitContainer> WithNested() => new[] { this }.Concat(Items.OfType<RadSplitContainer>().SelectMany(c => c.WithNested()));
    }

    /// <summary>A group of panes shown as tabs.</summary>
    public class RadPaneGroup : RadTabControl
    {
        internal RadDocking Docking { get; set; }

        /// <summary>Adds the pane to this group; the position only matters for drag docking, which is not rebuilt.</summary>
        public void AddItem(RadPane pane, DockPosition dockPosition)
        {
            Items.Add(pane);
        }

        public void RemovePane(RadPane pane)
        {
            Items.Remove(pane);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            var oldPane = e.RemovedItems.OfType<RadPane>().FirstOrDefault();
            var newPane = e.AddedItems.OfType<RadPane>().FirstOrDefault();
            if (newPane != null)
            {
                newPane.IsActive = true;
            }

            Docking?.OnActivePaneChanged(oldPane, newPane);
        }
    }

    /// <summary>One tool pane: a tab of its group that can be hidden, pinned and activated.</summary>
    public class RadPane : RadTabItem
    {
        public static readonly DependencyProperty IsHiddenProperty = DependencyProperty.Register(
            nameof(IsHidden), typeof(bool), typeof(RadPane),
            new PropertyMetadata(false, (d, e) => ((RadPane)d).Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible));

        public static readonly DependencyProperty IsPinnedProperty = DependencyProperty.Register(
            nameof(IsPinned), typeof(bool), typeof(RadPane), new PropertyMetadata(true));

        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
            nameof(IsActive), typeof(bool), typeof(RadPane), new PropertyMetadata(false));

        public object Title { get; set; }

        /// <summary>Takes the pane out of its pane group, e.g. to dock it elsewhere.</summary>
        public void RemoveFromParent() => (Parent as RadPaneGroup)?.RemovePane(this);

        public bool IsHidden
        {
            get => (bool)GetValue(IsHiddenProperty);
            set => SetValue(IsHiddenProperty, value);
        }

        public bool IsPinned
        {
            get => (bool)GetValue(IsPinnedProperty);
            set => SetValue(IsPinnedProperty, value);
        }

        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        public bool IsFloating { get; private set; }

        public bool CanUserPin { get; set; } = true;

        public bool CanUserClose { get; set; } = true;

        public bool CanFloat { get; set; } = true;

        public bool CanDockInDocumentHost { get; set; } = true;

        public double AutoHideHeight { get; set; }

        public double AutoHideWidth { get; set; }

        public RadPaneGroup PaneGroup => Parent as RadPaneGroup ?? ItemsControl.ItemsControlFromItemContainer(this) as RadPaneGroup;

        /// <summary>Marks the pane as floating and reports a tool window for it, as the docking control does.</summary>
        public void MakeFloatingDockable()
        {
            IsFloating = true;
            PaneGroup?.Docking?.OnToolWindowCreated(new ToolWindow { Content = null });
        }
    }

    /// <summary>A pane in the document host.</summary>
    public class RadDocumentPane : RadPane
    {
    }

    /// <summary>The dock panel of the suite's overlay.</summary>
    public class RadDockPanel : DockPanel
    {
    }

    public class ActivePaneChangedEventArgs : EventArgs
    {
        public ActivePaneChangedEventArgs(RadPane oldPane, RadPane newPane)
        {
            OldPane = oldPane;
            NewPane = newPane;
        }

        public RadPane OldPane { get; }

        public RadPane NewPane { get; }
    }

    /// <summary>Tells of a window that the docking control created.</summary>
    public class ElementCreatedEventArgs : EventArgs
    {
        public ElementCreatedEventArgs(DependencyObject createdElement)
        {
            CreatedElement = createdElement;
        }

        public DependencyObject CreatedElement { get; }
    }
}

namespace Telerik.Windows.Controls.Docking
{
    public enum DockState
    {
        DockedLeft,
        DockedRight,
        DockedTop,
        DockedBottom,
        FloatingDockable,
        FloatingOnly
    }

    public enum DockPosition
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>The panes that a close concerns; Handled set in PreviewClose keeps them open.</summary>
    public class StateChangeEventArgs : EventArgs
    {
        public StateChangeEventArgs(IEnumerable<RadPane> panes)
        {
            Panes = panes.ToList();
        }

        public IEnumerable<RadPane> Panes { get; }

        public bool Handled { get; set; }
    }
}

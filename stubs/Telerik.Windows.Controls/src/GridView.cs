// Stand-in for Telerik UI for WPF (RadGridView and its rows and columns): the grid is WPF's DataGrid with
// the members of the Telerik grid that the suite uses; grouping goes through the items' group descriptions.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public enum GridLinesVisibility
    {
        None,
        Horizontal,
        Vertical,
        Both
    }

    public partial class RadGridView : DataGrid
    {
        private readonly HashSet<object> _collapsedGroups = new HashSet<object>();

        public RadGridView()
        {
            GroupDescriptors = new ObservableCollection<GroupDescriptor>();
            GroupDescriptors.CollectionChanged += GroupDescriptors_CollectionChanged;
        }

        public ObservableCollection<GroupDescriptor> GroupDescriptors { get; }

        public new GridLinesVisibility GridLinesVisibility
        {
            get => (GridLinesVisibility)(int)base.GridLinesVisibility;
            set => base.GridLinesVisibility = (DataGridGridLinesVisibility)(int)value;
        }

        public new GridViewSelectionUnit SelectionUnit
        {
            get => (GridViewSelectionUnit)(int)base.SelectionUnit;
            set => base.SelectionUnit = (DataGridSelectionUnit)(int)value;
        }

        public new SelectionMode SelectionMode
        {
            get => base.SelectionMode == DataGridSelectionMode.Single ? SelectionMode.Single : SelectionMode.Extended;
            set => base.SelectionMode = value == SelectionMode.Single ? DataGridSelectionMode.Single : DataGridSelectionMode.Extended;
        }

        /// <summary>
        /// These switches are only stored and change nothing the grid draws, unlike Telerik, where
        /// ShowGroupPanel shows the group panel and IsFilteringAllowed shows the column filters.
        /// </summary>
        public bool CanUserSortGroups { get; set; } = true;

        public bool CanUserFreezeColumns { get; set; } = true;

        public bool CanUserInsertRows
        {
            get => CanUserAddRows;
            set => CanUserAddRows = value;
        }

        public bool CanUserSelect { get; set; } = true;

        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowGroupFooters { get; set; }

        public Visibility RowIndicatorVisibility
        {
            get => HeadersVisibility.HasFlag(DataGridHeadersVisibility.Row) ? Visibility.Visible : Visibility.Collapsed;
            set => HeadersVisibility = value == Visibility.Visible
                ? HeadersVisibility | DataGridHeadersVisibility.Row
                : HeadersVisibility & ~DataGridHeadersVisibility.Row;
        }

        public GroupRenderMode GroupRenderMode { get; set; }

        public bool EnableLostFocusSelectedState { get; set; } = true;

        public bool IsFilteringAllowed { get; set; } = true;

        /// <summary>Whether the group is shown expanded.</summary>
        public bool IsExpanded(object group) => !_collapsedGroups.Contains(group);

        /// <summary>
        /// Expanding and collapsing here only update the set that IsExpanded reads, and the
        /// DataGrid's group display does not change, unlike Telerik, where the group row opens or
        /// closes.
        /// </summary>
        public void ExpandGroup(object group) => _collapsedGroups.Remove(group);

        public void CollapseGroup(object group) => _collapsedGroups.Add(group);

        public void ExpandAllGroups() => _collapsedGroups.Clear();

        public void CollapseAllGroups()
        {
            if (Items.Groups == null)
            {
                return;
            }
            foreach (var group in Items.Groups)
            {
                _collapsedGroups.Add(group);
            }
        }

        private void GroupDescriptors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Items.GroupDescriptions.Clear();
            foreach (var descriptor in GroupDescriptors)
            {
                // Only Member is used here, and SortDirection and DisplayContent are ignored,
                // whereas Telerik orders the groups by SortDirection and shows DisplayContent in
                // the group panel.
                Items.GroupDescriptions.Add(new PropertyGroupDescription(descriptor.Member));
            }
        }
    }

    /// <summary>A grid column that shows the value of DataMemberBinding.</summary>
    public partial class GridViewDataColumn : DataGridTextColumn
    {
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register(
            nameof(IsVisible), typeof(bool), typeof(GridViewDataColumn),
            new PropertyMetadata(true, (d, e) => ((GridViewDataColumn)d).Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed));

        public BindingBase DataMemberBinding
        {
            get => Binding;
            set => Binding = value;
        }

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        /// <summary>Alignment of the cell text.</summary>
        public TextAlignment TextAlignment
        {
            get => ElementStyle?.Setters.OfType<Setter>().Where(s => s.Property == TextBlock.TextAlignmentProperty).Select(s => (TextAlignment)s.Value).FirstOrDefault() ?? TextAlignment.Left;
            set
            {
                var style = new Style(typeof(TextBlock), ElementStyle);
                style.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, value));
                ElementStyle = style;
            }
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public enum GridViewSelectionUnit
    {
        Cell,
        FullRow,
        Mixed
    }

    public enum GroupRenderMode
    {
        Nested,
        Flat
    }

    public class GridViewRow : GridViewRowItem
    {
    }

    /// <summary>The row that heads a group of the grid.</summary>
    public class GridViewGroupRow : Control
    {
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register(
            nameof(IsExpanded), typeof(bool), typeof(GridViewGroupRow), new PropertyMetadata(true));

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }
    }

    /// <summary>The group header row of the flat group rendering.</summary>
    public class GroupHeaderRow : GridViewGroupRow
    {
    }
}

namespace Telerik.Windows.Data
{
    /// <summary>Groups the grid's items by the value of the property Member, with the group order (SortDirection) and header caption (DisplayContent) the caller sets.</summary>
    public class GroupDescriptor
    {
        public string Member { get; set; }
        public System.ComponentModel.ListSortDirection? SortDirection { get; set; }
        public object DisplayContent { get; set; }
    }

    /// <summary>A group of the grid's items, named by the shared value of the grouping property.</summary>
    public class QueryableCollectionViewGroup : CollectionViewGroup
    {
        public QueryableCollectionViewGroup(object name) : base(name)
        {
        }

        public override bool IsBottomLevel => true;
    }
}

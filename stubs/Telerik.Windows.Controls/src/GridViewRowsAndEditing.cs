// Stand-in for Telerik UI for WPF: the grid's row types (header, new, footer and data rows), the cell of an edit,
// and RadGridView's BeginningEdit, RowLoaded and RowValidating events, raised from the DataGrid's own editing and
// row loading; a named column and the combo box column.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    /// <summary>A row of an items control; Item (DataGridRow's) is its data item.</summary>
    public class RadRowItem : DataGridRow
    {
    }

    public class GridViewBeginningEditRoutedEventArgs : RadRoutedEventArgs
    {
        public GridViewBeginningEditRoutedEventArgs(GridViewRowItem row, GridViewCell cell)
        {
            Row = row;
            Cell = cell;
        }

        public GridViewRowItem Row { get; }

        public GridViewCell Cell { get; }

        /// <summary>Set by a handler to keep the cell from editing.</summary>
        public bool Cancel { get; set; }
    }

    [RuntimeNameProperty(nameof(Name))]
    public partial class GridViewDataColumn
    {
        /// <summary>The column's name (x:Name sets it).</summary>
        public string Name { get; set; }

        public bool IsEnabled { get; set; } = true;
    }

    /// <summary>A column that shows a combo box of ItemsSource in edit mode.</summary>
    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        public System.Collections.IEnumerable ItemsSource { get; set; }

        public string DisplayMemberPath { get; set; }

        public string SelectedValueMemberPath { get; set; }
    }

    public partial class RadGridView
    {
        /// <summary>Raised before a cell goes into edit mode; Cancel keeps it from editing.</summary>
        public event EventHandler<GridViewBeginningEditRoutedEventArgs> BeginningEdit;

        /// <summary>Raised for each row the grid prepares.</summary>
        public event EventHandler<RowLoadedEventArgs> RowLoaded;

        /// <summary>Raised before an edited row is committed; IsValid false keeps the row in edit mode.</summary>
        public event EventHandler<GridViewRowValidatingEventArgs> RowValidating;

        protected override DependencyObject GetContainerForItemOverride() => new GridViewRow();

        protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
        {
            var args = new GridViewBeginningEditRoutedEventArgs(e.Row as GridViewRowItem, new GridViewCell(e.Column as GridViewDataColumn));
            BeginningEdit?.Invoke(this, args);
            e.Cancel |= args.Cancel;
            base.OnBeginningEdit(e);
        }

        protected override void OnLoadingRow(DataGridRowEventArgs e)
        {
            base.OnLoadingRow(e);
            RowLoaded?.Invoke(this, new RowLoadedEventArgs(e.Row as GridViewRowItem, e.Row.Item));
        }

        private bool RaiseRowValidating(DataGridRow row)
        {
            var args = new GridViewRowValidatingEventArgs(row as GridViewRowItem);
            RowValidating?.Invoke(this, args);
            return args.IsValid;
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewRowItem : RadRowItem
    {
        /// <summary>The grid that holds the row.</summary>
        public RadGridView GridViewDataControl => ItemsControl.ItemsControlFromItemContainer(this) as RadGridView;
    }

    public class GridViewHeaderRow : GridViewRowItem
    {
    }

    public class GridViewNewRow : GridViewRowItem
    {
    }

    public class GridViewFooterRow : GridViewRowItem
    {
    }

    /// <summary>The cell of an edit: the column it belongs to.</summary>
    public class GridViewCell : ContentControl
    {
        public GridViewCell(GridViewDataColumn dataColumn)
        {
            DataColumn = dataColumn;
        }

        public GridViewDataColumn DataColumn { get; }
    }

    public class RowLoadedEventArgs : EventArgs
    {
        public RowLoadedEventArgs(GridViewRowItem row, object dataElement)
        {
            Row = row;
            DataElement = dataElement;
        }

        public GridViewRowItem Row { get; }

        public object DataElement { get; }
    }

    public class GridViewRowValidatingEventArgs : EventArgs
    {
        public GridViewRowValidatingEventArgs(GridViewRowItem row)
        {
            Row = row;
        }

        public GridViewRowItem Row { get; }

        public bool IsValid { get; set; } = true;
    }
}

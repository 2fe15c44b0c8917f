// Stand-in for Telerik UI for WPF: the insert row of RadGridView (here the DataGrid's new-item row)
// and the grid's add, edit-ended and deleted events (an edit ends only once RowValidating let it).
using System;
using System.Collections;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public partial class RadGridView
    {
        public bool ShowInsertRow
        {
            get => CanUserAddRows;
            set => CanUserAddRows = value;
        }

        public event EventHandler<GridViewAddingNewEventArgs> AddingNewDataItem;

        public event EventHandler<GridViewRowEditEndedEventArgs> RowEditEnded;

        public event EventHandler<GridViewDeletedEventArgs> Deleted;

        protected override void OnAddingNewItem(AddingNewItemEventArgs e)
        {
            var args = new GridViewAddingNewEventArgs();
            AddingNewDataItem?.Invoke(this, args);
            // The handler's Cancel is never read, so the row is still added, unlike Telerik, where
            // Cancel stops the insert.
            if (args.NewObject != null)
            {
                e.NewItem = args.NewObject;
            }

            base.OnAddingNewItem(e);
        }

        protected override void OnRowEditEnding(DataGridRowEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit && !RaiseRowValidating(e.Row))
            {
                e.Cancel = true;
                return;
            }

            base.OnRowEditEnding(e);
            var operation = e.Row.IsNewItem ? GridViewEditOperationType.Insert : GridViewEditOperationType.Edit;
            var action = e.EditAction == DataGridEditAction.Cancel ? GridViewEditAction.Cancel : GridViewEditAction.Commit;
            // RowEditEnded is raised while the DataGrid is still ending the edit, before its
            // commit, unlike Telerik, which raises it after the row is committed.
            RowEditEnded?.Invoke(this, new GridViewRowEditEndedEventArgs(action, operation, e.Row.Item));
        }

        private void RaiseDeleted(IEnumerable items)
        {
            Deleted?.Invoke(this, new GridViewDeletedEventArgs(items));
        }
    }

    public class GridViewRowEditEndedEventArgs : EventArgs
    {
        public GridViewRowEditEndedEventArgs(GridViewEditAction editAction, GridViewEditOperationType editOperationType, object newData)
        {
            EditAction = editAction;
            EditOperationType = editOperationType;
            NewData = newData;
        }

        public GridViewEditAction EditAction { get; }

        public GridViewEditOperationType EditOperationType { get; }

        public object NewData { get; }
    }

    public class GridViewDeletedEventArgs : EventArgs
    {
        public GridViewDeletedEventArgs(IEnumerable items)
        {
            Items = items;
        }

        public IEnumerable Items { get; }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public enum GridViewEditAction
    {
        Commit,
        Cancel
    }

    public enum GridViewEditOperationType
    {
        None,
        Insert,
        Edit
    }

    public class GridViewAddingNewEventArgs : EventArgs
    {
        public object NewObject { get; set; }

        public bool Cancel { get; set; }
    }
}

/*
 * Extension methods for RadGridView. One applies a fixed read-only result-grid setup. The other
 * flips a group between expanded and collapsed when a click comes from inside that group's row.
 * The toggle walks up the visual tree from the clicked element to the nearest group row and reads
 * its current state to choose between collapse and expand.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Talrovel.Common.WpfTelerik.Extensions
{
    public static class RadGridViewExtensions
    {
        /// <summary>
        /// Sets up a read-only, non-filterable grid with explicit columns, no group panel or row
        /// indicator, flat group rendering and extended selection of cells or rows.
        /// </summary>
        public static void SetErgebnisStyle(this RadGridView radGridView)
        {
            //define properties
            radGridView.AutoGenerateColumns = false;
            radGridView.GridLinesVisibility = GridLinesVisibility.None;
            radGridView.IsReadOnly = true;
            radGridView.SelectionUnit = GridViewSelectionUnit.Mixed;
            radGridView.CanUserResizeRows = true;

            radGridView.CanUserSortGroups = false;
            radGridView.CanUserDeleteRows = false;
            radGridView.CanUserFreezeColumns = false;
            radGridView.CanUserInsertRows = false;
            radGridView.CanUserSortColumns = false;
            radGridView.CanUserReorderColumns = false;
            radGridView.CanUserSelect = true;
            radGridView.ShowGroupPanel = false;
            radGridView.ShowGroupFooters = false;
            radGridView.RowIndicatorVisibility = Visibility.Collapsed;
            // Keeps the current item of the bound collection view in step with the grid selection.
            radGridView.IsSynchronizedWithCurrentItem = true;
            radGridView.GroupRenderMode = GroupRenderMode.Flat;
            
            radGridView.EnableLostFocusSelectedState = false;
            radGridView.SelectionMode = SelectionMode.Extended;
            radGridView.FontWeight = FontWeights.Normal;
            radGridView.IsFilteringAllowed = false;

            radGridView.VerticalAlignment = VerticalAlignment.Center;
            radGridView.VerticalContentAlignment = VerticalAlignment.Center;
        }

        /// <summary>
        /// Does nothing if the source is null, if its DataContext is not a grid group, or if it
        /// sits outside a group row; otherwise it flips that group's state.
        /// </summary>
        public static void HandleGroupHeaderExpanderClick(this RadGridView radGridView, FrameworkElement source)
        {
            if (source == null)
                return;

            if (source.DataContext is QueryableCollectionViewGroup group && 
                IsVisualChildOfGroupRow(source, out var isGroupRowExpanded))
            {
                if (isGroupRowExpanded)
                {
                    radGridView.CollapseGroup(group);
                }
                else
                {
                    radGridView.ExpandGroup(group);
                }
            }
        }

        /// <summary>
        /// Walks up from the element through its visual parents and reports IsExpanded of the first
        /// GridViewGroupRow or GroupHeaderRow it finds. Returns false, with isGroupRowExpanded
        /// false, if no group row is found or the source is not a UIElement.
        /// </summary>
        private static bool IsVisualChildOfGroupRow(object source, out bool isGroupRowExpanded)
        {
            isGroupRowExpanded = false;
            for (DependencyObject d = source as UIElement; d != null; d = VisualTreeHelper.GetParent(d))
            {
                if (d is GridViewGroupRow)
                {
                    isGroupRowExpanded = ((GridViewGroupRow)d).IsExpanded;
                    return true;
                }
                if (d is GroupHeaderRow)
                {
                    isGroupRowExpanded = ((GroupHeaderRow)d).IsExpanded;
                    return true;
                }
            }
            return false;
        }
    }
}

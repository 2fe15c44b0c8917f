/*
 * Hides or shows entries by their Tag. Menus are walked recursively through every submenu, while
 * toolbars are checked only at their top level. A matching item gets Visible or Collapsed.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Api.CalHydra;

namespace CalHydra
{
    /// <summary>
    /// Shows or hides the menu entries and toolbar buttons whose Tag is the given menu item.
    /// </summary>
    public static class MenuExtensions
    {
        /// <summary>
        /// Recursion continues below every MenuItem, matched or not, so nested entries with the
        /// same tag change too. Items that are not MenuItems, such as separators, are skipped.
        /// </summary>
        public static void SetMenuVisible(ItemsControl menu, CalHydraMenuItem menuItem, bool visible)
        {
            foreach (var item in menu.Items.OfType<MenuItem>())
            {
                // The static Equals compares the boxed enum values by value, and an item with a
                // null Tag never matches.
                if (Equals(item.Tag, menuItem))
                {
                    item.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
                }

                SetMenuVisible(item, menuItem, visible);
            }
        }

        /// <summary>
        /// Only the toolbar's direct items are checked; nested children are not.
        /// </summary>
        public static void SetToolbarVisible(ToolBar toolBar, CalHydraMenuItem menuItem, bool visible)
        {
            foreach (var item in toolBar.Items.OfType<FrameworkElement>().Where(i => Equals(i.Tag, menuItem)))
            {
                item.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}

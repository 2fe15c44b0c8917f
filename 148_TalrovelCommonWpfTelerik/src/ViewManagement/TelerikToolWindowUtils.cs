/*
 * Joins a floating tool window that the docking control creates to the main window, so it stays in
 * front of it and is minimized and closed with it.
 */
using System.Windows;
using Telerik.Windows.Controls;

namespace Talrovel.Common.ViewManagement
{
    public static class TelerikToolWindowUtils
    {
        public static void OnToolWindowCreated(ElementCreatedEventArgs e, Window owner)
        {
            var window = e.CreatedElement == null ? null : Window.GetWindow(e.CreatedElement);
            if (window != null && window != owner)
            {
                window.Owner = owner;
                window.ShowInTaskbar = false;
            }
        }
    }
}

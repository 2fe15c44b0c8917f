/*
 * Before each measure, docks every child to the top and turns off LastChildFill, so children stack
 * vertically at their own heights whatever Dock they were given.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.WPF.ToolBars.Controls
{
    public class ToolbarDockPanel : DockPanel
    {
        protected override Size MeasureOverride(Size constraint)
        {
            Dock mDock = Dock.Top;

            foreach (var item in Children)
            {
                UIElement uiElement = item as UIElement;
                if (uiElement != null)
                {
                    DockPanel.SetDock(uiElement, mDock);
                }
            }

            LastChildFill = false;

            return base.MeasureOverride(constraint);
        }
    }
}

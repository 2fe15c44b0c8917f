/*
 * Finds the data item under a point in an items control. It hit-tests the point, then climbs the
 * visual tree from the hit element until an ancestor is an item container, and returns that
 * container's item, or null when nothing is hit.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Talrovel.Common.WPF.ToolBars {
    class DragDropHelper {
        public const string ToolBarControlDragDropID = "StudioToolBarControl";

        public static object GetDataFromItemsControl(ItemsControl source, Point point) {
            UIElement _element = source.InputHitTest(point) as UIElement;
            if (_element != null) {
                object _data = DependencyProperty.UnsetValue;
                while (_data == DependencyProperty.UnsetValue) {
                    _data = source.ItemContainerGenerator.ItemFromContainer(_element);

                    if (_data == DependencyProperty.UnsetValue) {
                        _element = VisualTreeHelper.GetParent(_element) as UIElement;
                    }

                    // Climbing up to the items control itself means no container was found.
                    if (_element == source) {
                        return null;
                    }
                }

                if (_data != DependencyProperty.UnsetValue) {
                    return _data;
                }
            }
            return null;
        }
    }
}

/*
 * Defines an attached bool IsRootLevel for tree items, false unless it is set. The folder tree
 * sets it to true only on its drive nodes, and the Get and Set pair is the static accessor pattern
 * XAML uses to find an attached property by name.
 */
using System.Windows;

namespace Talrovel.Studio.UI.WPF.Views.Controls.ExplorerTreeView
{
    public static class TreeViewItemProperties
    {
        public static readonly DependencyProperty IsRootLevelProperty = DependencyProperty.RegisterAttached(
                "IsRootLevel", typeof(bool), typeof(TreeViewItemProperties), new UIPropertyMetadata(false));

        public static bool GetIsRootLevel(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsRootLevelProperty);
        }

        public static void SetIsRootLevel(DependencyObject obj, bool value)
        {
            obj.SetValue(IsRootLevelProperty, value);
        }
    }
}

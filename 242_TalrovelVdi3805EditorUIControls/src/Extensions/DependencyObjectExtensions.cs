using System.Windows;
using System.Windows.Media;

namespace Talrovel.Vdi3805.Editor.UI.Controls.Extensions
{
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Finde den ersten parent-Visual vom Typ 'T'
        /// </summary>
        /// <typeparam name="T">the type of the parent to find</typeparam>
        /// <param name="element">the element</param>
        public static T TryGetVisualParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            if (element == null) {
                return null;
            }
            var e = element as T;
            if (e != null) {
                return e;
            }
            return TryGetVisualParentOfType<T>(
                VisualTreeHelper.GetParent(element)
            );
        }
    }
}

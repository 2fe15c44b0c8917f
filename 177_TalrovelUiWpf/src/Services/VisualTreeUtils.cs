/*
 * Extension methods for walking WPF element trees. GetVisualChildren lists descendants lazily,
 * depth-first, with each element before its own children. The other child methods filter that
 * sequence by type or Uid, and GetVisualParents walks up to the root.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Talrovel.Ui.Wpf.Services;

public static class VisualTreeUtils
{
    public static IEnumerable<T> GetVisualChildrenOfType<T>(this DependencyObject element, bool recursive)
    {
        // IsAssignableFrom lets derived types and implemented interfaces match T.
        return element.GetVisualChildren(recursive)
            .Where(t => typeof(T).IsAssignableFrom(t.GetType()))
            .Cast<T>();
    }
    
    public static FrameworkElement GetFrameworkElementByUid(this DependencyObject element, string Uid)
    {
        // Returns null when no element has the Uid; SingleOrDefault throws when more than one
        // does.
        return element.GetVisualChildrenOfType<FrameworkElement>(true)
            .Where(control => control.Uid == Uid)
            .SingleOrDefault();
    }

    public static IEnumerable<DependencyObject> GetVisualChildren(this DependencyObject element, bool recursive)
    {
        var childrenCount = VisualTreeHelper.GetChildrenCount(element);
        // A ContentControl with no visual children yet, for example before its template is
        // applied, yields its Content instead, so that content can still be found.
        if (childrenCount == 0 && element is ContentControl control)
        {
            if (control.Content is DependencyObject content)
            {
                yield return content;
                if (recursive)
                {
                    foreach (var child in GetVisualChildren(content, recursive))
                    {
                        yield return child;
                    }
                }
            }
        }

        // Each child is yielded before its own descendants.
        for (int i = 0; i < childrenCount; i++)
        {
            var childElement = VisualTreeHelper.GetChild(element, i);
            yield return childElement;
            if (recursive)
            {
                foreach (var child in GetVisualChildren(childElement, recursive))
                {
                    yield return child;
                }
            }
        }
    }

    public static IEnumerable<DependencyObject> GetVisualParents(this DependencyObject element)
    {
        // The start element itself is excluded; the walk stops when GetParent returns null.
        while ((element = VisualTreeHelper.GetParent(element)) != null)
        {
            yield return element;
        }
    }

    public static IEnumerable<T> GetVisualParentsOfType<T>(this DependencyObject element) where T : DependencyObject
    {
        return element.GetVisualParents().Where(t => typeof(T).IsAssignableFrom(t.GetType())).Cast<T>();
    }
}

// Stand-in for Telerik UI for WPF: the filtering behavior of the auto-complete box, which picks the items that
// match the typed text, and its text search modes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Telerik.Windows.Controls
{
    public enum TextSearchMode
    {
        Contains,
        ContainsCaseSensitive,
        StartsWith,
        StartsWithCaseSensitive
    }

    /// <summary>Finds the items whose text (the property named by textSearchPath, else the item's own text) matches the search text.</summary>
    public class FilteringBehavior
    {
        public virtual IEnumerable<object> FindMatchingItems(string searchText, IList items, IEnumerable<object> escapedItems, string textSearchPath, TextSearchMode textSearchMode)
        {
            var escaped = new HashSet<object>(escapedItems ?? Enumerable.Empty<object>());
            var comparison = textSearchMode == TextSearchMode.Contains || textSearchMode == TextSearchMode.StartsWith
                ? StringComparison.CurrentCultureIgnoreCase
                : StringComparison.CurrentCulture;
            var startsWith = textSearchMode == TextSearchMode.StartsWith || textSearchMode == TextSearchMode.StartsWithCaseSensitive;
            foreach (var item in items.Cast<object>().Where(i => i != null && !escaped.Contains(i)))
            {
                var text = string.IsNullOrEmpty(textSearchPath)
                    ? item.ToString()
                    : TypeDescriptor.GetProperties(item)[textSearchPath]?.GetValue(item)?.ToString();
                var index = text?.IndexOf(searchText ?? string.Empty, comparison) ?? -1;
                if (startsWith ? index == 0 : index >= 0)
                {
                    yield return item;
                }
            }
        }
    }
}

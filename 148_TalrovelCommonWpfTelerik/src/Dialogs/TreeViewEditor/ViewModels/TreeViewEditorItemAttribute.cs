/*
 * Marks a panel view model class with its navigation data: category path, name, description and
 * sort priority. One constructor takes the texts as they are. The other treats them as keys of
 * public static properties on a resource type and stores the values read from those properties.
 */
using System;
using System.Reflection;

namespace Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels
{
    /// <summary>
    /// Kapselt die für die Navigierung der Einstellungen benötigten Daten.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class TreeViewEditorItemAttribute : Attribute
    {
        /// <summary>
        /// Lower priorities are listed first, and a backslash in the category creates nested
        /// categories in the tree.
        /// </summary>
        public TreeViewEditorItemAttribute(Type resourceType, string category, string name, string description, int priority)
        {
            Category = GetResourceValue(resourceType, category);
            Name = GetResourceValue(resourceType, name);
            Description = GetResourceValue(resourceType, description);
            Priority = priority;
        }
        public TreeViewEditorItemAttribute(string category, string name, string description, int priority)
        {
            Category = category;
            Name = name;
            Description = description;
            Priority = priority;
        }

        /// <summary>
        /// Gibt den (Sprach-) Schlüssel für die im "TreeView" anzuzeigende Kategorie an.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gibt den (Sprach-) Schlüssel für die im "TreeView" untergelegenen Item an.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gibt den (Sprach-) Schlüssel für den im "Tast Panel" anzuzeigende Name an.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gibt die Priorität für die im "TreeView" anzuzeigende Reihenfolge an.
        /// </summary>
        public int Priority { get; set; }

        private string GetResourceValue(Type resourceType, string key)
        {
            // Example: a key "Display" with no such public static property, or with one that
            // returns null, gives "!Display!", so the missing entry stays visible in the dialog.
            PropertyInfo propertyInfo = resourceType.GetProperty(key, BindingFlags.Static | BindingFlags.Public);
            object result = propertyInfo?.GetValue(null, null);
            return result != null ? result.ToString() : "!" + key + "!";
        }
    }
}

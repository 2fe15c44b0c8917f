/*
 * Pairs a key with a display text and an optional description. ToString yields the display text,
 * while equality and hash code depend only on the key, so two instances with the same key but
 * different texts count as equal.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common
{
    public class LocalizedObject<T>
    {
        public T Key { get; }
        public string DisplayName { get; protected set; }
        public string Description { get; protected set; }

        public LocalizedObject(T key, string displayName, string description)
        {
            Key = key;
            DisplayName = displayName;
            Description = description;
        }

        public LocalizedObject(T key, string displayName) : this(key, displayName, null)
        {
        }
        
        public override string ToString()
        {
            return DisplayName;
        }

        public override bool Equals(object obj)
        {
            var localizedObject = obj as LocalizedObject<T>;
            if (localizedObject == null) return false;
            // A null key equals only another null key, and it hashes to 0 below.
            if (Key == null) return localizedObject.Key == null;
            return Key.Equals(localizedObject.Key);
        }

        public override int GetHashCode()
        {
            return Key?.GetHashCode() ?? 0;
        }
    }
}

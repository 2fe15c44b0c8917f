using System.Collections.Generic;

namespace Talrovel.Core.BauteilLibrary.Model
{
    /// <summary>
    /// Named properties of a component (e.g. "IstBodengleich", "StandardAnbindeArt") as text.
    /// </summary>
    public class ComponentData
    {
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        /// <summary>
        /// The property's value, or null if the component has no such property.
        /// </summary>
        public string GetPropertyValue(string property)
        {
            return Properties.TryGetValue(property, out var value) ? value : null;
        }
    }
}

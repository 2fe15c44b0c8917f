using System;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes
{
    /// <summary>
    /// Legt fest, ob eine spezifische Property zur Facettierten Suche hinzugefügt werden soll.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class FacetedSearchAttribute : Attribute
    {
        /// <summary>
        /// Definiert, dass die zugewiesene Eigenschaft zur Facettierten Suche hinzugefügt werden soll.
        /// Der Standardwert, der bei Verwendung dieses Attributs festgelegt wird, ist <see langword="true"/>.
        /// </summary>
        public bool Enabled { get; set; } = true;
    }
}

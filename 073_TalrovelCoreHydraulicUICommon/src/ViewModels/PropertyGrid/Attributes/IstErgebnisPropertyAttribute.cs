using System;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes
{
    /// <summary>
    /// Beschreibt ob es sich bei einer Properties um eine Eigenschaft handelt, die im Rahmen der hydraulischen Berechnung neu berechnet wurde.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IstErgebnisPropertyAttribute : Attribute
    {
        /// <summary>
        /// Handelt es sich um eine Ergebnisproperty?
        /// </summary>
        public bool IstErgebnisProperty { get; set; }
        /// <summary>
        /// Konstruktor
        /// </summary>
        public IstErgebnisPropertyAttribute()
        {
            // Applying the attribute without arguments marks the property as a result of the
            // hydraulic calculation; the setter lets a usage turn it off.
            IstErgebnisProperty = true;
        }
    }
}

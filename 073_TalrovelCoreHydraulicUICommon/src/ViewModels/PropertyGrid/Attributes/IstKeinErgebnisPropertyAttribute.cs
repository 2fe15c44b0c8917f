using System;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes
{
    /// <summary>
    /// Beschreibt ob es sich bei einer Properties um eine Eigenschaft handelt, die im Rahmen der hydraulischen Berechnung neu berechnet wurde.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IstKeinErgebnisPropertyAttribute : Attribute
    {
        /// <summary>
        /// Handelt es sich um eine Ergebnisproperty?
        /// </summary>
        public bool IstKeinErgebnisProperty { get; set; }
        /// <summary>
        /// Konstruktor
        /// </summary>
        public IstKeinErgebnisPropertyAttribute()
        {
            // Applying the attribute without arguments marks the property as explicitly not a
            // calculation result; the setter can switch the mark off again.
            IstKeinErgebnisProperty = true;
        }
    }
}

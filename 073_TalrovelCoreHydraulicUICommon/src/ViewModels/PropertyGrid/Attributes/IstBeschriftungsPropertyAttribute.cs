/*
 * Property-only attribute whose IstBeschriftungsProperty flag is true by default and can be set to
 * false through a named argument.
 */
using System;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IstBeschriftungsPropertyAttribute : Attribute
    {
        public bool IstBeschriftungsProperty { get; set; }

        public IstBeschriftungsPropertyAttribute()
        {
            IstBeschriftungsProperty = true;
        }
    }
}

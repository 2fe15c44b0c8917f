/*
 * Marker attribute for properties that carries no data, so only its presence on a property can be
 * checked.
 */
using System;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class NichtBeschriftbarAttribute : Attribute
    {
        public NichtBeschriftbarAttribute()
        {
        }
    }
}

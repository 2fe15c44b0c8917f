/*
 * Marks a property, at most once and without inheritance, with an optional format string from the
 * constructor and an optional tag text.
 */
using System;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public sealed class CadTextAttributeBindingAttribute : Attribute
    {
        public CadTextAttributeBindingAttribute()
        {
        }

        public CadTextAttributeBindingAttribute(string formatString)
        {
            FormatString = formatString;
        }

        public string FormatString { get; set; }
        public string TagText { get; set; }
    }
}

/*
 * Property attribute that supplies format settings through IFormatStringSelector, set per property
 * in the attribute usage.
 */
using Talrovel.Common.Domaintypes.Contracts;
using System;

namespace Talrovel.Common.WPF.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyFormatAttribute : Attribute, IFormatStringSelector
    {
        public bool MitEinheit { get; set; }
        public string FormatStringMitEinheit { get; set; }
        public string FormatStringOhneEinheit { get; set; }
        public string PreviewValue { get; set; }

        /// <summary>
        /// MitEinheit stays false and FormatStringMitEinheit stays null unless they are set in the
        /// attribute usage.
        /// </summary>
        public PropertyFormatAttribute()
        {
            FormatStringOhneEinheit = "{0}";
            PreviewValue = "?";
        }
    }
}

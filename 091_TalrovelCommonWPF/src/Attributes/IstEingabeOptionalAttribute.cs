/*
 * Property-only attribute that fixes the inherited watermark text to "Eingabe optional".
 */
using System;

namespace Talrovel.Common.WPF.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IstEingabeOptionalAttribute : PropertyGridWaterMarkTextAttribute
    {
        public IstEingabeOptionalAttribute() : base("Eingabe optional")
        {
        }
    }
}

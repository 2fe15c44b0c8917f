/*
 * Property-only attribute that fixes the inherited watermark text to "Eingabe erforderlich".
 */
using System;

namespace Talrovel.Common.WPF.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IstEingabeErforderlichAttribute : PropertyGridWaterMarkTextAttribute
    {
        public IstEingabeErforderlichAttribute() : base("Eingabe erforderlich")
        {
        }
    }
}

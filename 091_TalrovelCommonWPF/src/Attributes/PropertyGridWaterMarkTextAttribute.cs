/*
 * Base property attribute with a read-only watermark text fixed at construction; derived
 * attributes such as IstEingabeErforderlichAttribute pass fixed texts.
 */
using System;

namespace Talrovel.Common.WPF.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyGridWaterMarkTextAttribute : Attribute
    {
        public string WaterMarkText { get; }

        public PropertyGridWaterMarkTextAttribute(string waterMarkText)
        {
            WaterMarkText = waterMarkText;
        }
    }
}

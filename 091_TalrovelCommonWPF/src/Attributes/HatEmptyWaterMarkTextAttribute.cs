/*
 * Property-only attribute that fixes the inherited watermark text to an empty string.
 */
using System;

namespace Talrovel.Common.WPF.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class HatEmptyWaterMarkTextAttribute : PropertyGridWaterMarkTextAttribute
    {
        public HatEmptyWaterMarkTextAttribute() : base("")
        {
        }
    }
}

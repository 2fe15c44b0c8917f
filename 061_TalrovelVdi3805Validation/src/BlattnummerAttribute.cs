/*
 * Marks a validator class with the sheet numbers it applies to; a class may carry several.
 */
using System;

namespace Talrovel.Vdi3805.Validation
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BlattnummerAttribute:Attribute
    {
        public BlattnummerAttribute(params int[] blätter)
        {
            Blätter = blätter;
        }

        public int[] Blätter { get; }
    }
}

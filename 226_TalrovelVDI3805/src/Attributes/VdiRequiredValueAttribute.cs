/*
 * Marker for properties that carries no data; only its presence has meaning.
 */
using Talrovel.VDI3805.Records;
using System;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.VDI3805.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class VdiRequiredValueAttribute : Attribute
    {
        public VdiRequiredValueAttribute()
        {
        }
    }
}

using System;

namespace Talrovel.Core.Hydraulic.Produkte
{
    /// <summary>
    /// Marks a component class whose product must be assigned before the design, since the design
    /// reads its technical data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class ProduktWirdFürDimensionierungGebrauchtAttribute : Attribute
    {
    }
}

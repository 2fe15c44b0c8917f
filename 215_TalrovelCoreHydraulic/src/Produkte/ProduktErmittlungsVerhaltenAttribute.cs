using System;

namespace Talrovel.Core.Hydraulic.Produkte
{
    /// <summary>
    /// Tells the product determination of a component class whether it may pick a product of a
    /// larger or of a smaller nominal size than the pipe's. Without the attribute a larger one is
    /// allowed and a smaller one is not.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class ProduktErmittlungsVerhaltenAttribute : Attribute
    {
        public bool ErlaubeNennweitenVergrößerung { get; set; } = true;

        public bool ErlaubeNennweitenVerkleinerung { get; set; }
    }
}

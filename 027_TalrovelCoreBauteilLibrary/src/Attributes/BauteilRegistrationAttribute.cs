using System;

namespace Talrovel.Core.BauteilLibrary.Attributes
{
    /// <summary>
    /// Marks a component class that the component factory may create from a library symbol.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class BauteilRegistrationAttribute : Attribute
    {
        /// <summary>
        /// Labeling ids of the component, separated by ';'.
        /// </summary>
        public string BeschriftungsId { get; set; }
    }
}

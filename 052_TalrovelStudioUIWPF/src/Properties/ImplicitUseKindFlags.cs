using System;

namespace Talrovel.Studio.UI.WPF.Properties
{
    /// <summary>
    /// Specify how symbol (class, property, method) is used.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default value. Indicates that usage is considered implicit.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        /// <summary>
        /// Symbol is referenced at compile time (or from XML markup).
        /// </summary>
        Access = 1,
        /// <summary>
        /// Symbol is assigned to at compile time. Applying to symbol means that assignment will not cause warning.
        /// </summary>
        Assign = 2,
        /// <summary>
        /// Class is always instantiated with the same constructor signature.
        /// </summary> 
        InstantiatedWithFixedConstructorSignature = 4,
        /// <summary>
        /// Class is instantiated with its constructor implicitly.
        /// Applying to class declaration means that compiler will not mark unused constructors as redundant.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8
    }
}

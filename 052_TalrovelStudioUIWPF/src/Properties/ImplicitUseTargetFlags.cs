using System;

namespace Talrovel.Studio.UI.WPF.Properties
{
    /// <summary>
    /// Specify what is considered to be used implicitly when marking 
    /// some symbol with <see cref="ImplicitUseTargetFlags"/>.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default value. Indicates that usage is considered implicit.
        /// </summary>
        Default = Itself,
        /// <summary>
        /// Indicates that marking is applied to the symbol itself.
        /// </summary>
        Itself = 1,
        /// <summary>
        /// Members of the marked entity are also marked with <see cref="ImplicitUseKindFlags"/>.
        /// </summary>
        Members = 2,
        /// <summary>
        /// Indicates that marking is applied to the symbol and members.
        /// </summary>
        WithMembers = Itself | Members
    }
}

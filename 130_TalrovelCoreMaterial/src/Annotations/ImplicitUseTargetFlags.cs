using System;

namespace Talrovel.Core.Material.Annotations
{
    /// <summary>
    /// Specify what is considered to be used implicitly when marked
    /// with <see cref="ImplicitUseKindFlags"/> or <see cref="ImplicitUseKindAttribute"/>
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Itself, value 1: only the marked entity is considered used, not its members.
        /// </summary>
        Default = Itself,
        Itself = 1,
        /// <summary>Members of entity marked with attribute are considered used</summary>
        Members = 2,
        /// <summary>Entity marked with attribute and all its members considered used</summary>
        WithMembers = Itself | Members
    }
}

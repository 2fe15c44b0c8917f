/*
 * Enumerations describing assertion conditions, collection access and implicit use of symbols. The
 * three flag enums combine by bitwise OR. In ImplicitUseKindFlags, Default is 1 | 2 | 4 = 7, so
 * InstantiatedNoFixedConstructorSignature (8) is not part of it.
 */
using System;

namespace Talrovel.Common.Services.Contracts.Annotations
{
    /// <summary>
    ///     Condition types of an assertion.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// Not marked with Flags, and the values 0 to 3 are not separate bits, so combining them by
        /// OR gives no separable result: IS_FALSE | IS_NULL is 3, the same as IS_NOT_NULL.
        /// </summary>
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3,
    }

    /// <summary>
    ///     Kinds of access to a collection.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// None is 0, the value when no access bit is set.
        /// </summary>
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// 6 is 2 | 4, so UpdatedContent always includes the ModifyExistingContent bit; bit 4 has
        /// no name of its own.
        /// </summary>
        UpdatedContent = 6,
    }

    /// <summary>
    ///     Specify the details of implicit use of the marked symbol.
    /// </summary>
    [Flags]                         
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Combination of <see cref="ImplicitUseKindFlags.Access"/>, 
        /// <see cref="ImplicitUseKindFlags.Assign"/> and
        /// <see cref="ImplicitUseKindFlags.InstantiatedWithFixedConstructorSignature"/> usage kinds
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>Only entity marked with attribute considered used</summary>
        Access = 1,

        /// <summary>Indicates implicit assignment to a member</summary>
        Assign = 2,

        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        /// That means any unused constructor parameters will not be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>Indicates implicit instantiation of a type</summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    ///     Specify what exactly is marked implicitly as used
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default refers to Itself, which C# allows before Itself is declared, so both are 1.
        /// WithMembers is 1 | 2 = 3.
        /// </summary>
        Default = Itself,
        Itself = 1,

        /// <summary>
        /// Indicates that members of entity marked with attribute are considered used. 
        /// </summary>
        /// <remarks>
        /// For example if a type is marked with this attribute, 
        /// values of all its properties and fields are considered used.
        /// </remarks>
        Members = 2,

        /// <summary>Include the marked symbol and its members.</summary>
        WithMembers = Itself | Members
    }
}

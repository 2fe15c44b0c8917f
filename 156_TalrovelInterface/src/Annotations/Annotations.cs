using System;

#pragma warning disable SA1649 // File name should match first type name
#pragma warning disable SA1402 // File may only contain a single type

namespace Talrovel.Interface.Annotations
{
    /// <summary>
    /// Specifies the condition type for the null propagation.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// The method returns true if the value from the specified parameter is true.
        /// If the parameter is false instead of true the method will throw an exception.
        /// </summary>
        IS_TRUE = 0,

        /// <summary>
        /// The method returns true if the value from the specified parameter is false.
        /// If the parameter is true instead of false the method will throw an exception.
        /// </summary>
        IS_FALSE = 1,

        /// <summary>
        /// The method returns true if the value from the specified parameter is null.
        /// If the parameter is not null the method will throw an exception.
        /// </summary>
        IS_NULL = 2,

        /// <summary>
        /// The method returns true if the value from the specified parameter is not null.
        /// If the parameter is null the method will throw an exception.
        /// </summary>
        IS_NOT_NULL = 3
    }

    /// <summary>
    /// Defines how the collection will be accessed.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// No recognized access type.
        /// </summary>
        None = 0,

        /// <summary>
        /// Method(s) only read collection content.
        /// </summary>
        Read = 1,

        /// <summary>
        /// Method(s) can change collection content, so we can expect
        /// <see cref="ICollection{T}"/>, <see cref="IList{T}"/> and similar interface(s).
        /// </summary>
        ModifyExistingContent = 2,

        /// <summary>
        /// Method(s) can change collection by assigning new collection
        /// instance or can do both (change collection content and reassign
        /// the collection to a new one instance), so we can expect
        /// <c>List&lt;T&gt;</c>, <c>T[]</c>, <c>Collection&lt;T&gt;</c> or
        /// similar <i>stuff</i> having <b>reassignable</b> instance of collection.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }

    /// <summary>
    /// Flags for IL analysis.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// The default.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Class/Struct field/property was used somehow in the code (weak-usage).
        /// </summary>
        Access = 1 << 0,

        /// <summary>
        /// Field has been assigned somewhere (weak-usage). Otherwise warning is issued.
        /// </summary>
        Assign = 1 << 1,

        /// <summary>
        /// Type has been instantiated somewhere via ldtoken (strong-usage).
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 1 << 2,

        /// <summary>
        /// Type has been instantiated somewhere by not ldtoken way (strong-usage).
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 1 << 3
    }

    /// <summary>
    /// Flags for compiles-to-member analysis.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// The default.
        /// </summary>
        Default = Itself,

        /// <summary>
        /// Source (member) has been used in code.
        /// </summary>
        Itself = 1,

        /// <summary>
        /// Description (member) has <b>also</b> been used in code.
        /// </summary>
        Members = 1 << 1,

        /// <summary>
        /// Description (member) has been used in code.
        /// </summary>
        WithMembers = Itself | Members
    }
}

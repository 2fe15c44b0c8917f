namespace Talrovel.Studio.CadApi.PelneFen.Annotations;

using System;

/// <summary>
/// Specifies assertion type. If the assertion method argument satisfies the condition,
/// then the execution continues. Otherwise, execution is assumed to be halted.
/// </summary>
public enum AssertionConditionType : int
{
    /// <summary>Marked parameter should be evaluated to true.</summary>
    IS_TRUE = 0,
    /// <summary>Marked parameter should be evaluated to false.</summary>
    IS_FALSE = 1,
    /// <summary>Marked parameter should be evaluated to null value.</summary>
    IS_NULL = 2,
    /// <summary>Marked parameter should be evaluated to not null value.</summary>
    IS_NOT_NULL = 3,
}

/// <summary>
/// Describes how a collection is accessed.
/// </summary>
[Flags]
public enum CollectionAccessType : int
{
    /// <summary>Method does not use or modify content of the collection.</summary>
    None = 0,
    /// <summary>Method only reads content of the collection but does not modify it.</summary>
    Read = 1,
    /// <summary>Method can change content of the collection but does not add new elements.</summary>
    ModifyExistingContent = 2,
    /// <summary>Method can add new elements to the collection.</summary>
    UpdatedContent = 6,
}

/// <summary>
/// Describes the kind of implicit usage of a symbol.
/// </summary>
[Flags]
public enum ImplicitUseKindFlags : int
{
    /// <summary>
    /// Default is 7, which is Access | Assign | InstantiatedWithFixedConstructorSignature; it does
    /// not include InstantiatedNoFixedConstructorSignature (8).
    /// </summary>
    Default = 7,
    /// <summary>Only entity marked with attribute considered used.</summary>
    Access = 1,
    /// <summary>Indicates implicit assignment to a member.</summary>
    Assign = 2,
    /// <summary>Indicates implicit instantiation of a type with fixed constructor signature.</summary>
    InstantiatedWithFixedConstructorSignature = 4,
    /// <summary>Indicates implicit instantiation of a type.</summary>
    InstantiatedNoFixedConstructorSignature = 8,
}

/// <summary>
/// Specifies what is considered to be used implicitly when marked
/// with an implicit use annotation.
/// </summary>
[Flags]
public enum ImplicitUseTargetFlags : int
{
    /// <summary>
    /// Default and Itself share the value 1, so they cannot be told apart at runtime.
    /// </summary>
    Default = 1,
    /// <summary>
    /// WithMembers (3) is Itself | Members, so testing for Itself also matches WithMembers.
    /// </summary>
    Itself = 1,
    /// <summary>Members of the type marked with the attribute are considered used.</summary>
    Members = 2,
    /// <summary>Entity marked with the attribute and all its members considered used.</summary>
    WithMembers = 3,
}

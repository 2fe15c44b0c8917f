/*
 * Bit flags for kinds of implicit use; each named value is a distinct power of two, so values
 * combine with bitwise OR.
 */
using System;

// ReSharper disable CheckNamespace
// ReSharper disable once RedundantEmptyNamespaceBody
namespace Talrovel.Common.WpfTelerik.Annotations;

#pragma warning disable 1591

[Flags]
public enum ImplicitUseKindFlags
{
    /// <summary>
    /// Default is 1 | 2 | 4 = 7, so it excludes InstantiatedNoFixedConstructorSignature (8).
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    Access = 1,

    Assign = 2,

    InstantiatedWithFixedConstructorSignature = 4,

    InstantiatedNoFixedConstructorSignature = 8
}

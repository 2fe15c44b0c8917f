/*
 * Flag enumerations for implicit use, its targets and collection access, plus an
 * assertion-condition enum; flag values are powers of two so they combine with bitwise OR.
 */
using System;

namespace Talrovel.Core.Simulation.UI.Annotations {
  [Flags]
  public enum ImplicitUseKindFlags {
    /// <summary>
    /// Combines 1, 2 and 4, giving 7.
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

    /// <summary>Only entity marked with attribute considered used.</summary>
    Access = 1,

    /// <summary>Indicates implicit assignment to a member.</summary>
    Assign = 2,

    InstantiatedWithFixedConstructorSignature = 4,

    InstantiatedNoFixedConstructorSignature = 8
  }

  [Flags]
  public enum ImplicitUseTargetFlags {
    Default = Itself,
    Itself = 1,

    Members = 2,

    WithMembers = Itself | Members
  }

  [Flags]
  public enum CollectionAccessType {
    None = 0,
    Read = 1,
    ModifyExistingContent = 2,
    /// <summary>
    /// Equals 2 | 4 = 6, so it includes ModifyExistingContent.
    /// </summary>
    UpdatedContent = ModifyExistingContent | 4
  }

  public enum AssertionConditionType {
    IS_TRUE = 0,
    IS_FALSE = 1,
    IS_NULL = 2,
    IS_NOT_NULL = 3
  }
}

#pragma warning restore 1591

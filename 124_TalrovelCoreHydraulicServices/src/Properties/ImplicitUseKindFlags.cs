/*
 * Bit flags for kinds of implicit use; Default combines Access, Assign and
 * InstantiatedWithFixedConstructorSignature, so it equals 1 | 2 | 4 = 7.
 */
using System;

namespace Talrovel.Core.Hydraulic.Services.Properties
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }
}

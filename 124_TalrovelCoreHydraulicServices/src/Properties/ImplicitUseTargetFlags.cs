/*
 * Bit flags for use targets; Default equals Itself (1), and WithMembers is 1 | 2 = 3.
 */
using System;

namespace Talrovel.Core.Hydraulic.Services.Properties
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }
}

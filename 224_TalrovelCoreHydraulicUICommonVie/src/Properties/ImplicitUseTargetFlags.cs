using System;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Properties;

[Flags]
public enum ImplicitUseTargetFlags
{
    Default = Itself,
    Itself = 1,

    /// <summary>
    ///     Members of entity marked with attribute are considered used.
    /// </summary>
    Members = 2,

    /// <summary>
    ///     Entity marked with attribute and all its members considered used.
    /// </summary>
    WithMembers = Itself | Members
}

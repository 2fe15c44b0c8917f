using System;

// ReSharper disable CheckNamespace
// ReSharper disable once RedundantEmptyNamespaceBody
namespace Talrovel.Common.WpfTelerik.Annotations;

#pragma warning disable 1591

[Flags]
public enum ImplicitUseTargetFlags
{
    Default = Itself,
    Itself = 1,
    Members = 2,
    WithMembers = Itself | Members,
}

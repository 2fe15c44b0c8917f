using System;

namespace Talrovel.Common.WpfTelerik.Annotations;

#pragma warning disable 1591

/// <summary>
/// Marks an element whose value is never null.
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field)]
public sealed class NotNullAttribute : Attribute
{
}

/*
 * Marker attribute with no members, usable on methods and parameters and inherited by overriding
 * methods.
 */
using System;

namespace Talrovel.Common.WpfTelerik.Annotations
{
#pragma warning disable 1591

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
	public sealed class RazorSectionAttribute : Attribute
	{
	}
}

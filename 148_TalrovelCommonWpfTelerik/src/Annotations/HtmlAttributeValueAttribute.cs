/*
 * Attribute that can be placed on a property, field or parameter; it keeps the name passed to its
 * constructor in the read-only Name property.
 */
using System;

namespace Talrovel.Common.WpfTelerik.Annotations
{
#pragma warning disable 1591

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, Inherited = true)]
	public sealed class HtmlAttributeValueAttribute : Attribute
	{
		public HtmlAttributeValueAttribute([NotNull] string name)
		{
			Name = name;
		}

		[NotNull]
		public string Name { get; private set; }
	}
}

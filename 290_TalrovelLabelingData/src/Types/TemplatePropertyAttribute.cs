/*
 * Attribute that carries one property name, fixed at construction and read-only afterwards.
 */
using System;

namespace Talrovel.Labeling.Data.Types;

public class TemplatePropertyAttribute : Attribute
{
	public TemplatePropertyAttribute(string propertyName)
	{
		PropertyName = propertyName;
	}

	public string PropertyName { get; }
}

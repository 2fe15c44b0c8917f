/*
 * Property attribute whose watermark text is always the fixed string "Eingabe optional".
 */
using System;

namespace Talrovel.Ui.PropertyGrids.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class IstEingabeOptionalAttribute : PropertyGridWaterMarkTextAttribute
	{
		public IstEingabeOptionalAttribute()
			: base("Eingabe optional")
		{
		}
	}
}

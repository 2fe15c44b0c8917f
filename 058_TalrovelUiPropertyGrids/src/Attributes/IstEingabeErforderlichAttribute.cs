/*
 * Property attribute whose watermark text is always the fixed string "Eingabe erforderlich".
 */
using System;

namespace Talrovel.Ui.PropertyGrids.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class IstEingabeErforderlichAttribute : PropertyGridWaterMarkTextAttribute
	{
		public IstEingabeErforderlichAttribute()
			: base("Eingabe erforderlich")
		{
		}
	}
}

/*
 * Property attribute that supplies an empty string as its watermark text.
 */
using System;

namespace Talrovel.Ui.PropertyGrids.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class HatEmptyWaterMarkTextAttribute : PropertyGridWaterMarkTextAttribute
	{
		public HatEmptyWaterMarkTextAttribute()
			: base("")
		{
		}
	}
}

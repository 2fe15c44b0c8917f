using System;

namespace Talrovel.Core.Produktdaten.Reporting
{
	/// <summary>
	/// Beschreibung der Aufzählungswerte des Reports; gibt an Talrovel.Common.EnumExtensions weiter.
	/// </summary>
	internal static class EnumExtensions
	{
		public static string GetDescription(this Enum value)
		{
			return Talrovel.Common.EnumExtensions.GetDescription(value);
		}
	}
}

/*
 * Extension helpers for TeilstreckenMerkmale: a reflection-based copy limited to the properties
 * the caller supplies, and totals of bends across the five angle classes, counted either as
 * determined or as fixed.
 */
using System.Reflection;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	public static class TeilstreckenMerkmaleExtensions
    {
		public static TeilstreckenMerkmale Clone(this TeilstreckenMerkmale source, PropertyInfo[] dataMemberProperties)
		{
			// Creates an instance of the source's runtime type through its parameterless
			// constructor, so a subclass stays a subclass. Only the listed properties are copied,
			// by direct assignment, so any referenced objects end up shared.
			var target = (TeilstreckenMerkmale)source.GetType().InvokeMember("", BindingFlags.CreateInstance, null, source, null);

			foreach (var info in dataMemberProperties)
			{
				info.SetValue(target, info.GetValue(source, null), null);
			}

			return target;
		}

		public static int GetUmlenkungsAnzahl(this TeilstreckenMerkmale merkmale)
		{
			return merkmale.AnzahlWinkel15Grad + merkmale.AnzahlWinkel30Grad + merkmale.AnzahlWinkel45Grad + merkmale.AnzahlWinkel70Grad + merkmale.AnzahlWinkel90Grad;
		}

		public static int GetFestgelegteUmlenkungsAnzahl(this TeilstreckenMerkmale merkmale)
	    {
            // Counts that were never set contribute zero; for example, two fixed 45° bends and
            // nothing else set gives 2.
            return merkmale.FestgelegteAnzahlWinkel15Grad.GetValueOrDefault() +
                   merkmale.FestgelegteAnzahlWinkel30Grad.GetValueOrDefault() +
                   merkmale.FestgelegteAnzahlWinkel45Grad.GetValueOrDefault() +
                   merkmale.FestgelegteAnzahlWinkel70Grad.GetValueOrDefault() +
                   merkmale.FestgelegteAnzahlWinkel90Grad.GetValueOrDefault();
        }
	}
}

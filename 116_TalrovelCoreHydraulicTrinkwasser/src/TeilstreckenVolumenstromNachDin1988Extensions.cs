/*
 * Totals a sequence of section flow results into one new result, seeded with a factor and two
 * hydrant maxima.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model
{
	public static class TeilstreckenVolumenstromNachDin1988Extensions
	{
		public static TeilstreckenVolumenstromNachDin1988 Sum(this IEnumerable<TeilstreckenVolumenstromNachDin1988> volumenströme, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF)
		{
			var result = new TeilstreckenVolumenstromNachDin1988(nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
			// Aggregate applies + from left to right, starting at the seed, so [a, b] yields
			// (result + a) + b. An empty sequence returns the seed unchanged.
			return volumenströme.Aggregate(result, (current, volumenstrom) => current + volumenstrom);
		}
	}
}

/*
 * Binary-serializable pair of doubles, HoeheKippachse and Neigung.
 */
using System;

namespace Talrovel.Studio.Heizlast.Optionen
{
	[Serializable]
	public class CreateDachflaechenOptionen
	{
		public double HoeheKippachse { get; set; }
		public double Neigung { get; set; }
	}
}

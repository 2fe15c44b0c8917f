/*
 * Holds one ring calculation result: the total downstream flow, the flow induced in the ring, and
 * the turbulence flag.
 */
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.Ringleitungsberechnung
{
	public class RingleitungsBerechnungsErgebnis
	{
		public Volumenstrom GesamtVolumenstrom { get; }
		public Volumenstrom RingVolumenstrom { get; }

		/// <summary>
		/// Derived on each read; a total of 1.0 with a ring flow of 0.3 gives 0.7.
		/// </summary>
		public Volumenstrom DurchgangsVolumenstrom => GesamtVolumenstrom - RingVolumenstrom;

		public bool Turbulent { get; }

		public RingleitungsBerechnungsErgebnis(Volumenstrom gesamtVolumenstrom, Volumenstrom ringVolumenstrom, bool turbulent)
		{
			GesamtVolumenstrom = gesamtVolumenstrom;
			RingVolumenstrom = ringVolumenstrom;
			Turbulent = turbulent;
		}
	}
}

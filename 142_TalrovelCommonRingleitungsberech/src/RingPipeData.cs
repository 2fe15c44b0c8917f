/*
 * Carries the two per-pipe callbacks the ring calculation calls: one gives the pressure loss for a
 * volume flow, the other tells whether that flow is turbulent.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;

namespace Talrovel.Common.Ringleitungsberechnung
{
	public class RingPipeData
	{
		public RingPipeData(Func<Volumenstrom, DruckVerlust> getDruckverlust, Func<Volumenstrom, bool> getIstTurbulent)
		{
			GetDruckverlust = getDruckverlust;
			GetIstTurbulent = getIstTurbulent;
		}

		public Func<Volumenstrom, DruckVerlust> GetDruckverlust { get; }
		public Func<Volumenstrom, bool> GetIstTurbulent { get; }
	}
}

/*
 * Type marker for the bypass segment of a three-way mixer; all behaviour and construction come
 * from DreiWegeMischerSegment.
 */
using System;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	public class DreiWegeMischerBypassSegment : DreiWegeMischerSegment
	{
		public DreiWegeMischerBypassSegment(DreiWegeMischer mischer, ThermischerAnschluss externerAnschluss, ThermischerAnschluss internerAnschluss)
			: base(mischer, externerAnschluss, internerAnschluss)
		{
		}
	}
}

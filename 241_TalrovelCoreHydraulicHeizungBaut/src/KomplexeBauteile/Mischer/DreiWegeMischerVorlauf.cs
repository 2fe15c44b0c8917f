/*
 * Base class for supply-side three-way mixers; it only passes both media on to DreiWegeMischer.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	public abstract class DreiWegeMischerVorlauf : DreiWegeMischer
	{
		protected DreiWegeMischerVorlauf(Medium mediumDurchgang, Medium mediumBypass) : base(mediumDurchgang, mediumBypass)
		{
		}
	}
}

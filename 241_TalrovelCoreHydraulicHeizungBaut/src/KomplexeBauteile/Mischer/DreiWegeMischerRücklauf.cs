/*
 * Base class for return-side three-way mixers; it only passes both media on to DreiWegeMischer.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	public abstract class DreiWegeMischerRücklauf : DreiWegeMischer
	{
		protected DreiWegeMischerRücklauf(Medium mediumDurchgang, Medium mediumBypass) : base(mediumDurchgang, mediumBypass)
		{
		}
	}
}

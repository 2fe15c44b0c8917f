using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Mischer
{
	/// <summary>
	/// Checks, after mixer circuit detection, that every three-way mixer of the circulation circuits
	/// was recognised as one of the supported circuits (its SchaltungsArt is set).
	/// </summary>
	public class MischerSchaltungsValidierung
	{
		public void ValidiereMischer(IEnumerable<IZirkulationsKreis> zirkulationsKreise)
		{
			var mischer = zirkulationsKreise.SelectMany(kreis => kreis.Einbauteile.OfType<DreiWegeMischerSegment>())
				.Select(segment => segment.ParentBauteil)
				.Distinct();
			foreach (var dreiWegeMischer in mischer)
			{
				if (dreiWegeMischer.SchaltungsArt == null)
					throw new InvalidBauteilExceptionWithoutDeleteQuickFix(dreiWegeMischer, DitaTextFactory.MischerSchaltungNichtErkannt(), null);
			}
		}
	}
}

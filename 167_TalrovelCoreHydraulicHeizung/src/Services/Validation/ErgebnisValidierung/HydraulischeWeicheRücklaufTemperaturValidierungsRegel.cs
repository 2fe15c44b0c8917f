/*
 * Reports an error for each hydraulic separator whose fixed return temperature lies below the
 * fluid temperature computed for a return section that enters it through an external connection.
 * The method is an iterator, so the sections are only walked while the messages are enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
	internal class HydraulischeWeicheRücklaufTemperaturValidierungsRegel : HeizungErgebnisValidierungsRegel
	{
		public HydraulischeWeicheRücklaufTemperaturValidierungsRegel() : base("Hydraulische Weiche Rücklauftemperatur-Validierung", "Prüft, ob die vorgegebene Rücklauftemperatur einer hydraulischen Weiche einen sinnvollen Wert hat.")
		{}

		public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
		{
			// Each separator is judged only at the first matching section found, and later
			// sections of the same separator are skipped.
			var überprüfteWeichen = new HashSet<HydraulischeWeiche>();

			foreach (var teilstrecke in heizungsAuslegungsErgebnis.Teilstrecken)
			{
				var weichenSegment = teilstrecke.Einbauteile.OfType<HydraulischeWeicheSegment>()
					.FirstOrDefault(s => teilstrecke.Medium.IstRücklaufMedium() && s.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung).IstExternerAnschluss);

				if (weichenSegment != null)
				{
					var weiche = weichenSegment.HauptBauteil as HydraulischeWeiche;
					if (weiche != null && !überprüfteWeichen.Contains(weiche))
					{
						überprüfteWeichen.Add(weiche);

						// If the computed temperature is null, the lifted comparison is false, so
						// both values are present when the message formats them. For example, a
						// fixed 40 °C against a computed 45 °C gives an error.
						if (weiche.Merkmale.FestgelegteRücklaufTemperatur.HasValue
							&& weiche.Merkmale.FestgelegteRücklaufTemperatur < teilstrecke.FluidTemperatur)
						{
							yield return MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(weiche,
								DitaTextFactory.PrimaerRLtemperaturKleinerErrechneterRLtemperatur(
									weiche.Merkmale.FestgelegteRücklaufTemperatur.Value.GetGlobalDisplayStringInGradC(),
									teilstrecke.FluidTemperatur.Value.GetGlobalDisplayStringInGradC())), MessageLevel.Error);
						}
					}
				}
			}
		}
	}
}

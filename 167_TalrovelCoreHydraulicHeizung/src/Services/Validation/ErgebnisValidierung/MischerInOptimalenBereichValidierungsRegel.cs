/*
 * Emits an information message for each three-way mixer whose pressure loss lies outside the
 * optimal range defined on the mixer type. The loss is computed from the design volume flow of the
 * section that holds the mixer's decisive segment. Both methods are iterators, so no pressure loss
 * is computed until the messages are enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
	internal class MischerInOptimalenBereichValidierungsRegel : HeizungErgebnisValidierungsRegel
	{
		public MischerInOptimalenBereichValidierungsRegel() : base("Mischer-DruckverlustSoll-Validierung", "Prüft, ob die ausgewählten Mischerprodukte im optimalen Druckverlustbereich operieren.")
		{ }

		public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
		{
			foreach (var teilstrecke in heizungsAuslegungsErgebnis.Teilstrecken)
			{
				// Only the segment that the parent mixer names as decisive for pressure loss
				// passes this filter, so the other segments of the same mixer never trigger the
				// check.
				var mischerSegmente = teilstrecke.Einbauteile.OfType<DreiWegeMischerSegment>().Where(s => s.ParentBauteil.FürDruckVerlustMaßgeblichesMischerSegment == s);
				foreach (var mischerSegment in mischerSegmente)
				{
					foreach (var message in ValidiereDruckverlustVonMischerSegment(teilstrecke, mischerSegment))
					{
						yield return message;
					}
				}
			}
		}

		private IEnumerable<IMessage> ValidiereDruckverlustVonMischerSegment(Teilstrecke teilstrecke, DreiWegeMischerSegment mischerSegment)
		{
			// The segment computes the pressure loss from the volume flow in the heating data of
			// the section's design case.
			DruckVerlust druckVerlust = mischerSegment.BerechneDruckverlust(teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value);

			// The range bounds are static members of the mixer type, and the message formats those
			// same bounds in hPa together with the computed loss.
			if (!DreiWegeMischer.IstDruckverlustImOptimalenBereich(druckVerlust))
			{
				yield return MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(mischerSegment, 
					DitaTextFactory.MischerDruckverlustNichtOptimal(
					DreiWegeMischer.OptimalerDruckVerlustMin.GetGlobalDisplayStringInHPa(), 
					DreiWegeMischer.OptimalerDruckVerlustMax.GetGlobalDisplayStringInHPa(), 
					druckVerlust.GetGlobalDisplayStringInHPa())), MessageLevel.Information);
			}
		}
	}
}

/*
 * Checks each heating distribution system that has more than one heat generator for two
 * conditions, each reported as a single error message. All generators of the group must use the
 * same fluid. Every heating-water or hot-water flow path that starts at exactly one generator must
 * pass a heat exchanger or hydraulic separator segment. Systems with zero or one generator produce
 * no messages.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
	public class ErzeugerGruppeValidierungsRegel : HeizungErgebnisValidierungsRegel
	{
		public ErzeugerGruppeValidierungsRegel()
			: base("Validierung von Erzeugergruppen", "Validierung von Erzeugergruppen")
		{}

		protected override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis, HeizungsBerechnungsOptionen berechnungsOptions)
		{
			var messages = new List<IMessage>();
			foreach (var verteilsystem in heizungsAuslegungsErgebnis.ThermischeVerteilsysteme)
			{
				// A count above one marks a generator group, and a single generator needs neither
				// check.
				if (verteilsystem.ThermischeErzeuger.Count() > 1)
				{
					messages.AddRange(ValidiereFluide(verteilsystem, berechnungsOptions.DimensioningOptions));
					messages.AddRange(ValidiereAufHydraulischeTrennung(verteilsystem));
				}
			}
			return messages;
		}

		private static IEnumerable<IMessage> ValidiereFluide(IThermischesVerteilsystem verteilsystemMitErzeugergruppe, HeizungsDimensionierungsOptionen optionen)
		{
			var messages = new List<IMessage>();
			// Distinct relies on the fluid type's equality, so two generators with one fluid and a
			// third with another give two distinct values and one error naming all three
			// generators.
			if (verteilsystemMitErzeugergruppe.ThermischeErzeuger.Select(te => te.GetFluid(optionen)).Distinct().ToArray().Length > 1)
			{
				var exception = new InvalidBauteilExceptionWithoutDeleteQuickFix(verteilsystemMitErzeugergruppe.ThermischeErzeuger, DitaTextFactory.ErzeugergruppeFluideUnterschiedlich());
				messages.Add(MessageFactory.CreateMessage(exception, MessageLevel.Error));
			}
			return messages;
		}

		private static IEnumerable<IMessage> ValidiereAufHydraulischeTrennung(IThermischesVerteilsystem verteilsystemMitErzeugergruppe)
		{
			var messages = new List<IMessage>();

			var fließwegeMitErzeuger = verteilsystemMitErzeugergruppe
				.Fließwege
				.GroupBy(fw =>
				{
					// Take(2) is enough to tell exactly one generator from several. A first
					// section with none, or with two or more, maps to the null key, and that path
					// is dropped by the Where below. First throws if a path has no sections.
					var erzeuger = fw.Teilstrecken.First().GetThermischeErzeugerBauteile<IThermischerErzeuger>().Take(2).ToList();
					return erzeuger.Count == 1 ? erzeuger[0] : null;
				})
				.Where(g => g.Key != null);

			// The set keeps each generator once, even when several of its paths lack separation.
			var fehlerhafteErzeuger = new HashSet<IThermischerErzeuger>();

			foreach (var fließwegeVonErzeuger in fließwegeMitErzeuger)
			{
				foreach (var fließwegVonErzeuger in fließwegeVonErzeuger.Where(fw => fw.Medium == Common.Domaintypes.Hydraulik.Medium.Heizungswasser || fw.Medium == Common.Domaintypes.Hydraulik.Medium.Trinkwarmwasser))
				{
					// The search covers the built-in parts of every section along the whole path,
					// not just the first section.
					if (!fließwegVonErzeuger.Teilstrecken.SelectMany(ts => ts.Einbauteile).Distinct()
						.Any(e => e is ThermischerTauscherVerbraucherSegment || e is HydraulischeWeicheSegment))
					{
						fehlerhafteErzeuger.Add(fließwegeVonErzeuger.Key);
					}
				}
			}

			if (fehlerhafteErzeuger.Any())
			{
				var exception = new InvalidBauteilExceptionWithoutDeleteQuickFix(fehlerhafteErzeuger, DitaTextFactory.ErzeugergruppeHydraulischeTrennungFehlt());
				messages.Add(MessageFactory.CreateMessage(exception, MessageLevel.Error));
			}

			return messages;
		}
	}
}

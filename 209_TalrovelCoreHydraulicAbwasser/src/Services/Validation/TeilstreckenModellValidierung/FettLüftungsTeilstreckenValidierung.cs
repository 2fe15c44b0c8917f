/*
 * Reports one error when some grease-vent sections are reached both by walks that end at a
 * wastewater section and by walks that end elsewhere. Execute walks each Fettlueftung flow path in
 * flow direction and collects its leading run of Fettlueftung sections. The section that stops the
 * walk decides which of two sets receives that run. Sections found in both sets are reported
 * together in a single message.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
	internal class FettLüftungsTeilstreckenValidierung : AbwasserTeilstreckenModellValidationRule
	{
		public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
		{
			var messages = new List<IMessage>();

			// Only paths whose own medium is Fettlueftung are walked; the sections within them are
			// still checked one by one.
			var fließwegeMitFett = teilstreckenModell.Fließwege.Where(f => f.Medium == Medium.Fettlueftung).ToArray();
			var aufsteigendeKnoten = new HashSet<Teilstrecke>();
			var absteigendeKnoten = new HashSet<Teilstrecke>();

			foreach (var fließweg in fließwegeMitFett)
			{
				var currentTestMaterial = new List<Teilstrecke>();

				foreach (var currentOrToCome in fließweg.TeilstreckenInFließrichtung)
				{
					// True when the current section's outlet component is a lifting station of any
					// kind. Such a section stops the walk and is not collected.
					var fromPumpingstationToCome = currentOrToCome.AusgangsAnschluss.Bauteil is AbwasserHebeAnlageBase;
					// Abbruch wenn kein Fett oder aus Pumpanlage ausbrechend
					if (!(currentOrToCome.Medium == Medium.Fettlueftung) || fromPumpingstationToCome )
					{
						// A stop at a plain Schmutzwasser section files the run as rising. Any
						// other medium, or an outlet into a lifting station, files it as falling.
						if (!(currentOrToCome.Medium == Medium.Schmutzwasser) || fromPumpingstationToCome)
						{
							foreach (var ts in currentTestMaterial)
							{
								absteigendeKnoten.Add(ts);
							}
							// If a path runs to its end without a stop, its run goes into neither
							// set.
							break;
						}

						foreach (var ts in currentTestMaterial)
						{
							aufsteigendeKnoten.Add(ts);
						}
						break;
					}

					currentTestMaterial.Add(currentOrToCome);
				}
			}

			// Example: one walk ends at Schmutzwasser and another at a lifting station, and both
			// collect section A. A lands in both sets and is reported.
			var fehlerhafteTeilstrecken = aufsteigendeKnoten.Intersect(absteigendeKnoten).ToArray();

			if (fehlerhafteTeilstrecken.Any())
			{
				var message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(fehlerhafteTeilstrecken, DitaTextFactory.UngueltigerLueftungsZusammenschluss()), MessageLevel.Error);
				messages.Add(message);
			}
			return messages;
		}
	}
}

/*
 * Warns about Fettlueftung sections that contain a lifting station. A warning is raised when such
 * a section has a ventilation valve among its start components, and another when a stack meets it
 * at its inlet node. Execute loops over every flow path and its matching sections and asks the two
 * check methods in turn, so one section can yield zero, one or two warnings. Execute is a lazy
 * iterator, so no check runs until the result is enumerated. A section that lies on several flow
 * paths is checked, and can warn, once for each of them.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
	/// <summary>
	///  Regel für die Validierung der Lüftung an Hebeanlagen.<br />
	/// - Belüftungsventile dürfen nicht an einer Hebeanlage eingebunden sein. <br />
	/// - Jede Hebeanlage muss an eine Fallleitung angebunden sein. <br />
	/// </summary>
	internal class HebeanlagenLüftungsValidierungsRegel : AbwasserTeilstreckenModellValidationRule
	{
		public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
		{
			var fließwege = teilstreckenModell.Fließwege;
			foreach (var fließweg in fließwege)
			{
				var lüftungsTeilstreckenAnHebeanlage = fließweg.Teilstrecken.Where(ts => ts.Medium == Medium.Fettlueftung);

				foreach (var lüftungsTeilstrecke in lüftungsTeilstreckenAnHebeanlage)
				{
					// Only the concrete AbwasserHebeAnlage type counts here, so a section without
					// one is skipped before either check runs.
					if (!lüftungsTeilstrecke.Bauteile.OfType<AbwasserHebeAnlage>().Any())
					{
						continue;
					}

					var result = ValidiereFehlerhafteBelüftunsVentile(lüftungsTeilstrecke);

					if (result != null)
					{
						// The valve check and the stack check are independent, so a warning from
						// the first does not stop the second.
						yield return result;
					}

					result = ValidiereFehlerhafteAnbindungAnFallleituung(lüftungsTeilstrecke);
					if (result != null)
					{
						yield return result;
					}
				}
			}
		}

		internal IMessage ValidiereFehlerhafteBelüftunsVentile(AbwasserTeilstrecke lüftungsTeilstreckeAnHebeanlage)
		{
			// Among the section's LüftungsStartBauteil components, only those that are a
			// BelüftungsVentil trigger the warning. Other start components are ignored.
			var belüftungsAnErdplatte = lüftungsTeilstreckeAnHebeanlage.Bauteile.OfType<LüftungsStartBauteil>().Any(l => l is BelüftungsVentil);

			if (belüftungsAnErdplatte)
			{
				var exception = new InvalidTeilstreckenException(lüftungsTeilstreckeAnHebeanlage, DitaTextFactory.AW_BelüftungsVentilAnHebeanlage());

				return MessageFactory.CreateMessage(exception, MessageLevel.Warning);
			}

			return null;
		}

		/// <summary>
		/// Returns a warning if any section at the inlet node of the vent section is a stack,
		/// otherwise null.
		/// </summary>
		internal IMessage ValidiereFehlerhafteAnbindungAnFallleituung(AbwasserTeilstrecke lüftungsTeilstreckeAnHebeanlage)
		{
			// Every section at the inlet node is inspected, including the vent section itself if
			// the node lists it.
			var fehlerhafteAnbindung = lüftungsTeilstreckeAnHebeanlage.GetEingangsKnoten().Teilstrecken.Any(t => t.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung);

			if (fehlerhafteAnbindung)
			{
				var exception = new InvalidTeilstreckenException(lüftungsTeilstreckeAnHebeanlage, DitaTextFactory.AW_LüftungHebeanlage());

				return MessageFactory.CreateMessage(exception, MessageLevel.Warning);
			}

			return null;
		}
	}
}

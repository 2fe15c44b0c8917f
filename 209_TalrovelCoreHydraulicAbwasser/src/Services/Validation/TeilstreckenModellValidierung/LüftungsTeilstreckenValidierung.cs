/*
 * Reports as fatal, deletable errors the Fettlueftung sections of the whole model that belong to
 * no flow path. Sections made of exactly one component with no connected Fettlueftung connection
 * are left out. The iterator is lazy, so the membership set is built only when the result is first
 * enumerated.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
	/// <summary>
	/// Prüft das Modell auf falsch verwendete Teilstrecken für Lüftungen. 
	/// </summary>
	internal class LüftungsTeilstreckenValidierung : AbwasserTeilstreckenModellValidationRule
	{
		public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
		{
			// The set gives fast membership tests while all sections of the model are scanned.
			var lüftungsFließwegTeilstrecken = new HashSet<Teilstrecke>(teilstreckenModell.FließwegTeilstrecken
				.Where(ts => ts.Medium == Medium.Fettlueftung));
			var fehlerhafteTeilstrecken = teilstreckenModell.AlleTeilstrecken.Where(ts => ts.Medium == Medium.Fettlueftung && !lüftungsFließwegTeilstrecken.Contains(ts)).ToArray();

			foreach (var teilstrecke in fehlerhafteTeilstrecken)
			{
				// Example: a section holding one component whose Fettlueftung connection is not
				// connected is skipped. With two components, or with a connected Fettlueftung
				// connection, it is reported.
				if (teilstrecke.Bauteile.Count() == 1 && teilstrecke.Bauteile.Single().Anschlüsse.All(a => a.Medium != Medium.Fettlueftung || !a.IsConnected))
				{
					continue;
				}
				
				// CanDeleteTeilstrecken lets the resulting message offer removal of the section.
				var ex = new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.UngueltigeLueftungsTeilstrecke())
				{
					CanDeleteTeilstrecken = true
				};
				yield return MessageFactory.CreateMessage(ex, MessageLevel.FatalError);
			}
		}
	}
}

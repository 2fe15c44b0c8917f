/*
 * Flags vent sections that end in a through-branch of a tee and continue into a section of another
 * medium. Execute runs ValidiereTeilstrecke on every flow-path section and gathers the non-null
 * results, so the returned list holds at most one error per section.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
	/// <summary>
	/// Es darf nicht auf Lüftung abgezweigt werden.
	/// </summary>
	internal class LüftungsTStückValidierungsRegel : AbwasserTeilstreckenModellValidationRule
	{
		public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
		{
			var messages = new List<IMessage>();

			foreach (var fließweg in teilstreckenModell.FließwegTeilstrecken)
			{
				var fehlerhafterAbzweig = ValidiereTeilstrecke(fließweg);
				if (fehlerhafterAbzweig != null)
				{
					messages.Add(fehlerhafterAbzweig);
				}
			}
			return messages;
		}

		internal IMessage ValidiereTeilstrecke(AbwasserTeilstrecke teilstrecke)
		{
			// The pattern match turns a null section type into "no error". Only types that
			// IstLüftungsTeilstreckenTyp accepts go on to the branch check.
			if (teilstrecke.Merkmale.TeilstreckenTyp is { } typ && TeilstreckenTyp.IstLüftungsTeilstreckenTyp(typ))
			{
				// Only the last built-in part is examined. An empty part list gives null and no
				// error.
				var abzweig = teilstrecke.Einbauteile.LastOrDefault() as VerzweigungsSegment;

				// The error needs both conditions: the segment is a through-run (IstAbzweig false)
				// and some outgoing section of the design case has a medium other than
				// Fettlueftung.
				if (abzweig != null && !abzweig.IstAbzweig &&
					teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Any(ts => ts.Medium != Medium.Fettlueftung))
				{
					var exception = new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_UnerlaubteLueftungImDurchgang(teilstrecke.Merkmale.TeilstreckenTyp?.GetDescription()));
					return MessageFactory.CreateMessage(exception, MessageLevel.Error);
				}
			}

			return null;
		}
	}
}

/*
 * Checks that the least favourable hot-water circulation circuit has a sampling point, starting
 * from the first regulating valve on a circulation flow path. The base class calls the simple or
 * detailed step for each component; only the simple step does any work here. It records whether
 * sampling points follow the valve, together with a callback that later turns the collected
 * results for that valve into a success or warning message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	public class ProbenahmeValidierungRegel : ProbenahmeValidierungRegelBase
	{
		protected override void ValidiereEinfach(IFließweg fließweg, IRohrnetzBauteil bauteil, Teilstrecke teilstrecke, Teilstrecke[] abgehendeTeilstrecken, Teilstrecke[] eingehendeTeilstrecken, IDictionary<ProbenahmeValidierungRegelBase.ValidationKey, IDictionary<string, ProbenahmeValidierungRegelBase.TeilstreckenValidationResult>> validierteBauteile)
		{
			// Passes an empty array instead of the given outgoing sections, so only the current
			// section is looked at behind the valve.
			this.ValidiereAnbindungAnZirkulationssammelleitung(fließweg, bauteil, teilstrecke, Array.Empty<Teilstrecke>(), validierteBauteile);
		}

		/// <summary>
		/// The detailed mode adds no checks for this rule.
		/// </summary>
		protected override void ValidiereAusführlich(IFließweg fließweg, IRohrnetzBauteil bauteil, Teilstrecke teilstrecke, Teilstrecke[] abgehendeTeilstrecken, IDictionary<ProbenahmeValidierungRegelBase.ValidationKey, IDictionary<string, ProbenahmeValidierungRegelBase.TeilstreckenValidationResult>> validierteBauteile)
		{
		}

		private void ValidiereAnbindungAnZirkulationssammelleitung(IFließweg fließweg, IRohrnetzBauteil bauteil, Teilstrecke teilstrecke, Teilstrecke[] abgehendeTeilstrecken, IDictionary<ProbenahmeValidierungRegelBase.ValidationKey, IDictionary<string, ProbenahmeValidierungRegelBase.TeilstreckenValidationResult>> validierteBauteile)
		{
			RegulierVentil regulierVentil = bauteil as RegulierVentil;
			if (fließweg.Medium != Medium.PWH_C)
			{
				return;
			}
			if (regulierVentil == null)
			{
				return;
			}
			// Reference comparison through object, so only the first regulating valve of the flow
			// path is validated and later valves on the same path are ignored.
			if ((object)regulierVentil != fließweg.Bauteile.First((IRohrnetzBauteil b) => b is RegulierVentil))
			{
				return;
			}
			IEnumerable<Einbauteil> einbauteileNachher = GetEinbauteileNachher(regulierVentil, teilstrecke, abgehendeTeilstrecken);
			// Records whether a sampling point follows the valve within the examined sections.
			bool probenahmestelleVorhanden = PrüfeAufProbenahmestellen(einbauteileNachher);
			ProbenahmeValidierungRegelBase.ValidationKey validationKey = new ProbenahmeValidierungRegelBase.ValidationKey(regulierVentil, delegate(ProbenahmeValidierungRegelBase.TeilstreckenValidationResult[] teilstreckenValidationResults, Einbauteil einbauteil, List<IMessage> messages)
			{
				// Succeeds only if every collected section result for this valve succeeded; the
				// message then names the first result's first section.
				if (teilstreckenValidationResults.All((ProbenahmeValidierungRegelBase.TeilstreckenValidationResult r) => r.Success))
				{
					messages.Add(DitaTextExtensions.ToIMessage(DitaTextFactory.TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string.Format("{0:D}", teilstreckenValidationResults.First<ProbenahmeValidierungRegelBase.TeilstreckenValidationResult>().Teilstrecken.First<Teilstrecke>().Merkmale.TeilstreckenNummer)), MessageLevel.Success));
					return;
				}
				Teilstrecke ungünstigsteTeilstrecke;
				IRohrnetzBauteil upstreamBauteil;
				string einbauteileTextUpstream;
				// On failure, the least favourable section, the upstream component and a
				// description of the installed parts are collected for the warning.
				Teilstrecke[] errorTeilstrecken = CreateExceptionParametersEinbauteileNachher(teilstreckenValidationResults, einbauteil, out ungünstigsteTeilstrecke, out upstreamBauteil, out einbauteileTextUpstream);
				IMessage item = MessageFactory.CreateMessage(new ProbenahmeVentilFehltException(upstreamBauteil, einbauteileTextUpstream, errorTeilstrecken, DitaTextFactory.TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string.Format("{0:D}", ungünstigsteTeilstrecke.Merkmale.TeilstreckenNummer)), null), MessageLevel.Warning);
				messages.Add(item);
			});
			// Stores the outcome under the valve's key; the callback runs later with all results
			// gathered for that key.
			ProbenahmeValidierungRegelBase.AddValidationResult(teilstrecke, abgehendeTeilstrecken, validierteBauteile, probenahmestelleVorhanden, validationKey);
		}
	}
}

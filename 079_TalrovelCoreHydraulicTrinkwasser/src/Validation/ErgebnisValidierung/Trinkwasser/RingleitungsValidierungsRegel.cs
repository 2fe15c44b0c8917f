/*
 * Checks every ring main in a sizing result and turns each breach into a message. Each ring is
 * sorted by what sits in its passthrough section. Flow-divider rings run five checks covering
 * valves, flushing, circulation and pipe size. Ring-tee rings run a flow check and a length check,
 * and every ring tee found is gathered into one error after the loop. Each check works only from
 * its ring and the static limits, so the results are simply concatenated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Geometrie = Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	public class RingleitungsValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
	{
		public RingleitungsValidierungsRegel() : base("RingleitungNachDimensionierungValidierungsRegel", "Prüft die Ringleitungen")
		{
		}

		public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
			=> ValidiereRingleitungen(trinkwasserAuslegungsErgebnis.Ringleitungen);

		/// <summary>
		/// Messages come in ring order, with the combined ring-tee message last; an empty input
		/// gives an empty list.
		/// </summary>
		internal IEnumerable<IMessage> ValidiereRingleitungen(IEnumerable<Ringleitung> ringleitungen)
		{
			var messages = new List<IMessage>();

			var ringTstücke = new List<RingTstück>();

			foreach (var ringleitung in ringleitungen)
			{
				// The flow-divider test comes first, so a ring holding both a flow divider and a
				// ring tee gets only the flow-divider checks and is not counted as a ring tee.
				if (ringleitung.IstRingMitStrömungsteiler())
				{
					messages.AddRange(ÜberprüfeAbsperrarmaturen(ringleitung));
					messages.AddRange(ÜberprüfeAufPwcRingOhneSpülung(ringleitung));
					messages.AddRange(ÜberprüfeAufPwhRingOhneZirkulation(ringleitung));
					messages.AddRange(ÜberprüfeVavsInRingleitung(ringleitung));
					messages.AddRange(ÜberprüfeNennweite(ringleitung));
				}
				else if (ringleitung.IstRingMitRingTstück())
				{
					messages.AddRange(ÜberprüfeRingTstückVolumenstrom(ringleitung));
					messages.AddRange(ÜberprüfeRingTstückRingLänge(ringleitung));

					// Single throws if the passthrough section holds more than one ring tee; the
					// test above guarantees at least one.
					ringTstücke.Add(ringleitung.DurchgangsTeilstrecke.Bauteile.OfType<RingTstück>().Single());
				}
			}

			// Added once however many ring tees exist, and not at all when there are none.
			if (ringTstücke.Any())
			{
				messages.Add(GeneriereRingTstückZapfprofilMessage(ringTstücke));
			}

			return messages;
		}

		private IMessage GeneriereRingTstückZapfprofilMessage(IEnumerable<RingTstück> ringTstücke)
		{
			// All ring tees go into one exception, so a single error refers to every one of them.
			var messageException = new InvalidBauteilException(ringTstücke, DitaTextFactory.RingTstueckZapfprofilMessage())	{CanDeleteBauteil = false};

			return MessageFactory.CreateMessage(
				messageException,
				MessageLevel.Error);
		}

		internal virtual IEnumerable<IMessage> ÜberprüfeNennweite(Ringleitung ringleitung)
		{
			// One oversized section is enough: sections of 15, 20 and 25 give 25, which exceeds 20
			// and yields an error naming DN25.
			var maxNennweite = ringleitung.Teilstrecken.Select(ts => ts.Rohr.Nennweite).Max();

			if (maxNennweite > MaxNennweite)
			{
				yield return MessageFactory.CreateMessage(
					new InvalidRingleitungException(ringleitung, DitaTextFactory.ZuGrosseRingNennweite($"DN{maxNennweite}")),
					MessageLevel.Error);
			}
		}

		/// <summary>
		/// The comparison below is strict, so exactly 1.35 l/s passes.
		/// </summary>
		internal static readonly Volumenstrom MaxSummenVolumenstromVorRingTstück = Volumenstrom.FromLtrProSek(1.35);

		internal virtual IEnumerable<IMessage> ÜberprüfeRingTstückVolumenstrom(Ringleitung ringleitung)
		{
			// Reads the entry section, not the passthrough section, and skips the check when the
			// entry carries Abwasser.
			if (ringleitung.EingangsTeilstrecke.Medium != Medium.Abwasser &&
			    ringleitung.EingangsTeilstrecke.AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromDetails>().SummenVolumenstromAllerVerbraucher >
			    MaxSummenVolumenstromVorRingTstück)
			{
				yield return MessageFactory.CreateMessage(
					new InvalidRingleitungException(ringleitung, DitaTextFactory.ZuGrosserRingVolumenstrom(VolumenstromLsGlobalizer.Global.GetDisplayString(MaxSummenVolumenstromVorRingTstück))),
					MessageLevel.Warning);
			}
		}

		/// <summary>
		/// Emits one info message for each manual shut-off fitting that is not full-bore, so three
		/// such fittings give three messages.
		/// </summary>
		internal virtual IEnumerable<IMessage> ÜberprüfeAbsperrarmaturen(Ringleitung ringleitung)
		{
			var messages = new List<IMessage>();

			var armaturen = GetAbsperrArmaturen(ringleitung);

			foreach (var armatur in armaturen)
			{
				if (!armatur.IstVollstromAbsperrventil)
				{
					// An explicit cast throws InvalidCastException if the fitting does not
					// implement IRohrnetzBauteil.
					messages.Add(MessageFactory.CreateMessage(
						new InvalidBauteilException((Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil) armatur, DitaTextFactory.ImRingDuerfenNurVavVerwendetWerden()),
						MessageLevel.Information));
				}
			}

			return messages;
		}

		internal virtual IEnumerable<IMessage> ÜberprüfeAufPwcRingOhneSpülung(Ringleitung ringleitung)
		{
			// A warning is raised only for a cold-water section that neither circulates nor is
			// flushed; if any of the three conditions holds, no message is returned.
			if (ringleitung.DurchgangsTeilstrecke.Medium != Medium.PWC ||
			    ringleitung.DurchgangsTeilstrecke.IstZirkulierend ||
			    ringleitung.DurchgangsTeilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstGespült.Value)
			{
				return Enumerable.Empty<IMessage>();
			}

			return new[]
			{
				MessageFactory.CreateMessage(
					new InvalidRingleitungException(ringleitung, DitaTextFactory.StroemungsteilerOhneSpuelung()),
					MessageLevel.Warning)
			};
		}

		internal virtual IEnumerable<IMessage> ÜberprüfeAufPwhRingOhneZirkulation(Ringleitung ringleitung)
		{
			// Only non-circulating warm water is flagged; cold water is handled by the flushing
			// check.
			if (ringleitung.DurchgangsTeilstrecke.Medium != Medium.PWH ||
			    ringleitung.DurchgangsTeilstrecke.IstZirkulierend)
			{
				return Enumerable.Empty<IMessage>();
			}

			return new[]
			{
				MessageFactory.CreateMessage(
					new InvalidRingleitungException(ringleitung, DitaTextFactory.StroemungsteilerOhneZirkulation()),
					MessageLevel.Warning)
			};
		}

		internal static readonly Geometrie.Länge MaxLängeFürRingMitRingTstück = Geometrie.Länge.FromMeter(40);

		internal virtual IEnumerable<IMessage> ÜberprüfeRingTstückRingLänge(Ringleitung ringleitung)
		{

			// Abwasser sections are left out. For example, 25 m and 18 m sum to 43 m, which
			// exceeds 40 m and is reported against that limit.
			var ringLänge = ringleitung.Teilstrecken
			                           .Where(ts => !ts.Medium.Equals(Medium.Abwasser))
			                           .Sum(ts => ts.Länge);

			if (ringLänge > MaxLängeFürRingMitRingTstück)
			{
				var maxLaengeWennFließendesKaltwasserVorhanden = LängeMGlobalizer.Global.GetDisplayString(MaxLängeFürRingMitRingTstück);

				return new[]
				{
					MessageFactory.CreateMessage(
						new InvalidRingleitungException
						(
							ringleitung,
							DitaTextFactory.TStueckRingleitungsLaengeIstUeberschrittenPwc(
								LängeMGlobalizer.Global.GetDisplayString(ringLänge),
								maxLaengeWennFließendesKaltwasserVorhanden)
						),
						MessageLevel.Warning)
				};
			}

			return Enumerable.Empty<IMessage>();
		}

		internal virtual IEnumerable<IMessage> ÜberprüfeVavsInRingleitung(Ringleitung ringleitung)
		{
			// Counts the distinct main components behind full-bore valves across all sections. Two
			// fittings of the same main component count once, so fewer than two separate full-bore
			// valves, including none, is an error.
			if (
				ringleitung.Teilstrecken
				           .SelectMany(ts => ts.Einbauteile.OfType<Fluid.Bauteile.Einbauteile.IManuellesAbsperrBauteil>()
				                               .Select(einbauteil => new
				                                                     {
					                                                     ts,
					                                                     einbauteil
				                                                     })
				           )
				           .Where(a => a.einbauteil.IstVollstromAbsperrventil)
				           .Select(a => ((Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil) a.einbauteil).HauptBauteil)
				           .Distinct().Count() < 2
				)
			{
				yield return MessageFactory.CreateMessage(
					new InvalidRingleitungException(ringleitung, DitaTextFactory.RingMussZweiVavsEnthalten()),
					MessageLevel.Error);
			}
		}

		/// <summary>
		/// Nennweite der Ringleitung darf max. DN20 sein
		/// wenn diese nach dem Strömungsteiler weiter verteilt wird
		/// </summary>
		internal static readonly double MaxNennweite = 20;

		/// <summary>
		/// Lazy: the fittings of all sections are enumerated in section order only when the caller
		/// iterates.
		/// </summary>
		private IEnumerable<Fluid.Bauteile.Einbauteile.IManuellesAbsperrBauteil> GetAbsperrArmaturen(Ringleitung ringleitung)
			=> ringleitung.Teilstrecken
			              .SelectMany(ts => ts.Einbauteile.OfType<Fluid.Bauteile.Einbauteile.IManuellesAbsperrBauteil>());
	}
}

/*
 * Checks every cold drinking-water ring line for turbulent flow. The flow divider at the start of
 * the ring supplies a minimum downstream flow, and the largest flushing-relevant consumer behind
 * the ring's outgoing section must reach that minimum. A ring that fails yields one message,
 * graded by how much of the outgoing section's design flow the minimum would take. A single
 * success message follows only when at least one cold ring exists and every ring has a minimum and
 * meets it.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Ringleitungsberechnung;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	public class MindestVolumenstromFürTurbulenteRingStrömungValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
	{
		private readonly RingBerechnungsService _ringBerechnungsService;

		/// <summary>
		/// Supplies norm flows both when searching for the largest consumer and when computing its
		/// design flow, so both steps rank flows the same way.
		/// </summary>
		private readonly INormVolumenstromRepository _normVolumenstromRepository;

		public MindestVolumenstromFürTurbulenteRingStrömungValidierungsRegel(RingBerechnungsService ringBerechnungsService, INormVolumenstromRepository normVolumenstromRepository) : base("Überprüfung auf turbulente Ringströmung", "Überprüfung auf turbulente Ringströmung")
		{
			this._ringBerechnungsService = ringBerechnungsService;
			this._normVolumenstromRepository = normVolumenstromRepository;
		}

		public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
		{
			bool normVolumenströmeVerwenden = options.TrinkwasserDimensionierungsOptionen.NormVolumenströmeVerwenden;
			// A ring's medium is read from its first section, so every ring is expected to have at
			// least one section; hot-water and circulation rings are skipped entirely.
			Ringleitung[] ringleitungen = (from r in trinkwasserAuslegungsErgebnis.Ringleitungen
			where r.Teilstrecken.First<TrinkwasserTeilstrecke>().Medium == Medium.TrinkwasserKalt
			select r).ToArray<Ringleitung>();
			// Starts true only when there is at least one cold ring, so an empty result never
			// produces the success message; any ring that fails clears it.
			bool alleRingeTurbulentDurchströmt = ringleitungen.Any<Ringleitung>();
			TeilstreckenVerbraucherErmittlungsRegel teilstreckenVerbraucherErmittlungsRegel = new TeilstreckenVerbraucherErmittlungsRegel();
			foreach (Ringleitung ringleitung in ringleitungen)
			{
				// The minimum flow lives on the flow divider of the ring's through section;
				// SingleOrDefault throws if that section holds more than one divider.
				Strömungsteiler ringleitungBeginnendesBauteil = ringleitung.DurchgangsTeilstrecke.Bauteile.OfType<Strömungsteiler>().SingleOrDefault<Strömungsteiler>();
				bool keinMindestVolumenstrom = ringleitungBeginnendesBauteil == null || ringleitungBeginnendesBauteil.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing == null;
				// A ring without a divider or without a minimum only blocks the success message;
				// it produces no message of its own.
				if (keinMindestVolumenstrom)
				{
					alleRingeTurbulentDurchströmt = false;
				}
				else
				{
					IEinzelVerbraucher einzelVerbraucher = MindestVolumenstromFürTurbulenteRingStrömungValidierungsRegel.TryGetGrößtenNachgeschaltetenSpülrelevanterVerbraucher(this._normVolumenstromRepository, ringleitung.AusgangsTeilstrecke, teilstreckenVerbraucherErmittlungsRegel, normVolumenströmeVerwenden);
					bool turbulentDurchströmt = false;
					// If no flushing-relevant consumer sits downstream, turbulentDurchströmt stays
					// false and the ring is reported.
					if (einzelVerbraucher != null)
					{
						Volumenstrom vrAuslegung = einzelVerbraucher.GetVrAuslegung(this._normVolumenstromRepository, normVolumenströmeVerwenden);
						Volumenstrom? minimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing = ringleitungBeginnendesBauteil.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing;
						// Equality counts as turbulent, e.g. a minimum of 0.3 and a largest
						// consumer of 0.3 passes.
						turbulentDurchströmt = (minimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing != null && vrAuslegung >= minimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing.GetValueOrDefault());
					}
					if (!turbulentDurchströmt)
					{
						alleRingeTurbulentDurchströmt = false;
						Volumenstrom auslegungsVolumenstrom = ringleitung.AusgangsTeilstrecke.AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromDetails>().AuslegungsVolumenstrom;
						Volumenstrom mindestVolumenstrom = ringleitungBeginnendesBauteil.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing.Value;
						// The share of the outgoing section's design flow that the minimum needs,
						// e.g. minimum 0.3 over design flow 0.4 gives 75 %.
						Verhältnis benötigterAnteilVomSpitzenvolumenstromFürTurbulenteRingströmung = new Verhältnis(mindestVolumenstrom / auslegungsVolumenstrom);
						// When the design flow is zero, no share can be given, so an error
						// carrying only the minimum flow is reported.
						if (auslegungsVolumenstrom == Volumenstrom.Zero)
						{
							VolumenstromLsGlobalizer global = VolumenstromLsGlobalizer.Global;
							yield return MessageFactory.CreateMessage(new InvalidRingleitungException(ringleitung, DitaTextFactory.TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(global.GetDisplayString(mindestVolumenstrom, null)), null), MessageLevel.Error);
						}
						else if (benötigterAnteilVomSpitzenvolumenstromFürTurbulenteRingströmung.InProzent > 100.0)
						{
							// Above 100 % even the full design flow cannot reach the minimum, e.g.
							// 0.3 over 0.25 gives 120 %, which is an error.
							yield return MindestVolumenstromFürTurbulenteRingStrömungValidierungsRegel.ErstelleNichtTurbulentMessage(MessageLevel.Error, ringleitung, ringleitungBeginnendesBauteil, benötigterAnteilVomSpitzenvolumenstromFürTurbulenteRingströmung);
						}
						else if (benötigterAnteilVomSpitzenvolumenstromFürTurbulenteRingströmung.InProzent > 75.0)
						{
							// Between 75 % and 100 %, e.g. 0.3 over 0.35 gives about 86 %, which
							// is a warning.
							yield return MindestVolumenstromFürTurbulenteRingStrömungValidierungsRegel.ErstelleNichtTurbulentMessage(MessageLevel.Warning, ringleitung, ringleitungBeginnendesBauteil, benötigterAnteilVomSpitzenvolumenstromFürTurbulenteRingströmung);
						}
						else
						{
							// 75 % or less, exactly 75 % included, is reported only as info.
							yield return MindestVolumenstromFürTurbulenteRingStrömungValidierungsRegel.ErstelleNichtTurbulentMessage(MessageLevel.Information, ringleitung, ringleitungBeginnendesBauteil, benötigterAnteilVomSpitzenvolumenstromFürTurbulenteRingströmung);
						}
					}
				}
			}
			if (alleRingeTurbulentDurchströmt)
			{
				// Reached only when at least one cold ring existed and none of them failed.
				yield return MessageFactory.CreateMessage(new TalrovelException(DitaTextFactory.TW_AlleRingeTurbulentDurchstroemt()), MessageLevel.Success);
			}
		}

		/// <summary>
		/// Collects the flushing end consumers of the ring's outgoing section, keeps those marked
		/// flushing-relevant and sorts them ascending by design flow. The last one is returned,
		/// which is the largest; among equal flows it is the last in sorted order. Returns null
		/// when no consumer qualifies.
		/// </summary>
		internal static IEinzelVerbraucher TryGetGrößtenNachgeschaltetenSpülrelevanterVerbraucher(INormVolumenstromRepository normVolumenstromRepository, TrinkwasserTeilstrecke ringleitungAusgangsTeilstrecke, TeilstreckenVerbraucherErmittlungsRegel teilstreckenVerbraucherErmittlungsRegel, bool normVolumenströmeVerwenden)
		{
			return (from v in teilstreckenVerbraucherErmittlungsRegel.ErmittleTeilstreckeSpülendeEndVerbraucher(ringleitungAusgangsTeilstrecke).Where((IEinzelVerbraucher verbraucher) => verbraucher.Merkmale.IstSpülrelevant).Select((IEinzelVerbraucher verbraucher) => new
			{
				Verbraucher = verbraucher,
				Volumenstrom = verbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden)
			})
			orderby v.Volumenstrom
			select v).LastOrDefault()?.Verbraucher;
		}

		/// <summary>
		/// Called only after the minimum was found non-null, so .Value cannot fail here; the
		/// minimum is displayed through the global flow formatter and the share through the C0
		/// format string.
		/// </summary>
		private static IMessage ErstelleNichtTurbulentMessage(MessageLevel messageLevel, Ringleitung ringleitung, Strömungsteiler ringleitungBeginnendesBauteil, Verhältnis benötigterAnteilVomSpitzenvolumenstromFürTurbulenteRingströmung)
		{
			return MessageFactory.CreateMessage(new InvalidRingleitungException(ringleitung, DitaTextFactory.TW_RingNichtTurbulentDurchstroemt(VolumenstromLsGlobalizer.Global.GetDisplayString(ringleitungBeginnendesBauteil.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing.Value, null), string.Format("{0:C0}", benötigterAnteilVomSpitzenvolumenstromFürTurbulenteRingströmung)), null), messageLevel);
		}
	}
}

/*
 * Selects the SIA pipe insulation requirement for a pipe section. The medium and the circulating
 * flag choose one of two static requirement lists, and the outer pipe diameter then picks the
 * first band in that list that covers it. Non-circulating bands carry fixed thicknesses, while
 * circulating bands carry conductivity tables from which the returned requirement interpolates.
 * Both lists hold shared static instances, so every call returns one of those same objects.
 */
using System;
using System.Linq;
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Insulation.Sia
{
	public class SiaAnforderungen : IDämmNormAnforderungen
	{
		/// <summary>
		/// Outer diameters up to and including 60 mm need 13 mm, and larger ones need 19 mm. The
		/// second entry has no bound and must stay last so that GetMatchingAnforderung always finds
		/// a match.
		/// </summary>
		internal static readonly SiaAnforderungNichtZirkulierend[] AnforderungenNichtZirkulierend = {
			new SiaAnforderungNichtZirkulierend((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(13), Durchmesser.FromMilliMeter(60)),
			new SiaAnforderungNichtZirkulierend((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(19), null)
		};

		/// <summary>
		/// Bands are ordered by ascending upper outer diameter with the unbounded band last,
		/// because GetMatchingAnforderung takes the first band that fits. Every table runs from
		/// 0.01 to 0.05 W/(m·K) in 0.005 steps, so conductivities outside that range throw when the
		/// thickness is computed. Rows are given in W/(m·K) and mm.
		/// </summary>
		internal static readonly SiaAnforderungZirkulierend[] AnforderungenZirkulierend = {
			new SiaAnforderungZirkulierend(
				Durchmesser.FromMilliMeter(15),
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 5), new WärmeleitfähigkeitMitDämmstärke(0.015, 10), new WärmeleitfähigkeitMitDämmstärke(0.02, 17),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 26), new WärmeleitfähigkeitMitDämmstärke(0.03, 40), new WärmeleitfähigkeitMitDämmstärke(0.035, 58),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 60), new WärmeleitfähigkeitMitDämmstärke(0.045, 60), new WärmeleitfähigkeitMitDämmstärke(0.05, 60)
				}
			),
			new SiaAnforderungZirkulierend(
				Durchmesser.FromMilliMeter(18),
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 6), new WärmeleitfähigkeitMitDämmstärke(0.015, 11), new WärmeleitfähigkeitMitDämmstärke(0.02, 18),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 28), new WärmeleitfähigkeitMitDämmstärke(0.03, 42), new WärmeleitfähigkeitMitDämmstärke(0.035, 60),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 72), new WärmeleitfähigkeitMitDämmstärke(0.045, 72), new WärmeleitfähigkeitMitDämmstärke(0.05, 72)
				}
			),
			new SiaAnforderungZirkulierend(
				Durchmesser.FromMilliMeter(22),
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 7), new WärmeleitfähigkeitMitDämmstärke(0.015, 12), new WärmeleitfähigkeitMitDämmstärke(0.02, 20),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 31), new WärmeleitfähigkeitMitDämmstärke(0.03, 45), new WärmeleitfähigkeitMitDämmstärke(0.035, 63),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 88), new WärmeleitfähigkeitMitDämmstärke(0.045, 88), new WärmeleitfähigkeitMitDämmstärke(0.05, 88)
				}
			),
			new SiaAnforderungZirkulierend(
				Durchmesser.FromMilliMeter(28),
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 8), new WärmeleitfähigkeitMitDämmstärke(0.015, 14), new WärmeleitfähigkeitMitDämmstärke(0.02, 23),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 34), new WärmeleitfähigkeitMitDämmstärke(0.03, 49), new WärmeleitfähigkeitMitDämmstärke(0.035, 68),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 92), new WärmeleitfähigkeitMitDämmstärke(0.045, 112), new WärmeleitfähigkeitMitDämmstärke(0.05, 112)
				}
			),
			new SiaAnforderungZirkulierend(
				Durchmesser.FromMilliMeter(35),
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 9), new WärmeleitfähigkeitMitDämmstärke(0.015, 16), new WärmeleitfähigkeitMitDämmstärke(0.02, 26),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 38), new WärmeleitfähigkeitMitDämmstärke(0.03, 53), new WärmeleitfähigkeitMitDämmstärke(0.035, 72),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 97), new WärmeleitfähigkeitMitDämmstärke(0.045, 129), new WärmeleitfähigkeitMitDämmstärke(0.05, 140)
				}
			),
			new SiaAnforderungZirkulierend(
				Durchmesser.FromMilliMeter(54),
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 12), new WärmeleitfähigkeitMitDämmstärke(0.015, 21), new WärmeleitfähigkeitMitDämmstärke(0.02, 32),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 46), new WärmeleitfähigkeitMitDämmstärke(0.03, 63), new WärmeleitfähigkeitMitDämmstärke(0.035, 85),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 111), new WärmeleitfähigkeitMitDämmstärke(0.045, 143), new WärmeleitfähigkeitMitDämmstärke(0.05, 183)
				}
			),
			new SiaAnforderungZirkulierend(
				Durchmesser.FromMilliMeter(64),
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 14), new WärmeleitfähigkeitMitDämmstärke(0.015, 24), new WärmeleitfähigkeitMitDämmstärke(0.02, 36),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 50), new WärmeleitfähigkeitMitDämmstärke(0.03, 68), new WärmeleitfähigkeitMitDämmstärke(0.035, 90),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 117), new WärmeleitfähigkeitMitDämmstärke(0.045, 150), new WärmeleitfähigkeitMitDämmstärke(0.05, 190)
				}
			),
			new SiaAnforderungZirkulierend(
				Durchmesser.FromMilliMeter(76.1),
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 16), new WärmeleitfähigkeitMitDämmstärke(0.015, 26), new WärmeleitfähigkeitMitDämmstärke(0.02, 39),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 55), new WärmeleitfähigkeitMitDämmstärke(0.03, 74), new WärmeleitfähigkeitMitDämmstärke(0.035, 97),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 125), new WärmeleitfähigkeitMitDämmstärke(0.045, 159), new WärmeleitfähigkeitMitDämmstärke(0.05, 199)
				}
			),
			new SiaAnforderungZirkulierend(
				Durchmesser.FromMilliMeter(88.9),
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 17), new WärmeleitfähigkeitMitDämmstärke(0.015, 29), new WärmeleitfähigkeitMitDämmstärke(0.02, 43),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 60), new WärmeleitfähigkeitMitDämmstärke(0.03, 80), new WärmeleitfähigkeitMitDämmstärke(0.035, 104),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 133), new WärmeleitfähigkeitMitDämmstärke(0.045, 167), new WärmeleitfähigkeitMitDämmstärke(0.05, 208)
				}
			),
			new SiaAnforderungZirkulierend(
				null,
				new[]
				{
					new WärmeleitfähigkeitMitDämmstärke(0.01, 20), new WärmeleitfähigkeitMitDämmstärke(0.015, 33), new WärmeleitfähigkeitMitDämmstärke(0.02, 48),
					new WärmeleitfähigkeitMitDämmstärke(0.025, 66), new WärmeleitfähigkeitMitDämmstärke(0.03, 88), new WärmeleitfähigkeitMitDämmstärke(0.035, 113),
					new WärmeleitfähigkeitMitDämmstärke(0.04, 143), new WärmeleitfähigkeitMitDämmstärke(0.045, 179), new WärmeleitfähigkeitMitDämmstärke(0.05, 221)
				}
			)
		};

		/// <summary>
		/// The chosen requirement depends only on the medium, the circulating flag and the outer
		/// diameter. The caller still has to call GetDicke on the returned requirement to get a
		/// thickness.
		/// </summary>
		public DämmNormAnforderung GetAnforderung(
			Durchmesser innenDurchmesserRohr,
			Durchmesser außenDurchmesserRohr,
			double nennweite,
			Temperatur umgebungsTemperatur,
			Medium teilstreckenMedium,
			bool istZirkulierendeTeilstrecke,
			bool istEinzelStockwerksOderRingleitung,
			bool istVerteilOderSteigleitung,
			Temperatur? fluidTemperatur)
		{
			SiaAnforderung[] anforderungen;
			switch (teilstreckenMedium)
			{
				case Medium.Kalt:
				case Medium.Warm:
					// For Kalt and Warm, the circulating flag decides between the two lists; all
					// other media ignore it.
					anforderungen = istZirkulierendeTeilstrecke ? AnforderungenZirkulierend : AnforderungenNichtZirkulierend;
					break;
				case Medium.Kaltwasser:
				case Medium.Wasser:
					// Kaltwasser and Wasser use the fixed-thickness bands even when the section is
					// flagged as circulating.
					anforderungen = AnforderungenNichtZirkulierend;
					break;
				case Medium.WFReturn:
				case Medium.WFVorlauf:
				case Medium.HeizwasserVorlauf:
				case Medium.HeizwasserRücklauf:
				case Medium.KonventionellerWärmeträger:
				case Medium.WarmesWasser:
				case Medium.Zirkulation_Heiss:
					// These media use the interpolated tables whatever the circulating flag says.
					anforderungen = AnforderungenZirkulierend;
					break;
				default:
					// Any medium not listed above lands here. A medium added to the enum needs a
					// case in this switch, or GetAnforderung throws ArgumentException for it.
					throw new ArgumentException($"Für das Medium {teilstreckenMedium} gibt es keine Norm-Anforderungen an die Rohrdämmung.");
			}

			DämmNormAnforderung result = GetMatchingAnforderung(anforderungen, außenDurchmesserRohr);
			return result;
		}

		/// <summary>
		/// Takes the first band whose bound is at least the outer diameter, or the first unbounded
		/// band; since &amp;&amp; binds tighter than ||, a bounded band matches only when the
		/// diameter fits. Example: a circulating 30 mm pipe skips the 15, 18, 22 and 28 mm bands
		/// and gets the 35 mm band. A non-circulating 60 mm pipe gets 13 mm, and a 60.1 mm pipe
		/// gets 19 mm. If no band matches, First throws InvalidOperationException.
		/// </summary>
		private DämmNormAnforderung GetMatchingAnforderung(SiaAnforderung[] anforderungen, Durchmesser außenDurchmesser) =>
			anforderungen.First(a => a.BisAußendurchmesser.HasValue && außenDurchmesser <= a.BisAußendurchmesser.Value || !a.BisAußendurchmesser.HasValue);

		/// <summary>
		/// Answers from the medium extension rather than from the switch in GetAnforderung. A
		/// medium for which this returns true can therefore still throw there if the switch has no
		/// case for it.
		/// </summary>
		public bool HatAnforderung(Medium medium) => MediumExtensions.HatDämmungsAnforderung(medium);
	}
}

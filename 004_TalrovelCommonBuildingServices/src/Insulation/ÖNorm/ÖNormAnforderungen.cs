/*
 * Picks the pipe-insulation requirement for a pipe section from fixed tables of thicknesses.
 * GetAnforderung maps the medium, and for warm media the fluid temperature, to one table.
 * GetMatchingAnforderung then picks the first row whose nominal-width bound covers the given
 * width. Every row returns a constant thickness whatever its inputs and has no ambient-temperature
 * bound. The returned requirement is the element of a shared static array, so every call returns
 * the same instance.
 */
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Linq;

namespace Talrovel.Common.BuildingServices.Insulation.ÖNorm
{
	public class ÖNormAnforderungen : IDämmNormAnforderungen
	{
		/// <summary>
		///  Siehe ÖNORM B 8110-8 §5.2, Tabellen 2-8 
		/// </summary>
		internal static readonly ÖNormAnforderungKalt[] AnforderungenKaltVerteilSteig = new ÖNormAnforderungKalt[]
		{
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(19d), bisUmgebungsTemperatur: null, bisNennweite: 25),
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(25d), bisUmgebungsTemperatur: null, bisNennweite: 40),
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(32d), bisUmgebungsTemperatur: null, bisNennweite: null),
		};

		/// <summary>
		/// Rows must stay sorted by ascending nominal-width bound with the unbounded row last,
		/// because GetMatchingAnforderung takes the first row that fits. For example, a width of 50
		/// skips the 25 and 40 rows and gets 19 mm.
		/// </summary>
		internal static readonly ÖNormAnforderungKalt[] AnforderungenKaltStockwerkEinzelRing = new ÖNormAnforderungKalt[]
		{
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(9d), bisUmgebungsTemperatur: null, bisNennweite: 25),
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(13d), bisUmgebungsTemperatur: null, bisNennweite: 40),
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(19d), bisUmgebungsTemperatur: null, bisNennweite: 65),
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(25d), bisUmgebungsTemperatur: null, bisNennweite: null),
		};

		/// <summary>
		///  Siehe ÖNORM B 8110-8 §5.3, Tabelle 9 
		/// </summary>
		internal static readonly ÖNormAnforderungWarm[] AnforderungenWarmBis40 = new ÖNormAnforderungWarm[]
		{
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(20d), bisUmgebungsTemperatur: null, bisNennweite: 25),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(30d), bisUmgebungsTemperatur: null, bisNennweite: 32),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(40d), bisUmgebungsTemperatur: null, bisNennweite: 40),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(50d), bisUmgebungsTemperatur: null, bisNennweite: 50),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(60d), bisUmgebungsTemperatur: null, bisNennweite: 65),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(80d), bisUmgebungsTemperatur: null, bisNennweite: 100),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(100d), bisUmgebungsTemperatur: null, bisNennweite: null),
		};

		/// <summary>
		/// Same layout as the table up to 40 °C but with larger steps; nominal width 32, for
		/// instance, yields 40 mm instead of 30 mm.
		/// </summary>
		internal static readonly ÖNormAnforderungWarm[] AnforderungenWarm40Bis90 = new ÖNormAnforderungWarm[]
		{
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(20d), bisUmgebungsTemperatur: null, bisNennweite: 25),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(40d), bisUmgebungsTemperatur: null, bisNennweite: 32),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(50d), bisUmgebungsTemperatur: null, bisNennweite: 40),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(60d), bisUmgebungsTemperatur: null, bisNennweite: 50),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(80d), bisUmgebungsTemperatur: null, bisNennweite: 80),
			new ÖNormAnforderungWarm((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(100d), bisUmgebungsTemperatur: null, bisNennweite: null),
		};

		/// <summary>
		///  Siehe ÖNORM B 8110-8 §5.4, Tabelle 10 
		/// </summary>
		internal static readonly ÖNormAnforderungKalt[] AnforderungenKaltwasserNass = new ÖNormAnforderungKalt[]
		{
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(13d), bisUmgebungsTemperatur: null, bisNennweite: 15),
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(19d), bisUmgebungsTemperatur: null, bisNennweite: 32),
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(25d), bisUmgebungsTemperatur: null, bisNennweite: 65),
			new ÖNormAnforderungKalt((außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(32d), bisUmgebungsTemperatur: null, bisNennweite: null),
		};

		/// <summary>
		/// Throws ArgumentException for any medium that has no case below, and returns one row of
		/// the chosen table.
		/// </summary>
		public DämmNormAnforderung GetAnforderung(Durchmesser innenDurchmesserRohr, Durchmesser außenDurchmesserRohr, double nennweite, Temperatur umgebungsTemperatur, Medium teilstreckenMedium, bool istZirkulierendeTeilstrecke, bool istEinzelStockwerksOderRingleitung, bool istVerteilOderSteigleitung, Temperatur? fluidTemperatur)
		{
			ÖNormAnforderung[] anforderungen;

			switch (teilstreckenMedium)
			{
				case Medium.HeizungsWasser:
				case Medium.Dunstrohr:
				case Medium.Sprinklerwasser:
					// Reading Value requires fluidTemperatur to be supplied for these media; the
					// temperature only decides between the two warm tables.
					anforderungen = GetAnforderungenWarm(fluidTemperatur.Value);
					break;
				case Medium.KlimakühlungWasser:
				case Medium.DampfKondensatGefällerohr:
				case Medium.Kondensat:
					anforderungen = AnforderungenKaltwasserNass;
					break;
				case Medium.VerbrauchsWarmWasser:
				case Medium.VerbrauchsWarmWasserZirkulation:
					anforderungen = GetAnforderungenWarm(fluidTemperatur.Value);
					break;
				case Medium.VerbrauchsKaltWasser:
					// Only drinking cold water distinguishes distribution or riser lines from
					// floor or ring lines. For example, nominal width 32 gives 25 mm on a riser
					// but 13 mm on a floor line.
					anforderungen = (istVerteilOderSteigleitung) ? AnforderungenKaltVerteilSteig : AnforderungenKaltStockwerkEinzelRing;
					break;
				case Medium.RegenWasser:
				case Medium.SchmutzWasser:
					// Rain and waste water use the floor and ring table whatever the line-type
					// flags say.
					anforderungen = AnforderungenKaltStockwerkEinzelRing;
					break;
				default:
					throw new ArgumentException($"Für das Medium {teilstreckenMedium} gibt es keine Norm-Anforderungen an die Rohrdämmung.");
			}

			return GetMatchingAnforderung(anforderungen, nennweite, umgebungsTemperatur);
		}

		private ÖNormAnforderung[] GetAnforderungenWarm(Temperatur fluidTemperatur)
		{
			// Exactly 40 °C still selects the table up to 40 °C; every higher value selects the
			// second table.
			return (fluidTemperatur <= Temperatur.FromGradC(40))? AnforderungenWarmBis40 : AnforderungenWarm40Bis90;
		}

		private DämmNormAnforderung GetMatchingAnforderung(
			ÖNormAnforderung[] anforderungen,
			double nennweite,
			Temperatur umgebungsTemperatur)
		{
			// Rows with an ambient-temperature bound that covers the ambient temperature are
			// preferred. No row in these tables has such a bound, so this filter yields nothing
			// for them and the fallback below applies.
			var matchingAnforderungen = anforderungen.Where(
				a => a.BisUmgebungsTemperatur != null && umgebungsTemperatur <= a.BisUmgebungsTemperatur);

			// The fallback keeps only unbounded rows, so a bounded row that does not cover the
			// ambient temperature is never chosen.
			if (!matchingAnforderungen.Any())
				matchingAnforderungen = anforderungen.Where(
					a => a.BisUmgebungsTemperatur == null);

			// The first row whose width bound covers nennweite, or that has no bound, wins, so row
			// order decides. If no row qualifies, First throws InvalidOperationException; each
			// table here avoids that by ending with an unbounded row. Example: nennweite 32 in the
			// warm table up to 40 °C skips the 25 row, matches 32 and returns 30 mm.
			return matchingAnforderungen.First(a => (a.BisNennweite != null && nennweite <= a.BisNennweite) || a.BisNennweite == null);
		}

		/// <summary>
		/// The answer comes from the Medium extension method and is independent of the switch in
		/// GetAnforderung, which throws for any medium it has no case for.
		/// </summary>
		public bool HatAnforderung(Medium medium)
		{
			return medium.HatDämmungsAnforderung();
		}
	}
}

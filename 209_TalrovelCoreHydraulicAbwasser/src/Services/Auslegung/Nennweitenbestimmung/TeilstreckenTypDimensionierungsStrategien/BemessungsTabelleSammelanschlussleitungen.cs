using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien
{
	public static class BemessungsTabelleSammelanschlussleitungen
	{
		private static readonly SammelleitungsTabellenZeile Dn100 = new SammelleitungsTabellenZeile(100, 96d, 16d, 12d, 6.4, 10d);
		private static readonly SammelleitungsTabellenZeile Dn90 = new SammelleitungsTabellenZeile(90, 79d, 13d, 10d, 5d, 10d);
		private static readonly SammelleitungsTabellenZeile Dn80 = new SammelleitungsTabellenZeile(80, 75d, 13d, 8d, 4d, 10d);
		private static readonly SammelleitungsTabellenZeile Dn70 = new SammelleitungsTabellenZeile(70, 68d, 9d, 4.6, 2.2, 4d);
		private static readonly SammelleitungsTabellenZeile Dn60 = new SammelleitungsTabellenZeile(60, 56d, 2d, 2d, 1d, 4d);
		private static readonly SammelleitungsTabellenZeile Dn56 = new SammelleitungsTabellenZeile(56, 49d, 2d, 2d, 1d, 4d);
		private static readonly SammelleitungsTabellenZeile Dn50 = new SammelleitungsTabellenZeile(50, 44d, 1d, 1d, 0.8, 4d);

		/// <summary>
		/// Must stay sorted by ascending nominal size, since GetPassendeNennweiten relies on this
		/// order.
		/// </summary>
		public static readonly SammelleitungsTabellenZeile[] SammelleitungsTabelle =
			new[] { Dn50, Dn56, Dn60, Dn70, Dn80, Dn90, Dn100 };

		public enum AbflusskennzahlKonstante
		{
			K05,
			K07,
			K10
		}

		public class SammelleitungsTabellenZeile
		{
		    public SammelleitungsTabellenZeile(int nennweite, double innenDurchMesserInMillimeter,
				double summeAnschlusswerteMax05InLtrProSek,
				double summeAnschlusswerteMax07InLtrProSek,
				double summeAnschlusswerteMax10InLtrProSek, double rohrlängeMaxInMeter)
		    {
		        Nennweite = nennweite;
		        Innendurchmesser = Länge.FromMilliMeter(innenDurchMesserInMillimeter);

				// Index 0 holds the limit for µ = 0.5, index 1 for 0.7 and index 2 for 1.0.
				SummeAnschlusswerteMax = new Volumenstrom[3];
				SummeAnschlusswerteMax[0] = Volumenstrom.FromLtrProSek(summeAnschlusswerteMax05InLtrProSek);
				SummeAnschlusswerteMax[1] = Volumenstrom.FromLtrProSek(summeAnschlusswerteMax07InLtrProSek);
		        SummeAnschlusswerteMax[2] = Volumenstrom.FromLtrProSek(summeAnschlusswerteMax10InLtrProSek);

		        RohrlängeMax = Länge.FromMeter(rohrlängeMaxInMeter);
		    }

		    public int Nennweite { get; }

		    public Länge Innendurchmesser { get; }

			public Volumenstrom[] SummeAnschlusswerteMax { get; }

			public Länge RohrlängeMax { get; }
		}

		//
        //  Erläuterung zu den folgenden Formeln / Funktionen:
        // 
        //  Nach der Wurzel-Regel (http://en.wikipedia.org/wiki/Discharge_coefficient#Rational_form_by_Harleman.2C_Morrison_and_Ippen)
		//  kann eine Gleichung für den Durchfluss (Abwasser) eines gravitativen Systems angegeben werden:
        // 
        //  Q [m³/s] = µ * Wurzel ( Delta ( H / Ro ) ) 
        //
        // 	Q:	Volumenstrom
        // 	µ: Abflusskennzahl (nimmt drei Werte an: µ = 0.5 , µ = 0.7 , µ = 1.0 )
        // 	(H/R):	entspricht der Abflusssituation im Rohr
        //
        //  Bei der Auslegung nach der Tabelle wird ein Rohr so ausgelegt, dass der Inhalt des Rohrs bis zur Hälfte gefüllt ist (Abflusssituation 2)
        //  Man die folgende Tabelle erhalten: Abflusssituation H/2R mit µ = 0.5,0.7,1.0 und  (H/R)*µ = 1,1.4,2, also entspricht die Kennzahl µ = 0,5,0,7,1
        // 
        //  Abflusssituation  - 1    > 0,5 > 0,7 > 1
        //  H/2R              - 0,5  > 0,5 > 0,5 > 0,5       
        //  µ                 - 0,5  > 0,7 > 0,95 > 1   
        //  (H/R)µ            - 1    > 1.4 > 1.9  > 2    
        // 
        //  Für die Ausleung wird in dieser Funktion die dementsprechende Kennzahl herausgesucht und auf den Maximalen Durchflussbereich überprüft.

		/// <summary>
		/// Bestimmt passende Nennweiten auf Basis der gegebenen Anschlusswerte in der Sammelanschlussleitung.
		/// </summary>
		/// <param name="summeAnschlusswerte">Summe der Anschlusswerte die in der Hausanschlussleitung abgeführt werden sollen.</param>
		/// <param name="abflusskennzahl">Bemessungs Abflusskennzahl, für die der max. Durchfluss je Nennweite bestimmt wird.</param>
		/// <param name="verfügbareNennweiten">Nennweiten des Artikelstamms.</param>
		/// <param name="dimensionenFürGrößereDuWerteZulassen">Dimensionierungen für den nächst größeren DU Wert bei nicht vorhandenem "exaktem DU Wert" zulassen. Bsp.: DU = 17 => DN 90 zulässig. Da der nächsthöhere DU Wert 20 ist.</param>
		public static SortedDictionary<int, Volumenstrom> GetPassendeNennweiten(Volumenstrom summeAnschlusswerte, double abflusskennzahl, IEnumerable<int> verfügbareNennweiten, bool dimensionenFürGrößereDuWerteZulassen = true)
		{
			// Sizes in verfügbareNennweiten without a table row are ignored, and an empty or
			// non-matching input yields an empty result.
			var verfügbareTeilstreckenTypTabellenWerte = SammelleitungsTabelle
				.Where(row => verfügbareNennweiten.Contains(row.Nennweite));

			// The enum's declaration order (K05, K07, K10) maps to indices 0, 1, 2 of
			// SummeAnschlusswerteMax, so reordering the enum or the array silently picks the wrong
			// column.
			var besterGueteFaktorIndex = (int)BestimmeBemessungsAbflusskennzahl(abflusskennzahl);
			var passendeNennweiten = new SortedDictionary<int, Volumenstrom>();

			Volumenstrom? gefundeneDUWert = null;

			// Iteration follows SammelleitungsTabelle, which runs from small to large; the filter
			// above keeps that order, so the first accepted row is the smallest fitting size.
			foreach (var tabellenZeile in verfügbareTeilstreckenTypTabellenWerte)
			{
				var summeAnschlusswerteMaxBeiBemessungsAbflusskennzahl =
					tabellenZeile.SummeAnschlusswerteMax[besterGueteFaktorIndex];

				// Once a size has been accepted, larger sizes with a different limit are skipped
				// when dimensionenFürGrößereDuWerteZulassen is false; sizes sharing the same limit
				// (Dn56 and Dn60 both allow 2 l/s) are still kept.
				if (gefundeneDUWert.HasValue && gefundeneDUWert != summeAnschlusswerteMaxBeiBemessungsAbflusskennzahl && !dimensionenFürGrößereDuWerteZulassen)
				{
					continue;
				}
					
				if (!(summeAnschlusswerteMaxBeiBemessungsAbflusskennzahl >= summeAnschlusswerte))
				{
					continue;
				}

				// The limit is recorded only after a size passes the capacity check, so rows too
				// small for the load never restrict later rows.
				gefundeneDUWert = summeAnschlusswerteMaxBeiBemessungsAbflusskennzahl;

				// The flow is derived from the row limit, not from the requested sum: with µ = 0.7
				// and Dn80 (limit 8 l/s) it is 0.7 × √8 ≈ 1.98 l/s.
				var zugehoerigerVolumenstrom =
					Volumenstrom.FromLtrProSek(abflusskennzahl *
							Math.Sqrt(summeAnschlusswerteMaxBeiBemessungsAbflusskennzahl.InLtrProSek));

				passendeNennweiten.Add(tabellenZeile.Nennweite, zugehoerigerVolumenstrom);
			}

			return passendeNennweiten;
		}

		/// <summary>
		/// Values up to 0.5 map to K05, up to 0.7 to K07 and everything above, including values
		/// over 1.0, to K10; zero or negative values also fall into K05.
		/// </summary>
		private static AbflusskennzahlKonstante BestimmeBemessungsAbflusskennzahl(double abflusskennzahl)
		{
			if (abflusskennzahl <= 0.5)
			{
				return AbflusskennzahlKonstante.K05;
			}
			if (abflusskennzahl <= 0.7)
			{
				return AbflusskennzahlKonstante.K07;
			}

			return AbflusskennzahlKonstante.K10;
		}
	}
}

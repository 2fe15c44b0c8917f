/*
 * Computes a building's demand figure. BerechneBedarfskennzahl runs BerechneWohnung on each
 * Wohnung to fill its per-tap totals, then sums those totals per Wohnung and stores the sums back
 * on it. Finally it divides the building total by a fixed divisor.
 */
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708.Bedarfskennzahl;

namespace Talrovel.KTS.Bedarfsermittlung.Din4708.Bedarfskennzahl;

/// <summary>
///     Funktionalität zur Berechnung der Bedarfskennzahl entsprechend DIN4708.
/// </summary>
public class BedarfskennzahlBerechnungsService
{
	private const double AnzahlBewohnerproEinheitswohnung = 3.5;
	private const int WärmebedarfproBewohner = 5820;

	public double BerechneBedarfskennzahl(Gebäude gebäude)
	{
		var bedgesamt = 0.0;

		foreach (var wohnung in gebäude.Wohnungen)
		{
			// Must run before the summing loop, because it fills the per-tap totals read just
			// below.
			BerechneWohnung(wohnung);

			var bedzabel = 0.0;
			var bedzabeltot = 0.0;

			foreach (var zapfstelle in wohnung.Zapfstellen)
			{
				bedzabel += zapfstelle.GesamtZapfstellenBedarfProBelegung;
				bedzabeltot += zapfstelle.GesamtZapfstellenBedarf;
			}

			wohnung.ZapfstellenBedarf = bedzabeltot;
			wohnung.ZapfstellenBedarfProBelegung = bedzabel;

			bedgesamt += bedzabeltot;
		}

		// The divisor is 3.5 * 5820 = 20370, so a building total of 40740 gives 2.0.
		return bedgesamt / (AnzahlBewohnerproEinheitswohnung * WärmebedarfproBewohner);
	}

	public void BerechneWohnung(Wohnung wohnung)
	{
		var belZahlMin = Wohnung.BelegungsZahlen[(int)wohnung.RaumZahl];
		var belZahlMinold = wohnung.MindestBelegungsZahl;

		wohnung.MindestBelegungsZahl = belZahlMin;

		// BelegungsZahl is reset to the minimum only when that minimum changed since the last
		// call, so a BelegungsZahl set by hand survives recalculation while RaumZahl stays the
		// same.
		if (belZahlMin != belZahlMinold)
			wohnung.BelegungsZahl = wohnung.MindestBelegungsZahl;


		wohnung.ProduktWohungsZahlUndBelegungsZahl = wohnung.WohnungsZahl * wohnung.BelegungsZahl;

		foreach (var zapfstelle in wohnung.Zapfstellen)
		{
			zapfstelle.GesamtZapfstellenBedarfProBelegung = zapfstelle.ZapfstellenZahl * zapfstelle.ZapfstellenBedarf;
			zapfstelle.GesamtZapfstellenBedarf = zapfstelle.GesamtZapfstellenBedarfProBelegung * wohnung.ProduktWohungsZahlUndBelegungsZahl;
		}
	}
}

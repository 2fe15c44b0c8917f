/*
 * Computes the demand index of a building. For each flat, BerechneWohnung refreshes the occupancy
 * and tap totals. BerechneBedarfskennzahl then sums them per flat and per building and scales the
 * building total to the index.
 */
namespace Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl
{
    public class BedarfskennzahlBerechnungsService
    {
        private const double AnzahlBewohnerproEinheitswohnung = 3.5;
        private const int WärmebedarfproBewohner = 5820;

        public double BerechneBedarfskennzahl(Gebäude gebäude)
        {
            double gesamtWarmwasserBerarf = 0;
            foreach (var wohnung in gebäude.Wohnungen)
            {
                BerechneWohnung(wohnung);
                double proBelegung = 0;
                double gesamt = 0;
                foreach (var zapfstalle in wohnung.Zapfstellen)
                {
                    proBelegung += zapfstalle.GesamtZapfstellenBedarfProBelegung;
                    gesamt += zapfstalle.GesamtZapfstellenBedarf;
                }
                wohnung.ZapfstellenBedarf = gesamt;
                wohnung.ZapfstellenBedarfProBelegung = proBelegung;
                gesamtWarmwasserBerarf += gesamt;
            }

            // 20370 is the two constants multiplied, 3.5 × 5820. E.g. a total of 40740 gives index
            // 2, and a building without flats gives 0.
            return gesamtWarmwasserBerarf / 20370;
        }

        public void BerechneWohnung(Wohnung wohnung)
        {
            double defaultBelegung = Wohnung.BelegungsZahlen[(int) wohnung.RaumZahl];
            double minimalBelegung = wohnung.MindestBelegungsZahl;
            wohnung.MindestBelegungsZahl = defaultBelegung;
            // The occupancy is reset to the table value only when that value differs from the
            // stored minimum, such as after a RaumZahl change. E.g. a minimum of 2.0 and a table
            // value of 2.7 replace an entered 3.0 with 2.7, while a later run keeps an edited
            // value.
            if (defaultBelegung != minimalBelegung)
                wohnung.BelegungsZahl = wohnung.MindestBelegungsZahl;
                        
            wohnung.ProduktWohungsZahlUndBelegungsZahl = wohnung.WohnungsZahl * wohnung.BelegungsZahl;

            foreach (var zapfstalle in wohnung.Zapfstellen)
            {
                zapfstalle.GesamtZapfstellenBedarfProBelegung = (zapfstalle.ZapfstellenZahl*zapfstalle.ZapfstellenBedarf);
                zapfstalle.GesamtZapfstellenBedarf = zapfstalle.GesamtZapfstellenBedarfProBelegung *wohnung.ProduktWohungsZahlUndBelegungsZahl;
            }
        }
    }
}

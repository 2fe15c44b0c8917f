using Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl;
using Xunit;

namespace Kts.Tests
{
    public class Din4708Tests
    {
        [Fact]
        public void Demand_index_of_a_building_follows_flats_occupancy_and_taps()
        {
            // Ten four-room flats (3.5 persons each by the table) with one bath tub NB1 (5820 Wh).
            var wohnung = new Wohnung { RaumZahl = RaumZahl.VierZimmer, WohnungsZahl = 10 };
            wohnung.Zapfstellen.Add(new Zapfstelle(1, KurzZeichenTyp.NB1));
            var gebäude = new Gebäude();
            gebäude.AddWohnung(wohnung);

            var n = new BedarfskennzahlBerechnungsService().BerechneBedarfskennzahl(gebäude);

            Assert.Equal(3.5, wohnung.BelegungsZahl);
            Assert.Equal(10.0, n, 6);
        }
    }
}

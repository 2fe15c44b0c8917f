/*
 * Checks the demand index of a building of flats with taps, and how the adapter places its draws
 * around a chosen peak time.
 */
using System;
using System.Linq;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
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

        [Fact]
        public void Draw_starting_one_minute_before_midnight_is_split_at_midnight()
        {
            // The draw durations Z1 to Z4 are read from the adapter's own profile.
            var adapter = new BedarfsprofilNachDin4708Adapter();
            var z = adapter.BedarfsprofilNachDin4708.Entnahmen;

            // The peak is placed so that the first draw starts at 23:59 of the day before.
            adapter.BedarfsspitzeUhrzeit = z.Z1 + z.Z2 + z.Z3 + z.Z4 - TimeSpan.FromMinutes(1);

            // The first draw is split in two: 23:59 to 24:00 on the day before, then 0:00 to Z1 −
            // 1 min, so 1 min + (Z1 − 1 min) = Z1 in all.
            Assert.Contains(adapter.Entnahmen, e => e.UhrzeitVon == new TimeSpan(23, 59, 0) && e.UhrzeitBis == TimeSpan.FromDays(1));
            Assert.Contains(adapter.Entnahmen, e => e.UhrzeitVon == TimeSpan.Zero && e.UhrzeitBis == z.Z1 - TimeSpan.FromMinutes(1));
            // No piece may be empty or reversed after the split.
            Assert.All(adapter.Entnahmen, e => Assert.True(e.UhrzeitVon < e.UhrzeitBis));
        }
    }
}

/*
 * Checks how stored reference profiles are picked for a building's daily demand, and the import of
 * a day of measured readings. Each profile test writes one building type and two profiles into its
 * own folder, reads them back through a fresh repository, and asks the service built on it.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Xunit;

namespace Kts.Tests
{
    /// <summary>
    /// Reference demand profiles of one building type kept as files, and the choice of the profile
    /// whose daily-demand range holds a building's demand.
    /// </summary>
    public class BedarfsprofilTests : IDisposable
    {
        /// <summary>
        /// A new folder per test instance, unique through the GUID; xUnit makes an instance per
        /// test and calls Dispose after it, which deletes the folder and all it holds.
        /// </summary>
        private readonly string _ordner = Path.Combine(Path.GetTempPath(), "kts-profile-" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(_ordner, true);

        private BedarfsProfilErmittlungsService CreateService(out ReferenzGebäudeTyp typ)
        {
            var wohnen = Directory.CreateDirectory(Path.Combine(_ordner, "Wohnen")).FullName;
            var schreiber = new BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>(_ordner);
            schreiber.SaveGebäudeTypAsXml(new ReferenzGebäudeTyp("Wohnen", "Wohneinheiten", 0, 0, "return 40;", 1.5, 100), Path.Combine(wohnen, BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>.FilenameGebäudetyp));
            var morgen = new[] { new BedarfsIntervall(new DateTime(2024, 1, 1, 7, 0, 0), new DateTime(2024, 1, 1, 7, 30, 0), 0.3) };
            // Daily-demand ranges 0 to 1000 l and 1000 to 5000 l; both profiles share one
            // half-hour draw of 0.3.
            schreiber.SaveBedarfsProfilAsXml(new ReferenzProfil("Klein", "bis 20 WE", 10, morgen, 0, 1000), Path.Combine(wohnen, "klein.bpf"));
            schreiber.SaveBedarfsProfilAsXml(new ReferenzProfil("Groß", "ab 25 WE", 50, morgen, 1000, 5000), Path.Combine(wohnen, "gross.bpf"));

            // A second repository on the same folder, so the service works from what was written
            // to disk and not from the writer.
            var repository = new BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>(_ordner);
            typ = repository.GebäudeTypen.Single();
            return new BedarfsProfilErmittlungsService(repository);
        }

        [Fact]
        public void Reference_profile_is_chosen_by_the_daily_demand_of_the_building()
        {
            var service = CreateService(out var typ);

            // 30 flats at 40 l per flat and day: 1200 l lies in the range of the large profile.
            var ergebnis = service.ErmittleBedarfsProfil(typ, 30, 40);

            Assert.Equal("Wohnen", typ.Name);
            // 30 × 40 = 1200 l lies in 1000 to 5000, so Groß is chosen; its interval comes back
            // unchanged.
            Assert.Equal("Groß", ergebnis.BedarfsProfil.Name);
            Assert.Equal(0.3, ergebnis.BedarfsProfil.Bedarfsintervalle.Single().Volumenstrom);
            Assert.Equal(30, service.ErmittleDefaultBezugsGroesse(typ));
        }

        [Fact]
        public void Demand_above_every_profile_range_gives_no_profile_and_a_message()
        {
            var service = CreateService(out var typ);

            // 200 flats × 40 l = 8000 l, above the top range end of 5000 l.
            var ergebnis = service.ErmittleBedarfsProfil(typ, 200, 40);

            Assert.Null(ergebnis.BedarfsProfil);
            Assert.Contains("Kein Bedarfsprofil zum Gebäudetyp Wohnen", ergebnis.Error);
        }

        [Fact]
        public void Measured_day_of_readings_every_minute_from_0_00_to_23_59_is_imported()
        {
            var datei = Path.Combine(Directory.CreateDirectory(_ordner).FullName, "messung.csv");
            // A header row, then one row per minute: 1440 = 24 × 60 readings.
            File.WriteAllLines(datei, new[] { "A;Datum;Uhrzeit;Volumenstrom;Temperatur;" }
                .Concat(Enumerable.Range(0, 1440).Select(minute => $"1;2024-03-04;{TimeSpan.FromMinutes(minute):hh\\:mm\\:ss};120;60;")));

            var intervalle = new MesswertImportfilter(new MesswertAufbereitung()).ImportFile(datei);

            // Each reading gives one interval.
            Assert.Equal(1440, intervalle.Count);
        }
    }
}

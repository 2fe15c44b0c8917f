/*
 * Round-trips room books through .raumbuch files with RbPersistor.Save and Load, then checks the
 * loaded building, floor and room structure, the requirements linked to rooms, and a validator run
 * on the loaded data. Each test writes to a fresh GUID-named file in the temp folder and deletes
 * it in a finally block, so a failing assertion leaves no file behind. The second test then
 * overwrites the file with content that is not a room book, and Load must refuse it.
 */
using System;
using System.IO;
using System.Linq;
using Raumbuch.Tests;
using Talrovel.Raumbuch.Infrastructure.Persistence;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Validation;
using Talrovel.Raumbuch.Validation.Result;
using Xunit;

namespace Heizlast.Tests
{
    public class RaumbuchFileTests
    {
        /// <summary>
        /// Builds a unique path in the temp folder: the GUID in "N" form has 32 hex digits and no
        /// dashes, so repeated runs never share a file. The extension is appended as given, so
        /// callers pass the leading dot.
        /// </summary>
        private static string TempFile(string extension) =>
            Path.Combine(Path.GetTempPath(), "raumbuch_" + Guid.NewGuid().ToString("N") + extension);

        // A room book saved as a .raumbuch file and loaded again is validated as the Studio does it
        // (RbPersistor.Load, then the validator on the loaded book and requirements): the room whose
        // comfort class is not reached is still rejected.
        [Fact]
        public void Job_SavedRoomBookLoadsAndIsValidated()
        {
            // SmallRaumbuch comes from the Raumbuch.Tests project; its shower room gets an area
            // and a note here so the round trip is checked on values set in this test.
            var rb = new SmallRaumbuch();
            rb.Dusche.FlächeInQuadratMeter = 6.25;
            rb.Dusche.Notizen = "mit Fenster";
            var file = TempFile(".raumbuch");
            try
            {
                RbPersistor.Save(rb.Raumbuch, rb.Anforderungen, file);
                var loaded = RbPersistor.Load(file);

                // The room is looked up by building 1, floor 0 and room number 2 in the loaded
                // book, so these keys must also come through the file.
                var raum = loaded.Raumbuch.SucheGebäude(1).SucheGeschoss(0).SucheRaum(new RaumNummer(2));
                Assert.Equal("Dusche", raum.Name);
                Assert.Equal(6.25, raum.FlächeInQuadratMeter);
                Assert.Equal("mit Fenster", raum.Notizen);
                // The room's single requirement id must match exactly one loaded requirement, and
                // that one must still be a TrinkwasserAnforderung, so the file keeps the concrete
                // type and not only the base data.
                var anforderung = Assert.IsType<TrinkwasserAnforderung>(loaded.Raumanforderungen.Single(a => a.Id == raum.RaumanforderungsIds.Single()));
                Assert.Equal(KomfortklasseVdi6003.Drei, anforderung.KomfortklassePwh);

                // The validator is built from the loaded book and requirements and gets a result
                // with two WCs: 01.00.001 with class II and 01.00.002 with class I. Exactly one
                // KomfortklasseWirdNichtErreicht item must come back, and it must name 01.00.002.
                var result = new RbValidationFactory().CreateValidator(loaded.Raumbuch, loaded.Raumanforderungen)
                    .Validate(SmallRaumbuch.Ergebnis(SmallRaumbuch.Wc("A1", "01.00.001", "II"), SmallRaumbuch.Wc("A2", "01.00.002", "I")));
                var fehler = Assert.Single(result.Items, i => i.Id == RbValidationResultId.KomfortklasseWirdNichtErreicht);
                Assert.Equal("01.00.002", fehler.Ortskennzeichnung.ToString());
            }
            finally { File.Delete(file); }
        }

        // Every kind of requirement keeps its values; a file that is no room book is refused.
        [Fact]
        public void RequirementsRoundTripAndForeignFilesAreRefused()
        {
            // Building 2, a floor numbered -1 and room 7 with suffix "a" check that negative floor
            // numbers and suffixed room numbers survive the file.
            var raumbuch = new Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch("R");
            var raum = raumbuch.ErstelleGebäude(2, "B").ErstelleGeschoss(-1, "KG").ErstelleRaum(new RaumNummer(7, "a"), "Technik");
            var nutzung = new Nutzung("Büro") { Nutzungszeit = new Nutzungszeit(7, 30, 18, 0), Notizen = "n" };
            // After Sunday is removed here, the loaded usage must hold six weekdays.
            nutzung.Wochentage.Remove(Wochentag.Sonntag);
            nutzung.Nutzungsunterbrechungen.Add(new Nutzungsunterbrechung("Ferien", 1, 8, 15, 8));
            var klima = new KlimaAnforderung("Klima") { Beheizt = false, KühlungAuslegungstemperatur = 26.5 };
            var ausstattung = new RaumAusstattung("Ausstattung");
            ausstattung.FügeAusstattungsProduktHinzu(new AusstattungsProdukt("H", "123"));
            // All three requirements go into the repository, but only usage and climate are
            // attached to the room. The room must therefore come back with two requirement ids,
            // while the equipment is still saved as an unattached requirement.
            var repository = new RaumanforderungsRepository();
            repository.AddRange(new Raumanforderung[] { nutzung, klima, ausstattung });
            var service = new RaumanforderungsService();
            service.FügeDemRaumAnforderungHinzu(raum, nutzung, repository);
            service.FügeDemRaumAnforderungHinzu(raum, klima, repository);

            var file = TempFile(".raumbuch");
            try
            {
                // Save gets the repository's full list, so the unattached equipment is written too
                // and can be found again by its id.
                RbPersistor.Save(raumbuch, repository.Elemente.ToArray(), file);
                var loaded = RbPersistor.Load(file);

                var r = loaded.Raumbuch.SucheGebäude(2).SucheGeschoss(-1).SucheRaum(new RaumNummer(7, "a"));
                Assert.Equal(2, r.RaumanforderungsIds.Count());
                // Loaded requirements are looked up by the ids of the originals, so the file must
                // keep the ids; each cast throws if a different type comes back.
                var n = (Nutzung)loaded.Raumanforderungen.Single(a => a.Id == nutzung.Id);
                Assert.Equal(nutzung.Nutzungszeit, n.Nutzungszeit);
                Assert.Equal(6, n.Wochentage.Count);
                Assert.Equal(nutzung.Nutzungsunterbrechungen, n.Nutzungsunterbrechungen);
                Assert.Equal("n", n.Notizen);
                var k = (KlimaAnforderung)loaded.Raumanforderungen.Single(a => a.Id == klima.Id);
                Assert.False(k.Beheizt);
                Assert.Equal(26.5, k.KühlungAuslegungstemperatur);
                var a2 = (RaumAusstattung)loaded.Raumanforderungen.Single(a => a.Id == ausstattung.Id);
                Assert.Equal("123", a2.AusstattungsProdukte.Single().Artikelnummer);

                // The file is overwritten with content that is not a room book; Load must then
                // throw InvalidOperationException.
                File.WriteAllText(file, "<Projekt />");
                Assert.Throws<InvalidOperationException>(() => RbPersistor.Load(file));
            }
            finally { File.Delete(file); }
        }
    }
}

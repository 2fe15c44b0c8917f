/*
 * Checks the room-book validation against a calculation result built from WC consumers. Each test
 * builds the two-room fixture, sometimes changes its requirements, and then asserts on the ids,
 * messages, location codes and handles of the result items. Validate is the only path into the
 * validator, so every test runs the factory's choice of checks for the room book and its
 * requirements. A second class tests the room-book model on its own: location-code lookup, the
 * refusal of a second drinking-water requirement, room numbers, usage copies and copy names.
 */
using System;
using System.Linq;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem;
using Talrovel.Raumbuch.Modell.Utils;
using Talrovel.Raumbuch.Validation;
using Talrovel.Raumbuch.Validation.Result;
using Xunit;

namespace Raumbuch.Tests
{
    public class RaumbuchValidationTests
    {
        /// <summary>
        /// Builds a fresh validator for the fixture's room book and requirement list, then runs it
        /// on a calculation result that holds only the given consumers. Anforderungen is read at
        /// call time, so requirements added to the repository before the call are included.
        /// </summary>
        private static RbValidationResult Validate(SmallRaumbuch rb, params Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component[] components)
        {
            return new RbValidationFactory().CreateValidator(rb.Raumbuch, rb.Anforderungen).Validate(SmallRaumbuch.Ergebnis(components));
        }

        [Fact]
        public void Job_ValidatesSmallRaumbuch_RejectsTheRoomWhoseComfortClassIsNotReached()
        {
            var rb = new SmallRaumbuch();
            var result = Validate(rb, SmallRaumbuch.Wc("A1", "01.00.001", "II"), SmallRaumbuch.Wc("A2", "01.00.002", "I"));

            var fehler = result.Items.Where(i => i.Id == RbValidationResultId.KomfortklasseWirdNichtErreicht).ToArray();
            var item = Assert.Single(fehler);
            // The message names the consumer by its display name, which the Wc helper sets to 'WC
            // ' plus the handle.
            Assert.Equal("Die geforderte Komfortklasse 'III' wird für Verbraucher 'WC A2' nicht erreicht.", item.Message);
            Assert.Equal("01.00.002", item.Ortskennzeichnung.ToString());
            Assert.Equal("A2", item.BauteilHandles.Single().Value);
            // Both rooms with requirements have a consumer in the calculation, so the missing-room
            // check gives its success item. The comment check failed, so it gives none.
            Assert.Contains(result.Items, i => i.Id == RbValidationResultId.RaumFehltInBerechnung_Success);
            Assert.DoesNotContain(result.Items, i => i.Id == RbValidationResultId.KomfortklasseWirdNichtErreicht_Success);
        }

        [Fact]
        public void ComfortClassesReached_GiveTheSuccessMessage()
        {
            var rb = new SmallRaumbuch();
            // Each consumer reaches exactly the class its room requires, and that counts as
            // reached.
            var result = Validate(rb, SmallRaumbuch.Wc("A1", "01.00.001", "I"), SmallRaumbuch.Wc("A2", "01.00.002", "III"));

            Assert.DoesNotContain(result.Items, i => i.Id == RbValidationResultId.KomfortklasseWirdNichtErreicht);
            Assert.Contains(result.Items, i => i.Id == RbValidationResultId.KomfortklasseWirdNichtErreicht_Success
                                               && i.Message == "Die geforderten Komfortklassen werden eingehalten.");
        }

        [Fact]
        public void RoomWithDrinkingWaterRequirementMissingInCalculation_IsReported()
        {
            var rb = new SmallRaumbuch();
            // Only room 001 has a consumer. Room 002 also carries a drinking-water requirement, so
            // it is reported by its full location code.
            var result = Validate(rb, SmallRaumbuch.Wc("A1", "01.00.001", "I"));

            var item = Assert.Single(result.Items, i => i.Id == RbValidationResultId.RaumFehltInBerechnung);
            Assert.Equal("Der Raum '01.00.002' hat Trinkwasseranforderungen und fehlt im Berechnungsdokument.", item.Message);
        }

        [Fact]
        public void ConsumerWithInvalidLocationCode_IsFatalAndStopsTheValidation()
        {
            var rb = new SmallRaumbuch();
            // '01.x.001' cannot be read as a location code. The result then holds this one fatal
            // item and no item from any other check, and the item reuses the missing-room id.
            var result = Validate(rb, SmallRaumbuch.Wc("A9", "01.x.001", "I"));

            var item = Assert.Single(result.Items);
            Assert.True(item.IsFatalError);
            Assert.Equal(RbValidationResultId.RaumFehltInBerechnung, item.Id);
            Assert.Contains("ungültige OKS Nummer (01.x.001)", item.Message);
        }

        [Fact]
        public void RequiredWaterMeterMissing_IsReportedForThatRoomOnly()
        {
            var rb = new SmallRaumbuch();
            // Only the shower room 002 carries the comfort requirement. The calculation holds just
            // the two WCs and no meter, so 002 alone is reported.
            rb.Komfort.WasserzählerPwc = true;
            var result = Validate(rb, SmallRaumbuch.Wc("A1", "01.00.001", "I"), SmallRaumbuch.Wc("A2", "01.00.002", "III"));

            var item = Assert.Single(result.Items, i => i.Id == RbValidationResultId.WasserzählerFehlt);
            Assert.Equal(new Ortskennzeichnung("01.00.002"), item.Ortskennzeichnung);
        }

        [Fact]
        public void ConsumerCalculatedWithOtherUsageThanTheRoomBook_IsReported()
        {
            var rb = new SmallRaumbuch();
            // Gives the bathroom a usage with the hotel usage type. Adding a usage next to its
            // drinking-water requirement is accepted, unlike a second drinking-water requirement.
            var nutzung = new Nutzung("Hotelzimmer") { NutzungsartId = StandardNutzungsart.Hotel.ToString() };
            rb.Repository.Add(nutzung);
            new RaumanforderungsService().FügeDemRaumAnforderungHinzu(rb.Bad, nutzung, rb.Repository);

            // The last Wc argument is the usage type the consumer was calculated with. 'Hotel'
            // matches the usage set for room 001 and 'Schule' does not. A2's empty usage raises no
            // mismatch in either run.
            var passend = Validate(rb, SmallRaumbuch.Wc("A1", "01.00.001", "I", "Hotel"), SmallRaumbuch.Wc("A2", "01.00.002", "III"));
            var abweichend = Validate(rb, SmallRaumbuch.Wc("A1", "01.00.001", "I", "Schule"), SmallRaumbuch.Wc("A2", "01.00.002", "III"));

            Assert.Contains(passend.Items, i => i.Id == RbValidationResultId.NutzungsartStimmtNichtÜberein_Success);
            var item = Assert.Single(abweichend.Items, i => i.Id == RbValidationResultId.NutzungsartStimmtNichtÜberein);
            // The mismatch message quotes both the calculated usage and the required one.
            Assert.Contains("'Schule'", item.Message);
            Assert.Contains("'Hotel'", item.Message);
        }
    }

    public class RaumbuchModellTests
    {
        [Fact]
        public void Job_RoomBookFindsRoomsByLocationCodeAndRefusesASecondRequirementOfOneType()
        {
            var rb = new SmallRaumbuch();
            // The code is built from building 1, storey 0 and room number 2, padded to two, two
            // and three digits: 01.00.002.
            var oks = new OrtskennzeichnungsService().ErmittleOrtskennzeichnung(rb.Raumbuch, rb.Dusche);

            Assert.Equal("01.00.002", oks.ToString());
            // Lookup compares codes by value, so the unpadded '1.0.2' finds the same room as
            // '01.00.002'.
            Assert.Same(rb.Dusche, new OrtskennzeichnungsService().SucheRaum(rb.Raumbuch, new Ortskennzeichnung("1.0.2")));
            // Building 1 has no storey 01, so this code matches no room.
            Assert.False(rb.Raumbuch.ExistiertRaum(new Ortskennzeichnung("01.01.001")));
            // The bathroom already has the Standard drinking-water requirement, so adding Komfort
            // throws.
            Assert.Throws<InvalidOperationException>(() =>
                new RaumanforderungsService().FügeDemRaumAnforderungHinzu(rb.Bad, rb.Komfort, rb.Repository));
        }

        [Fact]
        public void RoomNumbers_ParseCompareAndAreEqualByValue()
        {
            // '5-a' parses into number 5 with suffix 'a' and prints with the number padded to
            // three digits. Text with no number gives null instead of throwing.
            Assert.Equal(new RaumNummer(5, "a"), RaumNummer.TryCreateFromString("5-a"));
            Assert.Equal("005-a", RaumNummer.TryCreateFromString("5-a").ToString());
            Assert.Null(RaumNummer.TryCreateFromString("x"));
            // Rooms are ordered by number first, then by suffix. So 2 comes before 2-a, and 10
            // comes after 9-z, which shows numbers are compared as integers and not as text.
            Assert.True(new RaumNummer(2).CompareTo(new RaumNummer(2, "a")) < 0);
            Assert.True(new RaumNummer(10).CompareTo(new RaumNummer(9, "z")) > 0);
        }

        [Fact]
        public void CopiedUsage_KeepsItsExpectedInterruption()
        {
            // ErzeugeKopie takes the new name, keeps the interruption interval and gives the copy
            // its own id. A fresh usage defaults to weekly.
            var nutzung = new Nutzung("Büro") { ErwarteteNutzungsunterbrechung = new ErwarteteNutzungsunterbrechung(ErwarteteNutzungsunterbrechung.Intervall.DreiTäglich) };
            var kopie = (Nutzung)nutzung.ErzeugeKopie("Büro 2");

            Assert.Equal(ErwarteteNutzungsunterbrechung.Intervall.DreiTäglich, kopie.ErwarteteNutzungsunterbrechung.ExpectedInterval);
            Assert.Equal(ErwarteteNutzungsunterbrechung.Intervall.Wöchentlich, new Nutzung("neu").ErwarteteNutzungsunterbrechung.ExpectedInterval);
            Assert.NotEqual(nutzung.Id, kopie.Id);
        }

        [Fact]
        public void CopyName_OfANameWithBraces_IsNumberedWhenThePlainCopyExists()
        {
            // 'Bad {EG} (Kopie)' is already taken, so the next free copy name gets number 2. The
            // braces in the base name are kept as they are.
            var namen = new[] { "Bad {EG}", "Bad {EG} (Kopie)" };

            Assert.Equal("Bad {EG} (Kopie 2)", NamensGenerator.CreateUniqueNameFürKopie(namen, n => n, "Bad {EG}"));
        }
    }
}

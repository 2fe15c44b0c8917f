/*
 * Checks catalogue rules on loaded data: read errors reported through the LoadingError event,
 * unknown Satzarten, duplicate indexes, which parent a new record may go under, how indexes are
 * handed out, and which validators a sheet gets. Each test builds a fresh library with
 * CatalogueLoadingTests.CreateLibrary and loads its own data file, so no state carries from one
 * test to the next. Validators are applied the same way as in ValidationTests: each
 * Vorlaufdatensatz root gets the validators whose IsBlattspecificValidation accepts its
 * BlattNummer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt02.Records;
using Talrovel.VDI3805.Records;
using Talrovel.Vdi3805.Validation;
using Talrovel.Vdi3805.Validation.Extensions;
using Xunit;

namespace Vdi3805.Tests
{
    public class CatalogueRuleTests
    {
        [Fact]
        public void AMalformedFieldIsReportedAndAnUnknownSatzartIsKeptAsWritten()
        {
            var library = CatalogueLoadingTests.CreateLibrary();
            var errors = new List<Vdi3805RecordEventArgs>();
            // The handler has to be attached before Load, because errors are raised while the file
            // is read. Each raised event ends up in the list.
            library.LoadingError += (s, e) => errors.Add(e);

            library.Load(CatalogueLoadingTests.DataFile("Fehlerhaft.vdi"));

            // "x" is no Armaturentyp: the field stays empty, the rest of the line is read.
            var armatur = library.GetFlattenRecords().OfType<ArmaturenGrunddaten>().Single();
            Assert.Null(armatur.Armaturentyp);
            Assert.Equal(15, armatur.Nennweite);
            // The one error names the record that was still built from the line and quotes that
            // raw line in its message.
            var error = Assert.Single(errors);
            Assert.Same(armatur, error.Vdi3805Record);
            Assert.Contains("700;1;1;x;15;0.65;", error.Message);

            // Satzart 999 matches no record type, so the whole line is kept in an UnknownRecord,
            // and GetDataString writes it back exactly as it was read.
            var unknown = library.GetFlattenRecords().OfType<UnknownRecord>().Single();
            Assert.Equal("999;1;unbekannt;", unknown.Data);
            Assert.Equal("999;1;unbekannt;", unknown.GetDataString());
        }

        [Fact]
        public void RepeatedIndexesOfASatzartAreNamed()
        {
            var library = CatalogueLoadingTests.CreateLibrary();
            library.Load(CatalogueLoadingTests.DataFile("Fehlerhaft.vdi"));
            var vorlauf = library.Records.OfType<Vorlaufdatensatz>().Single();

            // GetIndexedSubRecords throws a plain Exception that lists each duplicated index
            // followed by a space (here index 1 of 970). Satzart 100 has no duplicate, so it
            // returns its single record.
            var exception = Assert.Throws<Exception>(() => vorlauf.GetIndexedSubRecords("970"));

            Assert.Equal("Die folgenden Indizes der Satzart '970' sind doppelt: 1 ", exception.Message);
            Assert.Single(vorlauf.GetIndexedSubRecords("100"));
        }

        [Fact]
        public void ARecordIsOnlyAddedBelowItsParentSatzart()
        {
            var library = CatalogueLoadingTests.CreateLibrary();
            library.Load(CatalogueLoadingTests.DataFile("Blatt02.vdi"));
            var vorlauf = library.Records.OfType<Vorlaufdatensatz>().Single();
            var hauptgruppe = vorlauf.SubRecords.OfType<ProduktHauptgruppeI>().Single();

            // Normen may not go directly under a Vorlaufdatensatz, so CreateSubRecord throws
            // RecordStructureException instead of adding it.
            Assert.Throws<RecordStructureException>(() => vorlauf.CreateSubRecord<Normen>());

            // A new indexed record takes the next free index of its Satzart and is sorted in after it.
            var produkt = (ProduktHauptgruppeII)hauptgruppe.CreateSubRecord(library.RecordInformation.Single(i => i.SatzArt == "110" && i.BlattNummer == 1));
            // Index 1 of Satzart 110 is already taken in the loaded file, so the new record gets
            // 2. A new record writes only its Satzart and index.
            Assert.Equal(2, produkt.Index);
            Assert.Equal("110;2;", produkt.GetDataString());
            Assert.Same(produkt, hauptgruppe.SubRecords.Last());
        }

        [Fact]
        public void AnIndexFreedByRemovingARecordIsGivenToTheNextNewRecord()
        {
            var library = CatalogueLoadingTests.CreateLibrary();
            library.Load(CatalogueLoadingTests.DataFile("Blatt02.vdi"));
            var hauptgruppe = library.Records.OfType<Vorlaufdatensatz>().Single().SubRecords.OfType<ProduktHauptgruppeI>().Single();
            var information = library.RecordInformation.Single(i => i.SatzArt == "110" && i.BlattNummer == 1);

            // A record is created and removed again at once. Its index 2 becomes free again, so
            // the next record gets 2 rather than 3 and still goes to the end.
            hauptgruppe.RemoveSubRecord(hauptgruppe.CreateSubRecord(information));
            var produkt = (ProduktHauptgruppeII)hauptgruppe.CreateSubRecord(information);

            Assert.Equal(2, produkt.Index);
            Assert.Same(produkt, hauptgruppe.SubRecords.Last());
        }

        /// <summary>
        /// The Blattnummer attribute ties this validator to sheet 2, so
        /// IsBlattspecificValidation(3) is false. AllgemeinerValidator has no attribute and is
        /// accepted for sheet 3 too.
        /// </summary>
        [Blattnummer(2)]
        private class Blatt02Validator : IValidator
        {
            public string Name => "Armaturen ohne Armaturentyp";

            public bool Active => true;

            /// <summary>
            /// Yields one message for each ArmaturenGrunddaten below the root whose Armaturentyp
            /// stayed null, such as the record whose field "x" was rejected while loading.
            /// </summary>
            public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root) =>
                root.GetFlattenSubRecords().OfType<ArmaturenGrunddaten>().Where(a => a.Armaturentyp == null)
                    .Select(a => new Vdi3805Message("Armaturentyp fehlt", a));
        }

        private class AllgemeinerValidator : IValidator
        {
            public string Name => "Allgemein";

            public bool Active => true;

            public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root) => Enumerable.Empty<Vdi3805Message>();
        }

        [Fact]
        public void OnlyTheValidatorsOfTheCataloguesSheetRunOnIt()
        {
            var library = CatalogueLoadingTests.CreateLibrary();
            library.Load(CatalogueLoadingTests.DataFile("Fehlerhaft.vdi"));
            // The second file adds its roots to the same library, so the validators run on the
            // roots of both files.
            library.Load(CatalogueLoadingTests.DataFile("Blaetter.vdi"));
            IValidator[] validators = { new Blatt02Validator(), new AllgemeinerValidator() };

            var messages = library.Records.OfType<Vorlaufdatensatz>()
                .SelectMany(root => validators.Where(v => v.IsBlattspecificValidation(root.BlattNummer)).SelectMany(v => v.Validate(root)))
                .ToArray();

            var message = Assert.Single(messages);
            // ToString adds the record's path in brackets: the root Satzart, then each Satzart
            // with its index down to the 700 record.
            Assert.Equal("Armaturentyp fehlt [010/100:1/110:1/700:1]", message.ToString());
            Assert.False(validators[0].IsBlattspecificValidation(3));
            Assert.True(validators[1].IsBlattspecificValidation(3));
        }
    }
}

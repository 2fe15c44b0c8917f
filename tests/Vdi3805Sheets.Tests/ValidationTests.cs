/*
 * Runs the validators of the validation assemblies over loaded catalogues and checks the text of
 * each message and the record it names. AllValidators finds, by reflection, every concrete
 * IValidator in the assemblies of the four listed types, creates each one and keeps those that are
 * Active. ValidateSheets gives each Vorlaufdatensatz root the validators that accept its
 * BlattNummer. Most tests instead call one validator directly on a single root, and some change a
 * record first to see a message appear or disappear.
 */
using System;
using System.Linq;
using Talrovel.Vdi3805.Validation;
using Talrovel.Vdi3805.Validation.Extensions;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Xunit;
using B02 = Talrovel.VDI3805.Blatt02.Records;
using B17 = Talrovel.VDI3805.Blatt17.Records;
using B29 = Talrovel.VDI3805.Blatt29.Records;

namespace Vdi3805Sheets.Tests
{
    public class ValidationTests
    {
        // Every active validator of the four validation parts, as found in their assemblies.
        private static IValidator[] AllValidators() =>
            new[]
            {
                typeof(Talrovel.Vdi3805.Validation.Common.StudioValidator),
                typeof(Talrovel.Vdi3805.Validation.Blatt02.ZubehörAlsFunktionValidator),
                typeof(Talrovel.Vdi3805.Validation.Blatt17.StudioValidator),
                typeof(Talrovel.Vdi3805.Validation.Blatt29.StudioValidator),
            }
            .SelectMany(t => t.Assembly.GetTypes())
            .Where(t => typeof(IValidator).IsAssignableFrom(t) && !t.IsAbstract)
            .Select(t => (IValidator)Activator.CreateInstance(t))
            .Where(v => v.Active)
            .ToArray();

        /// <summary>
        /// AllValidators runs again for each root, so each root gets new validator instances.
        /// </summary>
        private static Vdi3805Message[] ValidateSheets(Vdi3805Library library) =>
            library.Records.Cast<Vorlaufdatensatz>()
                .SelectMany(root => AllValidators().Where(v => v.IsBlattspecificValidation(root.BlattNummer)).SelectMany(v => v.Validate(root)))
                .ToArray();

        [Fact]
        public void ValidatesEachSheetWithItsValidatorsAndNamesTheRejectedRecords()
        {
            var messages = ValidateSheets(SheetLoadingTests.Load("Rohre.vdi"));

            // Distinct is needed because several messages can name the same record. Exactly one
            // cross-section record is named, and it is the one with Nennmaß 16.
            var querschnitt = Assert.Single(messages.Select(m => m.Record).OfType<B29.QuerschnittsbezogeneRohrdaten>().Distinct());
            Assert.Equal("16", querschnitt.Nennmaß);
            Assert.Contains(messages, m => m.Message == "Für die Eigenschaft 'Wanddicke' muss ein Wert angegeben werden.");
            Assert.Contains(messages, m => m.Message.StartsWith("Datensatz-Relation ungültig") && m.Message.Contains("LängenbezogeneRohrdaten"));
            Assert.Contains(messages, m => m.Message == "Es fehlen LängenbezogeneRohrdaten." && m.Record is B29.Blatt29TgaNummer);
            // The pipe does have cross-section data, so no validator may report it missing.
            Assert.DoesNotContain(messages, m => m.Message == "Es fehlen QuerschnittsbezogeneRohrdaten.");
        }

        [Fact]
        public void Blatt29PipeOfAnotherThanRoundCrossSectionNeedsNoOuterDiameter()
        {
            var library = SheetLoadingTests.Load("Rohre.vdi");
            var querschnitt = library.Records.Cast<Vorlaufdatensatz>().SelectMany(v => v.GetFlattenSubRecords()).OfType<B29.QuerschnittsbezogeneRohrdaten>().Single();
            // With no outer diameter but a height and width given, the record no longer stands for
            // a round section. The test checks that no message then asks for Außendurchmesser.
            querschnitt.Außendurchmesser = null;
            querschnitt.AussenHöhe = 20;
            querschnitt.AussenBreite = 30;

            Assert.DoesNotContain(ValidateSheets(library), m => m.Record == querschnitt && m.Message.Contains("'Außendurchmesser'"));
        }

        [Fact]
        public void Blatt17EntnahmearmaturNeedsExactlyOneCompleteFlowRecord()
        {
            var library = SheetLoadingTests.Load("Blaetter.vdi");
            var root = library.Records.Cast<Vorlaufdatensatz>().Single(v => v.BlattNummer == 17);
            var ventile = root.GetFlattenSubRecords().OfType<B17.VentilGrunddaten>().ToArray();

            var messages = new Talrovel.Vdi3805.Validation.Blatt17.StudioValidator().Validate(root).ToArray();
            // Only ventile[1] is named: ventile[0] has its one complete flow record, while
            // ventile[1] has no sub-records at all.
            Assert.Same(ventile[1], Assert.Single(messages).Record);
            Assert.Contains("muss genau ein 710.02 Datensatz existieren", messages[0].Message);

            // A flow record without Mindestfließdruck is named on its own.
            ventile[0].SubRecords.OfType<B17.TypspezifischeDatenB>().Single().Mindestfließdruck = null;
            // A new validator runs after the change, this time also naming the flow record that
            // lost its Mindestfließdruck.
            messages = new Talrovel.Vdi3805.Validation.Blatt17.StudioValidator().Validate(root).ToArray();
            Assert.Contains(messages, m => m.Record is B17.TypspezifischeDatenB && m.Message.Contains("Mindestfließdruckes"));
        }

        [Fact]
        public void Blatt02ZubehörAlsFunktionNeedsPipeMaterialAndWallThickness()
        {
            var library = SheetLoadingTests.Load("Blatt02.vdi");
            var root = library.Records.Cast<Vorlaufdatensatz>().Single();

            var messages = new Talrovel.Vdi3805.Validation.Blatt02.ZubehörAlsFunktionValidator().Validate(root).ToArray();

            Assert.Equal(2, messages.Length);
            // Both messages name the ZubehörAlsF record with index 2, the missing material first
            // and then the missing wall thickness.
            Assert.All(messages, m => Assert.Equal(2, ((B02.ZubehörAlsF)m.Record).Index));
            Assert.StartsWith("Kennung für Rohrmaterial fehlt", messages[0].Message);
            Assert.StartsWith("Rohrwanddicke für Rohr fehlt", messages[1].Message);
        }

        [Fact]
        public void Blatt29PipeNeedsOneInletAndOneOutlet()
        {
            var library = SheetLoadingTests.Load("Rohre.vdi");
            var root = library.Records.Cast<Vorlaufdatensatz>().First();
            var anschlüsse = root.GetFlattenSubRecords().OfType<B29.AbmessungsbezogeneRohrAnschlussdaten>().ToArray();
            // A check on the test data: the first connection's second link resolves to connection
            // data with function "A".
            Assert.Equal("A", ((Anschlussdaten)anschlüsse[0].IndexAnschluss2.LinkedRecord).Anschlussfunktion);

            var message = Assert.Single(new Talrovel.Vdi3805.Validation.Blatt29.RohreHabenEinUndAusgang().Validate(root));

            Assert.Equal("Talrovel: Ein Rohr muss einen Ein- und einen Ausgang haben.", message.Message);
            // The message names the pipe, which is the parent of the connection records, not one
            // of the connections.
            Assert.Same(anschlüsse[1].ParentRecord, message.Record);
        }

        [Fact]
        public void CommonValidatorsNameBrokenReferencesAndIndexOrder()
        {
            var root = SheetLoadingTests.Load("Verweise.vdi").Records.Cast<Vorlaufdatensatz>().Single();
            var geometrie = root.GetFlattenSubRecords().OfType<Anschlussdaten>().ToArray();

            var verweis = Assert.Single(new Talrovel.Vdi3805.Validation.Common.VerweisValidator().Validate(root));
            Assert.IsType<B29.AbmessungsbezogeneRohrAnschlussdaten>(verweis.Record);
            Assert.StartsWith("Der Verweis der Eigenschaft 'Index970", verweis.Message);
            Assert.EndsWith("auf den Record mit dem Index 5 ist fehlerhaft.", verweis.Message);

            var indizes = new Talrovel.Vdi3805.Validation.Common.IndexValidator().Validate(root).ToArray();
            // The messages come in this order and name geometrie[1], where the index stops rising,
            // and geometrie[2], where it repeats.
            Assert.Equal(new[] { "Index steigt nicht stätig für Satzart '970.01'.", "Doppelter Index für Satzart '970.01'." }, indizes.Select(m => m.Message));
            Assert.Equal(new[] { geometrie[1], geometrie[2] }, indizes.Select(m => m.Record));
        }

        [Fact]
        public void ConnectionDiameterValidatorNamesAPipeWhoseConnectionDoesNotResolve()
        {
            var root = SheetLoadingTests.Load("Anschluesse.vdi").Records.Cast<Vorlaufdatensatz>().Single();

            var message = Assert.Single(new Talrovel.Vdi3805.Validation.Common.VerbindungsdurchmesserangabenValidator().Validate(root));

            // The message names the article number of the pipe whose connection diameter does not
            // resolve.
            Assert.Equal("Artikelnummer 'DN-4711': Unzulässige Verbindungsdurchmesserangabe", message.Message);
            Assert.IsType<B29.AbmessungsbezogeneRohrAnschlussdaten>(message.Record);
        }

        [Fact]
        public void Blatt29NamesFittingsWithAnUnsupportedResistanceCode()
        {
            var root = SheetLoadingTests.Load("Verweise.vdi").Records.Cast<Vorlaufdatensatz>().Single();

            var message = Assert.Single(new Talrovel.Vdi3805.Validation.Blatt29.UnterstützteEinzelwiderstandskurzzeichen().Validate(root));

            Assert.Equal("Talrovel: Einzelwiderstandskurzzeichen 'XYZ' wird nicht unterstützt.", message.Message);
            // Only the fitting connection with index 2 carries the unsupported code.
            Assert.Equal(2, ((B29.AbmessungsbezogeneFormstückAnschlussdaten)message.Record).Index);
        }

        [Fact]
        public void Blatt29TechnicalDataOfAPipeWithoutLengthRecordHoldsNoEmptyEntry()
        {
            // Picks a TGA number that has cross-section data but no length data.
            var tgaNummer = SheetLoadingTests.Load("Rohre.vdi").Records.Cast<Vorlaufdatensatz>().SelectMany(v => v.GetFlattenSubRecords())
                .OfType<B29.Blatt29TgaNummer>().First(t => t.QuerschnittsbezogeneRohrdaten != null && t.LängenbezogeneRohrdaten == null);

            // The missing length record must be left out, not returned as a null entry.
            Assert.DoesNotContain(null, tgaNummer.GetTechnicalDataRecords());
        }
    }
}

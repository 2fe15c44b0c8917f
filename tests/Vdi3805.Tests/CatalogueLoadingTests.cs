/*
 * Loads VDI 3805 catalogue files and short line lists into a Vdi3805Library and checks the record
 * tree it builds. The checks cover typed field values, record paths, parent links, index pointers
 * resolved to records, and writing the loaded file back unchanged. Files come from the Data folder
 * beside the test binaries, and each test makes its own library. The Vorlaufdatensatz line at the
 * start of each sheet decides which sheet's record types the following lines are read as.
 * LoadSheet01 supplies such a line for sheet 01 ahead of its test lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt02.Records;
using Talrovel.VDI3805.Records;
using Xunit;

namespace Vdi3805.Tests
{
    public class CatalogueLoadingTests
    {
        internal static string DataFile(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

        // The sheet assemblies lie beside the test; the library loads them from there.
        internal static Vdi3805Library CreateLibrary() => new Vdi3805Library(AppDomain.CurrentDomain.BaseDirectory);

        [Fact]
        public void LoadsASheet02CatalogueIntoItsRecordTree()
        {
            var library = CreateLibrary();
            library.Load(DataFile("Blatt02.vdi"));

            // The file holds one sheet, so the tree has a single root. All other records hang
            // below it and are reached through GetFlattenRecords.
            var vorlauf = Assert.IsType<Vorlaufdatensatz>(Assert.Single(library.Records));
            Assert.Equal(2, vorlauf.BlattNummer);
            Assert.Equal("20190315", vorlauf.RevisionsdatumDerDatei);

            var armatur = Assert.Single(library.GetFlattenRecords().OfType<ArmaturenGrunddaten>());
            Assert.Equal(15, armatur.Nennweite);
            Assert.Equal(0.65, armatur.Kvs);
            Assert.Equal(10000, armatur.BetriebsDruck);
            Assert.Equal("Thermostatventile, DN 15", armatur.ProductName);
            Assert.Equal("DN 15", armatur.DisplayName);
            Assert.Equal(2, armatur.GetBlattNummer());
            // Each step after the root 010 names a record type and its index, here 100, 110 and
            // 700, each with index 1.
            Assert.Equal("010/100:1/110:1/700:1", armatur.GetRecordPath());

            var tgaNummern = library.GetFlattenRecords().OfType<Blatt02TgaNummer>().ToArray();
            Assert.Equal(2, tgaNummern.Length);
            // The first TGA number refers to the very armature object found above, not to an equal
            // copy.
            Assert.Same(armatur, tgaNummern[0].Produktelementdaten);
            Assert.Equal("Eckform", tgaNummern[0].ProduktVarianteA.Bezeichnung);
            Assert.Equal("Durchgangsform", tgaNummern[1].ProduktVarianteA.Bezeichnung);
            Assert.Equal(2, tgaNummern[0].TypspezifischeDatenA.Regeldifferenz);
            // TypspezifischeDatenD_Index is nullable and is null for this entry.
            Assert.Null(tgaNummern[0].TypspezifischeDatenD_Index);
            Assert.Equal("4711001", tgaNummern[0].SubRecords.OfType<Artikelnummern>().Single().DatanormNummer);
        }

        [Fact]
        public void WritesTheLoadedCatalogueBackLineForLine()
        {
            var library = CreateLibrary();
            library.Load(DataFile("Blatt02.vdi"));
            var target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".vdi");

            try
            {
                library.SaveToFile(target);

                // Both files are read with the same single-byte encoding, so every byte maps to
                // one character and the lines compare exactly.
                Assert.Equal(File.ReadAllLines(DataFile("Blatt02.vdi"), System.Text.Encoding.GetEncoding("iso-8859-1")),
                             File.ReadAllLines(target, System.Text.Encoding.GetEncoding("iso-8859-1")));
            }
            finally
            {
                // The written file is removed even when the comparison fails.
                File.Delete(target);
            }
        }

        [Fact]
        public void EachVorlaufdatensatzSwitchesToTheRecordsOfItsSheet()
        {
            var library = CreateLibrary();
            library.Load(DataFile("Blaetter.vdi"));

            var roots = library.Records.Cast<Vorlaufdatensatz>().ToArray();
            // Six sheets in one file, each starting with its own Vorlaufdatensatz, give six roots
            // in file order.
            Assert.Equal(new[] { 3, 4, 35, 99, 1000, 1001 }, roots.Select(r => r.BlattNummer));

            // This collects every record under the root with the given sheet number, and Single
            // fails if that sheet appears twice.
            IEnumerable<Vdi3805Record> Sheet(int blatt) => roots.Single(r => r.BlattNummer == blatt).GetFlattenSubRecords();

            Assert.Single(Sheet(3).OfType<Talrovel.VDI3805.Blatt03.Records.Produktdaten>());
            Assert.Single(Sheet(3).OfType<Talrovel.VDI3805.Blatt03.Records.Basisdaten>());

            var pumpe = Sheet(4).OfType<Talrovel.VDI3805.Blatt04.Records.Produktelementdaten>().Single();
            Assert.Equal("Hebefix 100", pumpe.Produktname);
            Assert.Equal(230, pumpe.Nennbetriebsspannung);
            Assert.Single(pumpe.SubRecords.OfType<Talrovel.VDI3805.Blatt04.Records.AbwasserPumpen>());

            var regler = Sheet(35).OfType<Talrovel.VDI3805.Blatt35.Records.Blatt35TgaNummer>().Single();
            // The TGA number's link resolves to the same object as the sheet's AntriebeUndRegelung
            // record.
            Assert.Same(Sheet(35).OfType<Talrovel.VDI3805.Blatt35.Records.AntriebeUndRegelung>().Single(), regler.AntriebeUndRegelung);

            var basis = Sheet(99).OfType<Talrovel.VDI3805.Blatt99.Records.Basisdaten>().Single();
            Assert.Equal("Verteiler 3 Kreise", basis.ToString());
            Assert.Equal(12.5, basis.Masse);
            Assert.Equal("Wasser", basis.SubRecords.OfType<Talrovel.VDI3805.Blatt99.Records.Anschlussdaten>().Single().BeschreibungMedium);

            var dämmung = Sheet(1000).OfType<Talrovel.VDI3805.Blatt1000.Records.DaemmungsGrunddaten>().Single();
            Assert.Equal(15, dämmung.Nennweite);
            var technisch = dämmung.SubRecords.OfType<Talrovel.VDI3805.Blatt1000.Records.TechnischeDatenDaemmung>().Single();
            Assert.Equal(0.035, technisch.Waermeleitfaehigkeit);
            // Sub records keep a reference to the record they were read under.
            Assert.Same(dämmung, technisch.ParentRecord);

            var station = Sheet(1001).OfType<Talrovel.VDI3805.Blatt1001.Records.WohnungsUebergabeStationGrunddaten>().Single();
            Assert.Equal(40, station.MaxLeistungHeizungsseitigSekundär);
            Assert.Equal(1200, station.SubRecords.OfType<Talrovel.VDI3805.Blatt1001.Records.BetriebspunktTrinkwasserDruckverlustKaltWarm>().Single().Massenstrom);
        }

        [Fact]
        public void TgaNummerPicksTheMostSpecificGeometryCrossReference()
        {
            var library = CreateLibrary();
            library.Load(DataFile("Blatt02.vdi"));
            var tgaNummern = library.GetFlattenRecords().OfType<TgaNummer>().ToArray();

            // Variant A 1 only matches the general cross reference, variant A 2 also the one that names it.
            var eck = tgaNummern[0].GetQuerverweisGeometrie();
            var durchgang = tgaNummern[1].GetQuerverweisGeometrie();

            // The chosen cross reference shows in its Index and in what its pointers resolve to.
            // These are the 970 geometry record for Durchgangsform and the TGA number's own
            // variant A object.
            Assert.Equal(1, eck.Index);
            Assert.Equal(2, durchgang.Index);
            Assert.Equal("Ventilkörper Durchgangsform", ((AllgemeineGeometriedaten)durchgang.IndexzeigerAufSatzart970.LinkedRecord).Komponentenbezeichnung);
            Assert.Same(tgaNummern[1].ProduktVarianteA, durchgang.IndexzeigerAufSatzart200ProduktVarianteA.LinkedRecord);
        }

        [Fact]
        public void TgaNummerFindsNoVariantTypeUnderAVariantItLeavesOut()
        {
            var library = CreateLibrary();
            library.Load(DataFile("Blatt02.vdi"));
            var tgaNummer = library.GetFlattenRecords().OfType<TgaNummer>().First();
            // No variant B (index 0), and any variant type B1 below it.
            tgaNummer.Nummer = tgaNummer.Nummer.Substring(0, 21) + "???" + tgaNummer.Nummer.Substring(24);

            Assert.Null(tgaNummer.ProduktVarianteB);
            Assert.Null(tgaNummer.VariantenArtB1);
        }

        private static Vdi3805Record[] LoadSheet01(params string[] lines)
        {
            var library = CreateLibrary();
            // LoadLines reads the lines directly, without a file, and the fixed first line is the
            // header for sheet 01.
            library.LoadLines(new[] { "010;1;01.2017;Testhersteller;20190315;" }.Concat(lines));
            return library.GetFlattenRecords().ToArray();
        }

        [Fact]
        public void ACoreRecordSeesTheSupplyConnectionAboveIt()
        {
            // 950.21 sits under 950.01, which sits under 950, so the parent chain runs from the
            // core record to the supply connection to the performance data.
            var records = LoadSheet01("950;1;230;", "950.01;1;1;", "950.21;1;L1;");

            Assert.Same(records.OfType<Einspeisungsanschlüsse>().Single(), records.OfType<AnschlussdatenAdernAmProdukt>().Single().ParentRecord);
            Assert.Same(records.OfType<ElektroUndKommunikationsanschlüsseLeistungsdaten>().Single(), records.OfType<Einspeisungsanschlüsse>().Single().ParentRecord);
        }

        [Fact]
        public void ACommunicationInterfaceSeesTheConnectionRecordAboveIt()
        {
            // All three 950.3x records belong under the 950.03 interface record, not directly
            // under 950.
            var records = LoadSheet01("950;1;230;", "950.03;1;1;", "950.31;1;1;", "950.32;1;1;", "950.33;1;1;");
            var schnittstelle = records.OfType<Kommunikationsschnittstellen>().Single();

            Assert.Same(records.OfType<ElektroUndKommunikationsanschlüsseLeistungsdaten>().Single(), schnittstelle.ParentRecord);
            Assert.Same(schnittstelle, records.OfType<VerfügbareDatenpunkteKommunikationsschnittstellen>().Single().ParentRecord);
            Assert.Same(schnittstelle, records.OfType<VerfügbareLowLayerProtokollOsiLayer1>().Single().ParentRecord);
            Assert.Same(schnittstelle, records.OfType<ZeichenrahmenDatenbitsParitätStoppbits>().Single().ParentRecord);
        }

        [Fact]
        public void ASignalConnectionSeesTheConnectionRecordAboveIt()
        {
            // Signals follow the same pattern: 950.22 sits under 950.02, which sits under 950.
            var records = LoadSheet01("950;1;230;", "950.02;1;1;", "950.22;1;1;");
            var signalanschluss = records.OfType<PhysikalischeSignalanschlüsse>().Single();

            Assert.Same(records.OfType<ElektroUndKommunikationsanschlüsseLeistungsdaten>().Single(), signalanschluss.ParentRecord);
            Assert.Same(signalanschluss, records.OfType<VerfügbareDatenpunkteSignalbereich>().Single().ParentRecord);
        }

        [Fact]
        public void AnAccessoryMainGroupPointsAtItsAccessorySelection()
        {
            // The 830 line's pointer value 2 must select the 930 record with index 2, Antriebe,
            // not the first 930 record.
            var records = LoadSheet01("100;1;1;Armaturen;", "110;1;1;Ventile;", "830;1;2;", "930;1;Montagearten;", "930;2;Antriebe;");
            var hauptgruppe = records.OfType<ZubehörHauptgruppe>().Single();

            Assert.Equal("Antriebe", ((ZubehörAuswahl)hauptgruppe.IndexzeigerAufSatzart930.LinkedRecord).Produktbereich);
            // Resolving the pointer leaves the record's data string exactly as read.
            Assert.Equal("830;1;2;", hauptgruppe.GetDataString());
        }
    }
}

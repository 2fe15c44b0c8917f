/*
 * Loads one catalogue that holds several sheets and checks that each sheet's lines become that
 * sheet's own record types, with the expected values and parent links. Load builds a library on
 * the base directory so the sheet assemblies there are registered, then reads a file from the Data
 * folder. DataFile, Load and Sheet are internal because EditorScriptTests, ServicesTests and
 * ValidationTests load their catalogues through them too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Xunit;
using B17 = Talrovel.VDI3805.Blatt17.Records;
using B20 = Talrovel.VDI3805.Blatt20.Records;
using B21 = Talrovel.VDI3805.Blatt21.Records;
using B38 = Talrovel.VDI3805.Blatt38.Records;
using B40 = Talrovel.VDI3805.Blatt40.Records;
using B43 = Talrovel.VDI3805.Blatt43.Records;
using B44 = Talrovel.VDI3805.Blatt44.Records;
using B45 = Talrovel.VDI3805.Blatt45.Records;

namespace Vdi3805Sheets.Tests
{
    public class SheetLoadingTests
    {
        /// <summary>
        /// Resolved against the base directory, so every .vdi file has to be copied to the output's
        /// Data folder.
        /// </summary>
        internal static string DataFile(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

        // The sheet assemblies lie beside the test; the library registers them from there.
        internal static Vdi3805Library Load(string name)
        {
            var library = new Vdi3805Library(AppDomain.CurrentDomain.BaseDirectory);
            library.Load(DataFile(name));
            return library;
        }

        /// <summary>
        /// Cast throws if a root is not a Vorlaufdatensatz, and Single throws unless exactly one
        /// root has the sheet number. Everything below that root is returned flattened.
        /// </summary>
        internal static IEnumerable<Vdi3805Record> Sheet(Vdi3805Library library, int blatt) =>
            library.Records.Cast<Vorlaufdatensatz>().Single(v => v.BlattNummer == blatt).GetFlattenSubRecords();

        [Fact]
        public void LoadsEachSheetIntoItsOwnRecords()
        {
            var library = Load("Blaetter.vdi");

            // One root per sheet, in this order. No UnknownRecord means every Satzart in the file
            // was matched to a type.
            Assert.Equal(new[] { 17, 20, 21, 38, 40, 43, 44, 45 }, library.Records.Cast<Vorlaufdatensatz>().Select(v => v.BlattNummer));
            Assert.Empty(library.GetFlattenRecords().OfType<UnknownRecord>());

            var ventile = Sheet(library, 17).OfType<B17.VentilGrunddaten>().ToArray();
            Assert.Equal(2, ventile.Length);
            Assert.Equal(Talrovel.VDI3805.Blatt17.ArmaturenType.Entnahmearmatur, ventile[0].ArmaturentypEnum);
            Assert.Equal(2.5, ventile[0].Kvs);
            // The flow data hangs directly under the first valve.
            var durchfluss = Assert.Single(ventile[0].SubRecords.OfType<B17.TypspezifischeDatenB>());
            Assert.Equal(0.1, durchfluss.Mindestfließdruck);
            Assert.Equal(0.07, durchfluss.BerechnungsdurchflussVr);

            var kenngrößen = Assert.Single(Sheet(library, 20).OfType<B20.Kenngrößen>());
            Assert.Equal("Speicher 300", kenngrößen.Produktname);
            // Trinkwasserspeicher sits directly under Kenngrößen.
            Assert.Same(kenngrößen, Assert.Single(Sheet(library, 20).OfType<B20.Trinkwasserspeicher>()).ParentRecord);

            Assert.Same(Assert.Single(Sheet(library, 21).OfType<B21.VentilGrunddaten>()),
                        Assert.Single(Sheet(library, 21).OfType<B21.TypspezifischeDatenA>()).ParentRecord);

            var ablauf = Assert.Single(Sheet(library, 38).OfType<B38.Ablaufdaten>());
            Assert.Equal(B38.AblaufTyp.Bodenablauf, ablauf.AblaufTyp);
            // ParentRecord of Ablaufdaten is typed, so Produktname is read from it without a cast.
            Assert.Equal("Bodenablauf DN 50", ablauf.ParentRecord.Produktname);

            var fett = Assert.Single(Sheet(library, 40).OfType<B40.Fettabscheider>());
            Assert.Equal(200, fett.Abscheiderinhalt);
            Assert.Equal(2, Assert.Single(Sheet(library, 40).OfType<B40.Produktelementdaten>()).NenngrößeNs);

            Assert.Equal(50, Assert.Single(Sheet(library, 43).OfType<B43.Produktelementdaten>()).Nenninhalt);
            Assert.Equal(1, Assert.Single(Sheet(library, 43).OfType<B43.Druckhaltestationen>()).ArtDerDruckhaltung);

            Assert.Equal("WÜST 40", Assert.Single(Sheet(library, 44).OfType<B44.WohnungsUebergabeStationGrunddaten>()).Produktname);
            var betriebspunkt = Assert.Single(Sheet(library, 44).OfType<B44.BetriebspunktTrinkwasserDruckverlustKaltWarm>());
            Assert.Equal(150, betriebspunkt.Druckverlust);
            Assert.Equal(1000, betriebspunkt.Massenstrom);

            Assert.Equal("Waschtisch 60", Assert.Single(Sheet(library, 45).OfType<B45.SanitärobjekteGrunddaten>()).Produktbeschreibung);
            Assert.Equal(1, Assert.Single(Sheet(library, 45).OfType<B45.Waschtisch>()).Waschtischtyp);
        }
    }
}

/*
 * Loads a sheet-32 data file through Vdi3805Library. It checks that each record is recognised,
 * linked to its parent and read with the expected values. It also checks that the TgaNummer record
 * leads to the manifold's lengths.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt32;
using Talrovel.VDI3805.Blatt32.Records;
using Talrovel.VDI3805.Records;
using Xunit;

namespace Misc.Tests
{
    public class Blatt32Tests
    {
        [Fact]
        public void ReadsAManifoldOfSheet32AndFindsItsLengthThroughTheTgaNumber()
        {
            // The sheet assembly lies beside the test; the library registers it from there.
            var library = new Vdi3805Library(AppDomain.CurrentDomain.BaseDirectory);
            library.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Verteiler.vdi"));

            var records = library.GetFlattenRecords().ToArray();
            // No UnknownRecord means every record in the file matched a known record type.
            Assert.Empty(records.OfType<UnknownRecord>());

            var verteiler = Assert.Single(records.OfType<VerteilerGrunddaten>());
            Assert.Equal(VerteilerAufbau.Kombination, verteiler.AufbauEnum);
            Assert.Equal(300, verteiler.MinimalerLichterQuerschnitt);

            var abgang = Assert.Single(records.OfType<Abgänge>());
            // Child records point to their parent through ParentRecord; the outlet and its setting
            // data form a second level below the manifold.
            Assert.Same(verteiler, abgang.ParentRecord);
            Assert.Equal(1, abgang.Index710_07_Verteiler.Index);
            Assert.Same(abgang, Assert.Single(records.OfType<EinstelldatenAbgangVerteiler>()).ParentRecord);
            // Links and values are written back as read.
            Assert.Equal("710.03;1;Abgang;20;16;1;300;300;Umdrehungen;Umdrehungen;0.5;4;1;0;;0;", abgang.GetDataString());

            var vorschalt = Assert.Single(records.OfType<Vorschaltkomponenten>());
            Assert.Equal(VerteilerKomponente.Regulierarmatur, vorschalt.KomponentenArtEnum);
            Assert.Same(vorschalt, Assert.Single(records.OfType<VorschaltkomponentenEinstelldaten>()).ParentRecord);

            var tga = Assert.Single(records.OfType<Blatt32TgaNummer>());
            // The TgaNummer record refers back to the manifold record. Its Längen give 6 outlets
            // and a KvsWert of 2.5.
            Assert.Same(verteiler, tga.Produktelementdaten);
            Assert.Equal(6, tga.Längen.AnzahlAbgänge);
            Assert.Equal(2.5, tga.Längen.KvsWert);
        }
    }
}

/*
 * Covers reading and writing sheet data files, the technical-data repository's lookups over its
 * providers, and the text of a VDI enum. The sheet tests load data/blatt29.xml through
 * ExcelDataRepository, save it to a temp file and load it back. The repository tests wrap pipes
 * built from that file in a provider that counts its calls. They then check lookup by link, the
 * messages of ProduktNotFoundException and that a link is asked of the providers only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Model.Blatt29;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace TechnicalData.Tests
{
    /// <summary>Sheet data files (XML) read through ExcelDataRepository.</summary>
    public class SheetDataFileTests
    {
        /// <summary>
        /// Test data files are looked up in a data folder under the test's base directory.
        /// </summary>
        private static string DataFile(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);

        [Fact]
        public void Blatt29_file_loads_pipe_systems_with_their_pipes_and_media()
        {
            var daten = ExcelDataRepository.Load<Blatt29Daten>(DataFile("blatt29.xml"));

            Assert.Equal("rw", daten.VorlaufDaten.HerstellerId);
            Assert.Equal(new[] { "Mehrschichtverbund", "Edelstahl" }, daten.Bezeichnungen);
            var rohre = daten.RohrSysteme[0].RohrReihe.RohrDaten;
            // Pipes keep the file's order, MV16 before MV26, which the later index RohrDaten[1]
            // relies on.
            Assert.Equal(new[] { "MV16", "MV26" }, rohre.Select(r => r.ArtikelNummer));
            Assert.Equal(16, rohre[0].RohrAussendurchmesser.InMilliMeter, 6);
            Assert.Equal(Lieferform.Ring, rohre[0].LieferForm);
            Assert.Equal(new[] { Medium.Wasser, Medium.TrinkWasser }, rohre[0].Media);
            // The second system exists but has no pipe series, so RohrReihe stays null.
            Assert.Null(daten.RohrSysteme[1].RohrReihe);
        }

        [Fact]
        public void File_of_another_sheet_is_refused()
        {
            Assert.Throws<InvalidOperationException>(() => ExcelDataRepository.Load<Blatt29Daten>(DataFile("blatt38-root.xml")));
        }

        [Fact]
        public void Saved_sheet_reads_back_equal()
        {
            var daten = ExcelDataRepository.Load<Blatt29Daten>(DataFile("blatt29.xml"));
            // A new Guid per run keeps repeated or parallel runs from sharing the temp file.
            var file = Path.Combine(Path.GetTempPath(), "td-blatt29-" + Guid.NewGuid() + ".xml");
            try
            {
                ExcelDataRepository.Save(file, daten);
                var wieder = ExcelDataRepository.Load<Blatt29Daten>(file);
                Assert.Equal(daten.Bezeichnungen, wieder.Bezeichnungen);
                // MV26, at index 1, lists only Heizwasser; 10000 hPa of nominal pressure are 10
                // bar, at 1000 hPa per bar.
                Assert.Equal(Medium.Heizwasser, wieder.RohrSysteme[0].RohrReihe.RohrDaten[1].Media.Single());
                Assert.Equal(10000, wieder.RohrSysteme[0].RohrReihe.NennDruck.InHPa, 6);
                // A reader that takes the encoding from the file's XML declaration reads it too.
                Assert.NotNull(System.Xml.Linq.XDocument.Load(file).Root);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }

    /// <summary>The technical-data repository over the products of its providers.</summary>
    public class TechnischeDatenRepositoryTests
    {
        private sealed class Provider : ITechnischeDatenProvider
        {
            private readonly IProdukt[] _produkte;
            /// <summary>
            /// Public count of TryGetProdukte calls, read by the caching test.
            /// </summary>
            public int Anfragen;

            public Provider(params IProdukt[] produkte) { _produkte = produkte; }

            public IEnumerable<IProdukt> TryGetProdukte(DatanormLink datanormLink)
            {
                Anfragen++;
                return _produkte.Where(p => p.DatanormLink.HerstellerId == datanormLink.HerstellerId && p.DatanormLink.ArtikelId == datanormLink.ArtikelId);
            }

            public IEnumerable<IProdukt> GetAlleProdukte() => _produkte;
        }

        /// <summary>Pipes built from the sheet file, as a provider hands them on.</summary>
        private static Rohr[] RohreAusDatei()
        {
            var daten = ExcelDataRepository.Load<Blatt29Daten>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "blatt29.xml"));
            // Only link, outer diameter and allowed media are set, the file's media list becoming
            // the HashSet of allowed media.
            return daten.RohrSysteme[0].RohrReihe.RohrDaten.Select(r => new Rohr
            {
                DatanormLink = new DatanormLink(daten.VorlaufDaten.HerstellerId, r.ArtikelNummer),
                Aussendurchmesser = r.RohrAussendurchmesser,
                AllowedMedien = new HashSet<Medium>(r.Media),
            }).ToArray();
        }

        [Fact]
        public void Product_is_found_by_its_datanorm_link()
        {
            var repository = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new Provider(RohreAusDatei()) });

            var rohr = repository.GetProdukt<IRohr>(new DatanormLink("rw", "MV26"));

            // MV26 lists Heizwasser only, as the round-trip test shows, so Trinkwasser is refused;
            // GetAlleProdukte<IRohr> counts both pipes.
            Assert.True(rohr.IsMediumAllowed(Medium.Heizwasser));
            Assert.False(rohr.IsMediumAllowed(Medium.TrinkWasser));
            Assert.Equal(2, repository.GetAlleProdukte<IRohr>().Count());
        }

        [Fact]
        public void Unknown_link_throws_with_manufacturer_and_article_in_the_message()
        {
            var repository = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new Provider(RohreAusDatei()) });

            // GetProdukt throws for an unknown link, while GetProdukte for the same link returns
            // an empty sequence.
            var ex = Assert.Throws<ProduktNotFoundException>(() => repository.GetProdukt(new DatanormLink("rw", "XX1")));

            Assert.Contains("rw", ex.Message);
            Assert.Contains("XX1", ex.Message);
            Assert.Empty(repository.GetProdukte(new DatanormLink("rw", "XX1")));
        }

        [Fact]
        public void Product_of_another_type_throws_naming_the_found_type()
        {
            var repository = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new Provider(RohreAusDatei()) });

            // The link exists but the product is a Rohr, so asking for IArmatur throws, and the
            // message names both the found and the asked type.
            var ex = Assert.Throws<ProduktNotFoundException>(() => repository.GetProdukt<IArmatur>(new DatanormLink("rw", "MV16")));

            Assert.Contains(nameof(Rohr), ex.Message);
            Assert.Contains(nameof(IArmatur), ex.Message);
        }

        [Fact]
        public void Lookups_of_one_link_ask_the_providers_once()
        {
            var provider = new Provider(RohreAusDatei());
            var repository = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { provider });

            // Three lookups of one link, two through GetProdukt and one through GetProdukte: one
            // provider call means the first result is kept and reused by both methods.
            repository.GetProdukt(new DatanormLink("rw", "MV16"));
            repository.GetProdukt(new DatanormLink("rw", "MV16"));
            repository.GetProdukte(new DatanormLink("rw", "MV16"));

            Assert.Equal(1, provider.Anfragen);
        }
    }

    public class EnumTextTests
    {
        [Fact]
        public void Vdi_enum_shows_its_text_from_the_assembly_resources()
        {
            // The default EnumConverter would give the bare member name; the spaced text shows the
            // enum's own converter supplies it.
            var converter = TypeDescriptor.GetConverter(typeof(AblaufAusführung));

            var text = converter.ConvertToString(AblaufAusführung.DachablaufBodenablaufOhneGeruchsverschluss);

            Assert.Equal("Dachablauf Bodenablauf Ohne Geruchsverschluss", text);
        }
    }
}

/*
 * Writes a small grouped list through the .p82 filter from the export filter factory and reads the
 * file back as Windows-1252 text. It then checks the file's structure: the header, the areas
 * opened and closed per group, the ordinal numbers, and each position's quantity, unit, unit
 * price, total and texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Exportfilter;
using Talrovel.Common.Partslist.Model;
using Talrovel.Material.Articles.Contract.Model;
using Xunit;

namespace Partslist.Tests
{
    public class GaebExportTests : IDisposable
    {
        /// <summary>
        /// A fresh folder for each instance; the constructor creates it and Dispose deletes it
        /// recursively.
        /// </summary>
        private readonly string _projekt = Path.Combine(Path.GetTempPath(), "gaeb-" + Guid.NewGuid().ToString("N"));

        public GaebExportTests() => Directory.CreateDirectory(_projekt);

        public void Dispose() => Directory.Delete(_projekt, true);

        /// <summary>
        /// The first outline level carries the group and its display name, and a second level "x"
        /// follows; the total price is preis × menge.
        /// </summary>
        private static IGroupAble Zeile(string artikel, double menge, decimal preis, string gruppe)
        {
            var stück = new Stück
            {
                DatanormLink = new DatanormLink("acme", artikel),
                Menge = menge,
                MengenEinheit = Stück.MengenEinheitStück,
                ArtikelBezeichnung = "Artikel " + artikel,
                Einzelpreis = preis,
            };
            return new GroupableStück(stück, "Acme", null, null, null, null, null, menge, stück.MengenEinheit, preis, preis * (decimal)menge, 0, null, null, null, null, null, null, null, null, null)
            {
                GliederungsEbenen = new[] { new GliederungsEbene(gruppe) { DisplayName = "Gruppe " + gruppe }, new GliederungsEbene("x") },
            };
        }

        [Fact]
        public void Gaeb2000_Export_der_Fabrik_schreibt_Bereiche_und_Positionen_mit_Mengen_und_Preisen()
        {
            // The long-text delegate returns "Langtext " plus the article id, which the first
            // position's check relies on.
            var filter = PartslistExportFilterFactory.GetExportFilter(link => "Langtext " + link.ArtikelId, null, null, null, null, () => new LanguageId("de"))
                .Single(f => f.FileExtension == ".p82");
            // Two rows fall in group A and one in group B, giving two areas and three positions.
            var daten = new GaebExportDaten(new[] { Zeile("100", 2, 10m, "A"), Zeile("200", 1.5, 4m, "A"), Zeile("300", 3, 1m, "B") })
            {
                Projektbezeichnung = "Projekt 1",
                ZuExportierendeEbenen = new[] { "Hersteller" },
            };
            string datei = Path.Combine(_projekt, "lv" + filter.FileExtension);

            filter.Save(daten, datei);

            var zeilen = File.ReadAllLines(datei, Encoding.GetEncoding(1252));
            Assert.Equal("[DP]82[end]", zeilen.Single(z => z.StartsWith("[DP]")));
            // The first area opens with ordinal 01 and the display name of group A.
            Assert.Equal(new[] { "[OZ]01[end]", "[Bezeichnung]Gruppe A[end]" }, zeilen.SkipWhile(z => z != "#begin[LVBereich]").Skip(1).Take(2));
            Assert.Equal(2, zeilen.Count(z => z == "#begin[LVBereich]"));
            Assert.Equal(2, zeilen.Count(z => z == "#end[LVBereich]"));
            var positionen = zeilen.Select((z, i) => (z, i)).Where(p => p.z == "#begin[Position]")
                .Select(p => zeilen.Skip(p.i + 1).TakeWhile(z => z != "#end[Position]").ToArray()).ToArray();
            Assert.Equal(3, positionen.Length);
            // Ordinal 0101 is item 01 of area 01; quantity 2 has three decimals, and the total
            // 20.00 is 2 × 10.00.
            Assert.Equal(new[] { "[OZ]0101[end]", "[Menge]2.000[end]", "[ME]Stk[end]", "[EP]10.00[end]", "[GB]20.00[end]", "#begin[Beschreibung]", "[Kurztext]Artikel 100[end]", "[Langtext]Langtext 100[end]", "#end[Beschreibung]" }, positionen[0]);
            // The second row's quantity 1.5 is written as 1.500.
            Assert.Equal("[Menge]1.500[end]", positionen[1][1]);
            // The group B row is numbered 0201, the first item of area 02.
            Assert.Equal("[OZ]0201[end]", positionen[2][0]);
            // Die Position der Gruppe B steht im zweiten Bereich, der erste ist vorher geschlossen.
            int endeA = Array.IndexOf(zeilen, "#end[LVBereich]");
            Assert.True(endeA < Array.LastIndexOf(zeilen, "#begin[LVBereich]"));
        }
    }
}

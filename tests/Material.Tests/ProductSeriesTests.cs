/*
 * Tests of product series loading and id conversion. The first test builds a folder with a
 * translation resx, a group info file and two product series files under a Rohre subfolder. It
 * loads them with the XML persistence service and a group info repository for English, then checks
 * group order, translated names, a series shared by two groups, enabled products, and that saving
 * keeps translation keys. The second test feeds a mapping file to the id converter, which maps old
 * ids of a trade to new ids and groups, with separate entries for insulation.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Core.Produktfolgen;
using Talrovel.Core.Produktfolgen.Converter.Services;
using Talrovel.Material.ProductSeries.Repositories;
using Xunit;

namespace Material.Tests
{
    public class ProductSeriesTests : TempFolder
    {
        /// <summary>
        /// Minimal resx file whose two entries give English texts for the keys Kupfer and Rohre;
        /// the Translate$(...) names in the files below refer to them.
        /// </summary>
        private const string Resx =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>" +
            "<resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>" +
            "<resheader name=\"version\"><value>2.0</value></resheader>" +
            "<resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>" +
            "<resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>" +
            "<data name=\"Kupfer\" xml:space=\"preserve\"><value>Copper</value></data>" +
            "<data name=\"Rohre\" xml:space=\"preserve\"><value>Pipes</value></data></root>";

        /// <summary>
        /// Builds the XML of one product series; groups and items take the output of the Info and
        /// Item helpers.
        /// </summary>
        private static string Produktfolge(string id, string name, string groups, string items) =>
            "<?xml version=\"1.0\" encoding=\"utf-16\"?><Produktfolge><Id>" + id + "</Id><Name>" + name + "</Name>" +
            "<ProduktfolgenInfos>" + groups + "</ProduktfolgenInfos><Produkte>" + items + "</Produkte></Produktfolge>";

        /// <summary>
        /// Order places the series inside the named group: in Rohre, Stahl with 1 comes before
        /// Kupfer with 2.
        /// </summary>
        private static string Info(string group, int order) =>
            "<ProdukfolgenInfo><ProduktfolgenGruppenId>" + group + "</ProduktfolgenGruppenId><Order>" + order + "</Order></ProdukfolgenInfo>";

        /// <summary>
        /// Only enabled items count: CU18 below is disabled and missing from the ordered links.
        /// </summary>
        private static string Item(string article, bool enabled) =>
            "<ProduktfolgeItem><DatanormLink><ArtikelId>" + article + "</ArtikelId><HerstellerId>neutral</HerstellerId></DatanormLink><IsEnabled>" + (enabled ? "true" : "false") + "</IsEnabled></ProduktfolgeItem>";

        [Fact]
        public void LoadsTheGroupsOfAFolderInTheirOrderWithTranslatedNamesAndEnabledProducts()
        {
            Write("translations.resx", Resx);
            // Rohre has order 1 and Ventile order 2, so Rohre comes first among the loaded groups
            // even though Ventile is written first.
            Write("productseriesinfos.grinfo",
                "<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfProdukfolgenGruppenInfo>" +
                "<ProdukfolgenGruppenInfo><ProduktfolgenGruppenId>Ventile</ProduktfolgenGruppenId><Order>2</Order><Displayname>Ventile</Displayname></ProdukfolgenGruppenInfo>" +
                "<ProdukfolgenGruppenInfo><ProduktfolgenGruppenId>Rohre</ProduktfolgenGruppenId><Order>1</Order><Displayname>Translate$(Rohre)</Displayname></ProdukfolgenGruppenInfo>" +
                "</ArrayOfProdukfolgenGruppenInfo>");
            // Kupfer belongs to two groups, Rohre with order 2 and Ventile with order 0, and has
            // three items, of which CU18 is disabled.
            Write("Rohre/Kupfer.productseries", Produktfolge("cu", "Translate$(Kupfer)", Info("Rohre", 2) + Info("Ventile", 0), Item("CU15", true) + Item("CU18", false) + Item("CU22", true)));
            Write("Rohre/Stahl.productseries", Produktfolge("st", "Stahl", Info("Rohre", 1), Item("ST15", true)));
            // The repository reads the group infos and the resx from Dir; the test expects
            // Translate$(Rohre) to resolve to Pipes.
            var infos = new XmlProduktfolgenGruppenInfoRepository(Dir, new CultureInfo("en"));

            var groups = XmlProduktfolgenPersistenceService.Load(Dir, infos, new CultureInfo("en")).ToArray();

            // Each loaded entry holds a single group, and the entries come in group order.
            Assert.Equal(new[] { "Rohre", "Ventile" }, groups.Select(g => g.GetProduktfolgenGruppen(null).Single().Id));
            Assert.Equal("Pipes", infos.TryGetDisplayname("Rohre"));
            var rohre = groups[0].GetProduktfolgenGruppe("Rohre", null);
            // Series names are translated as well, and Stahl (order 1) precedes Copper (order 2).
            Assert.Equal(new[] { "Stahl", "Copper" }, rohre.Produktfolgen.Select(p => p.Name));
            // A file in two groups gives one product series shared by both.
            Assert.Same(rohre.TryGetProduktfolge("cu"), groups[1].GetProduktfolgenGruppe("Ventile", null).TryGetProduktfolge("cu"));
            // The disabled CU18 is left out, and CU15 and CU22 keep the order they have in the
            // file.
            Assert.Equal(new[] { "CU15", "CU22" }, rohre.TryGetProduktfolge("cu").CreateOrderedDatanormLinks().Select(l => l.ArtikelId));
            // Saving the group keeps the translation key of a name left as it was read.
            XmlProduktfolgenPersistenceService.SaveProduktfolgenGuppe(rohre);
            Assert.Contains("<Name>Translate$(Kupfer)</Name>", File.ReadAllText(Path.Combine(Dir, "Rohre", "Kupfer.productseries")));
        }

        [Fact]
        public void ConvertsOldProductSeriesIdsOfATradeAndTheirInsulation()
        {
            var mapping = Write("mapping.xml",
                "<mappings>" +
                "<mapping><Gewerk>TW</Gewerk><oldId>12</oldId><id>pf-kupfer</id><ProductSeriesGroupId>Rohre</ProductSeriesGroupId></mapping>" +
                "<mapping><Gewerk>TW</Gewerk><oldId>12-ins</oldId><id>pf-pe-daemmung</id></mapping>" +
                "</mappings>");
            // A mapping without ProductSeriesGroupId is expected to give a null group.
            var converter = new ProduktfolgenIds4To5ConverterService(mapping);

            // Lookup goes by trade, insulation flag and old id: TW, false and 12 match the first
            // mapping and give its group Rohre.
            Assert.Equal("pf-kupfer", converter.TryGetNewId("TW", false, "12", out var group));
            Assert.Equal("Rohre", group);
            // With the insulation flag set, the same old id 12 is expected to find the mapping
            // whose oldId is 12-ins.
            Assert.Equal("pf-pe-daemmung", converter.TryGetNewId("TW", true, "12", out var insulationGroup));
            Assert.Null(insulationGroup);
            // An unknown trade gives null even for an old id that exists under another trade.
            Assert.Null(converter.TryGetNewId("HZ", false, "12", out _));
        }
    }
}

/*
 * Checks the Revit-side panel code against the HTTP service that the shared fixture starts:
 * reading a mapping file, collecting product links from a document's elements, deriving an article
 * id from an element's type, and building the language-dependent frontend address. xUnit creates a
 * new instance of the class for each test, so the constructor writes the mapping URLs, the
 * assortment id and the static back-end address again before every test. That matters because
 * these values are static and shared, and other test classes change BackEndUrl. The assembly-level
 * attribute that turns off parallel runs keeps the classes from changing those values during one
 * another's tests.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Talrovel.ralmeria.Export.Services;
using Talrovel.Revit.Ralmeria;
using Talrovel.Revit.Ralmeria.Extensions;
using Xunit;

namespace Revit.Tests
{
    /// <summary>
    /// IClassFixture makes xUnit create one fixture, and so one running service on one port, for
    /// all tests of this class and dispose it after the last of them.
    /// </summary>
    public class RalmeriaPanelTests : IClassFixture<RalmeriaServiceFixture>
    {
        private readonly RalmeriaServiceFixture _fixture;

        public RalmeriaPanelTests(RalmeriaServiceFixture fixture)
        {
            _fixture = fixture;
            // The panel's settings point at the stand-in on this machine.
            SetSetting("RevitFieldNamesUrl", fixture.BaseUrl + "mappings/RevitFieldNames.xml");
            SetSetting("ManufacturerNamesUrl", fixture.BaseUrl + "mappings/ManufacturerNames.xml");
            SetSetting("ActiveAssortmentId", "DE");
            ConfigurationSettings.BackEndUrl = fixture.BaseUrl;
        }

        private static void SetSetting(string name, string value)
        {
            // The settings type is found by its full name in the application's assembly, and its
            // static Default instance is read through reflection; if the type is renamed, GetType
            // returns null and the next line throws NullReferenceException.
            var settingsType = typeof(RalmeriaApplication).Assembly.GetType("Talrovel.Revit.Ralmeria.Properties.Settings");
            var settings = (System.Configuration.ApplicationSettingsBase)settingsType.GetProperty("Default").GetValue(null);
            // The ApplicationSettingsBase indexer changes only the in-memory value and throws
            // SettingsPropertyNotFoundException for a name the settings class does not define.
            settings[name] = value;
        }

        /// <summary>
        /// Attaches each (Name, Value) pair as a parameter before the element enters the document,
        /// and returns what document.Add returns, so a caller can chain SetBuiltInParameter on the
        /// added element.
        /// </summary>
        private static Element Add(Document document, Element element, params (string Name, string Value)[] parameters)
        {
            foreach (var p in parameters)
                element.AddParameter(p.Name, p.Value);
            return document.Add(element);
        }

        [Fact]
        public void Mappings_EntriesOfOneIdGiveAllTheirNames()
        {
            // GetTempFileName creates an empty file, which the finally block deletes even when an
            // assertion fails.
            var file = System.IO.Path.GetTempFileName();
            try
            {
                // Two entries share the id Hersteller, and the entry for Artikelnummer has no name
                // list, so the lookup below must join the names of both Hersteller entries in file
                // order and must not fail on the empty entry.
                System.IO.File.WriteAllText(file, @"<?xml version=""1.0"" encoding=""utf-8""?>
<Mappings>
  <MappingList>
    <Mapping><Id>Hersteller</Id><Mappings><string>Hersteller</string><string>Manufacturer</string></Mappings></Mapping>
    <Mapping><Id>Artikelnummer</Id></Mapping>
    <Mapping><Id>Hersteller</Id><Mappings><string>Fabrikant</string></Mappings></Mapping>
  </MappingList>
</Mappings>");
                var repository = new Talrovel.Revit.Ralmeria.Mappings.MappingsRepository(null, file, null);

                Assert.Equal(new[] { "Hersteller", "Manufacturer", "Fabrikant" }, repository.TryGetMappingsOfId("Hersteller"));
                // The reverse lookup finds the id from a name that only the second Hersteller
                // entry lists.
                Assert.True(repository.TryGetIdOfMapping("Fabrikant", out var id));
                Assert.Equal("Hersteller", id);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void MaterialOfTheDocument_SumsEachProductAndReadsItFromTheService()
        {
            var document = new Document("Projekt", false);
            using (var t = new Transaction(document, "Bauteile"))
            {
                t.Start();
                // The two elbows carry the same manufacturer and article number, so they are
                // expected to merge into one link, TALR 2001, with count 2.
                Add(document, new FamilyInstance { Name = "Bogen" }, ("DEND_Hersteller", "TALR"), ("DEND_Artikelnummer", "2001"));
                Add(document, new FamilyInstance { Name = "Bogen" }, ("DEND_Hersteller", "TALR"), ("DEND_Artikelnummer", "2001"));
                Add(document, new Pipe(), ("Fabrikant", "Talrovel GmbH"), ("Bestellnummer", "1001")).SetBuiltInParameter(BuiltInParameter.CURVE_ELEM_LENGTH, "3.5", UnitTypeId.Meters);
                Add(document, new Pipe(), ("Fabrikant", "Talrovel GmbH"), ("Bestellnummer", "1001")).SetBuiltInParameter(BuiltInParameter.CURVE_ELEM_LENGTH, "1500", UnitTypeId.Millimeters);
                t.Commit();
            }

            var revitProducts = document.GetProducts();
            var products = new ProductDataService("de").GetSortedProducts(revitProducts.Select(p => p.ProductLink), RalmeriaApplication.ActiveAssortmentId, false, "Revit", "2024").ToArray();

            Assert.Equal(new[] { "TALR 2001", "TALR 1001" }, revitProducts.Select(p => p.ProductLink.ToString()));
            Assert.Equal(new[] { 2.0, 5.0 }, revitProducts.Select(p => p.ProductLink.Count));
            // Fittings are counted per element, and pipes by their summed length.
            Assert.Equal(new[] { "Pieces", "Meter" }, revitProducts.Select(p => p.UnitType.ToString()));
            Assert.Equal(new[] { "Bogen 90 Grad 15", "Rohr 15 x 1" }, products.Select(p => p.ShortText1));
        }

        [Fact]
        public void ElementWithoutProductParameters_GetsAnArticleIdFromItsTypeAndTheUnknownManufacturer()
        {
            var document = new Document("Projekt", false);
            using (var t = new Transaction(document, "Bauteile"))
            {
                t.Start();
                // The element has no manufacturer or article parameters, so its link can come only
                // from its category and its type.
                var category = new Category(new ElementId(-2001140), "HLS-Bauteile");
                var type = document.Add(new ElementType { FamilyName = "Heizkörper (Typ 22)", Category = category });
                document.Add(new FamilyInstance { Name = "Heizkörper", TypeId = type.Id, Category = category });
                t.Commit();
            }

            var product = document.GetProducts().Single();

            // The article number joins the category name and the family name with " - ", and the
            // parentheses become quotes: Heizkörper (Typ 22) gives Heizkörper 'Typ 22'.
            Assert.Equal("HLS-Bauteile - Heizkörper 'Typ 22'", product.ProductLink.ArticleNumber);
            Assert.Equal(-2001140, product.CategoryId);
            Assert.Equal(1, product.ProductLink.Count);
        }

        [Fact]
        public void FrontendUrl_GetsTheDataLanguageUnlessItNamesOneOrIsLocal()
        {
            // ActiveDataLanguage is static, so this value remains for any later test that reads
            // it.
            RalmeriaApplication.ActiveDataLanguage = "en";

            // An address without a language segment gets /en/ appended; one that already ends in a
            // language, such as /de, keeps that language and only gains the trailing slash.
            Assert.Equal("https://portal.example/en/", RalmeriaApplication.GetLanguageDependentFrontendUrl("https://portal.example"));
            Assert.Equal("https://portal.example/de/", RalmeriaApplication.GetLanguageDependentFrontendUrl("https://portal.example/de"));
            // The fixture's local address is returned with its trailing slash and without a
            // language segment.
            Assert.Equal(_fixture.BaseUrl, RalmeriaApplication.GetLanguageDependentFrontendUrl(_fixture.BaseUrl.TrimEnd('/')));
        }
    }
}

/*
 * Tests of article persistence against sample data under data/material in the build folder. One
 * test loads articles through the chain of enrichment steps into an in-memory repository. Others
 * read the manufacturer CSV, per-language data and accessory rules, write the rules back, and
 * check the generic CSV reader and the duplicate check of the language CSV reader. Tests that need
 * a special file write it to the temp path and delete it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Implementation;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.Articles.Persistence;
using Talrovel.Material.Articles.Persistence.Csv;
using Talrovel.Material.Articles.Persistence.Extensions;
using Talrovel.Material.Articles.Persistence.FileSystem;
using Talrovel.Material.Articles.Persistence.Repositories;
using Talrovel.Material.Articles.Persistence.Services;
using Talrovel.Material.Articles.Persistence.Xml;
using Xunit;

namespace Material2.Tests
{
    public class ArticlesPersistenceTests
    {
        /// <summary>
        /// MaterialPath is where the manufacturer CSV path is resolved; its data subfolder holds
        /// the article files and the acme rule file.
        /// </summary>
        private static readonly string MaterialPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "material");
        private static readonly string DataPath = Path.Combine(MaterialPath, "data");
        /// <summary>
        /// The three sample articles of acme: the asserts expect 300 to list 100 as successor and
        /// 200 to be an accessory.
        /// </summary>
        private static readonly ArticleLink Valve = new ArticleLink("acme", "100");
        private static readonly ArticleLink Gasket = new ArticleLink("acme", "200");
        private static readonly ArticleLink NewValve = new ArticleLink("acme", "300");

        /// <summary>
        /// Reads the manufacturer CSV again on each call; the result is passed to the relation and
        /// language readers.
        /// </summary>
        private static ManufacturerIdRepository ManufacturerIds() =>
            new ManufacturerIdRepository(ManufacturerDataUtils.Read(ManufacturerDataUtils.GetManufacturerCsvFilePath(MaterialPath)));

        // The load chain of the material repository: articles.json, commodity groups, accessories, successors, prices.
        [Fact]
        public void Articles_load_from_the_data_folder_with_groups_accessories_and_successors()
        {
            // Each With step works on the result of the step before, so cleanup runs first and
            // prices are evaluated last, at a fixed day so that the test does not depend on the
            // clock.
            var articles = ArticlePersistence.LoadArticles(DataPath)
                .WithImportCleanup()
                .WithCommodityGroups(new CommodityGroupRepository(DataPath))
                .WithAccessories(new FileSystemAccessoriesRepository(DataPath))
                .WithArticleRelationsArticles(new ArticleRelationsRepository(DataPath, ManufacturerIds()))
                .WithPricesEvaluatedAt(new DateTime(2024, 1, 1));
            var repository = new InMemoryGlobalArticlesRepository(articles);

            var all = repository.GetArticles(_ => true).ToDictionary(a => a.ArticleLink);
            // The sample data is expected to hold exactly three articles: Valve, Gasket and
            // NewValve.
            Assert.Equal(3, all.Count);
            var valve = all[Valve];
            Assert.Equal("Kugelhahn DN 20", valve.ShortText1);
            Assert.Equal("ARM", valve.MainCommodityGroupId);
            Assert.Equal("Kugelhähne", valve.CommodityGroupText);
            // A group without id or description is read as "-" and named by its id.
            Assert.Equal("-", all[Gasket].CommodityGroupId);
            Assert.Equal("-", all[Gasket].CommodityGroupText);
            Assert.True(valve.HasAccessories);
            Assert.True(all[Gasket].IsReferencedAsAccessory);
            // One relation fills both directions: NewValve lists Valve among its Successors, and
            // Valve lists NewValve among its Predecessors.
            Assert.Equal(new[] { Valve }, all[NewValve].Successors);
            Assert.Equal(new[] { NewValve }, valve.Predecessors);
            Assert.NotNull(valve.PricesPerAssortment);
        }

        [Fact]
        public void Manufacturers_are_read_from_the_semicolon_csv()
        {
            var manufacturer = ManufacturerDataUtils.Read(ManufacturerDataUtils.GetManufacturerCsvFilePath(MaterialPath)).Single();
            Assert.Equal("acme", manufacturer.ManufacturerId);
            Assert.Equal("Acme Armaturen", manufacturer.Name);
            Assert.Equal(new DateTime(2024, 2, 1, 10, 30, 0), manufacturer.LastChange);
            // A CSV file that does not exist gives an empty result rather than an exception.
            Assert.Empty(ManufacturerDataUtils.Read(Path.Combine(MaterialPath, "missing.csv")));
        }

        [Fact]
        public void Language_data_is_read_per_language_with_html_tags_replaced()
        {
            // Only English is requested, so French gives null below rather than empty data.
            var repositories = new ArticleLanguageDataRepositories(DataPath, new[] { new LanguageId("en") }, ManufacturerIds());
            var english = repositories.TryGetLanguageData(new LanguageId("en"));
            Assert.Equal("Ball valve DN 20", english[Valve].ShortText1);
            // Html tags in the source text are expected to be replaced, which here yields a CR LF
            // line break.
            Assert.Equal("Brass ball valve\r\nPN 40", english[Valve].LongText);
            Assert.Equal("Ball valves", english[Valve].CommodityGroupText);
            Assert.Null(repositories.TryGetLanguageData(new LanguageId("fr")));
        }

        [Fact]
        public void Accessory_rules_map_rounding_and_kind_and_skip_disabled_rules_on_request()
        {
            var file = Path.Combine(DataPath, "acme", "rules.accessories");
            // With true the reader also returns disabled rules, so both rules of the file come
            // back; without it only the enabled one remains.
            var all = XmlRegelReader.LoadRegeln(new[] { file }, true);
            Assert.Equal(2, all.Length);
            var enabled = XmlRegelReader.LoadRegeln(new[] { file });
            var rule = Assert.Single(enabled);
            var accessory = rule.EnumerateAccessoryArticles().Single();
            Assert.Equal(Gasket, accessory.ArticleLink);
            // The rounding, the kind and the count 1.5 come from the rule's accessory entry.
            Assert.Equal(Talrovel.Material.Articles.Model.Accessories.RoundingType.Up, accessory.Round);
            Assert.Equal(Talrovel.Material.Articles.Model.Accessories.ArticleKind.Absolute, accessory.Kind);
            Assert.Equal(1.5m, accessory.Count);
        }

        [Fact]
        public void Accessory_rules_written_back_keep_a_rule_without_state()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".accessories");
            try
            {
                // Removing state="enabled" and its trailing space leaves one rule with no state.
                // After saving and reading back, the default read still returns it, with IsEnabled
                // null.
                File.WriteAllText(file, File.ReadAllText(Path.Combine(DataPath, "acme", "rules.accessories")).Replace("state=\"enabled\" ", ""));
                XmlRegelWriter.SaveRulesToXmlFile(file, XmlRegelReader.LoadRegeln(new[] { file }, true));

                var rule = Assert.Single(XmlRegelReader.LoadRegeln(new[] { file }));
                Assert.Null(rule.IsEnabled);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Csv_reader_fails_on_a_missing_required_column_and_keeps_quoted_separators()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            try
            {
                File.WriteAllText(file, "Id;Text\r\n1;\"a;b\"\r\n\r\n2;\r\n");
                // The names differ in case from the header (ID, text), and the test expects them
                // to match anyway.
                var id = new CsvColumnDefinition("ID", true);
                var text = new CsvColumnDefinition("text", true);
                var rows = new CsvFileReader().Read(file, id, text).ToArray();
                Assert.Equal(2, rows.Length);
                Assert.True(rows[0].TryRead(text, out var value));
                // CleanupQuotes turns the field that was read, separator included, into a;b.
                Assert.Equal("a;b", CsvRow.CleanupQuotes(value));
                Assert.Equal(4, rows[1].LineNumber);
                // An optional column that is not in the file makes TryRead return false.
                Assert.False(rows[0].TryRead(new CsvColumnDefinition("other", false), out _));
                // Without ToArray, the throw shows that a missing required column fails as soon as
                // Read is called, before any enumeration.
                Assert.Throws<InvalidDataException>(() => new CsvFileReader().Read(file, new CsvColumnDefinition("Missing", true)));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Duplicate_articles_in_language_data_abort_the_read_with_the_line()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            try
            {
                File.WriteAllText(file, "ArticleNumber|GroupId|SubGroupId|Short1_EN\r\n1|G|S|a\r\n1|G|S|b\r\n");
                var ex = Assert.Throws<Exception>(() => Talrovel.Material.Articles.Persistence.Serializers.ArticleCsvDataSerializer.ReadCsv(file, "ACME", new[] { new LanguageId("en") }));
                Assert.Contains("line 3", ex.Message);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

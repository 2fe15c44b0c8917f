/*
 * Tests of the article model. An assortment repository built over global articles read from JSON
 * is expected to keep only the articles that have a price history for its country. File references
 * without a description take the name of their reference type. Day strings that name no calendar
 * day parse to null, and price histories without entries survive a JSON round trip. The nested
 * GlobalArticles class hands the deserialized articles to the repository under test through a
 * plain predicate filter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.Articles.Implementation;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.Articles.Utils;
using Xunit;

namespace Material.Tests
{
    public class ArticlesTests : TempFolder
    {
        [Fact]
        public void GivesTheArticlesOfAnAssortmentFromTheGlobalArticlesOfAJsonFile()
        {
            // Two articles share a manufacturer: AV-15 has price histories keyed DE and AT, AV-20
            // only AT, so an assortment for "de" should see AV-15 alone.
            var file = Write("articles.json",
                "[{\"ArticleLink\":{\"ManufacturerId\":\"neutral\",\"ArticleNumber\":\"AV-15\"},\"ShortText1\":\"Absperrventil DN 15\"," +
                "\"PriceHistories\":{\"Histories\":[{\"Key\":\"DE\",\"Value\":{\"Points\":[{\"Date\":\"2024-01-01T00:00:00\",\"Price\":12.5}]}}," +
                "{\"Key\":\"AT\",\"Value\":{\"Points\":[{\"Date\":\"2024-01-01T00:00:00\",\"Price\":13.9}]}}]}}," +
                "{\"ArticleLink\":{\"ManufacturerId\":\"neutral\",\"ArticleNumber\":\"AV-20\"},\"ShortText1\":\"Absperrventil DN 20\"," +
                "\"PriceHistories\":{\"Histories\":[{\"Key\":\"AT\",\"Value\":{\"Points\":[{\"Date\":\"2024-01-01T00:00:00\",\"Price\":17.0}]}}]}}]");
            var globalArticles = JsonConvert.DeserializeObject<GlobalArticle[]>(File.ReadAllText(file));

            // The test expects "de" to pick the DE history, so the article's single price point is
            // 12.5 and not the AT price 13.9.
            var repository = new AssortmentArticlesRepository(new GlobalArticles(globalArticles), "de");

            var article = repository.GetArticles(a => true).Single();
            Assert.Equal(new ArticleLink("neutral", "AV-15"), article.ArticleLink);
            Assert.Equal(12.5m, article.PriceHistory.Points.Single().Price);
            // Lookup by links keeps the order of the requested links. AV-20 has a short text of
            // its own, so the null in second place shows that a link outside the assortment gives
            // a null article, hence a?.ShortText1.
            Assert.Equal(new[] { "Absperrventil DN 15", null },
                repository.GetArticles(new[] { new ArticleLink("neutral", "AV-15"), new ArticleLink("neutral", "AV-20") }).Select(a => a?.ShortText1));
        }

        [Fact]
        public void AFileReferenceWithoutDescriptionIsNamedAfterItsReferenceType()
        {
            var link = new ArticleLink("neutral", "AV-15");
            var references = new[]
            {
                new FileReference(link, "av15.pdf", ReferenceType.DataSheet, "", null),
                new FileReference(link, "av15.png", ReferenceType.CalibratedImage, "Foto", null)
            };

            // The data sheet has an empty description and is expected to get the English name of
            // its reference type, while the image keeps its given "Foto"; the relative path passes
            // through unchanged.
            var translated = references.Translate(new CultureInfo("en"));

            Assert.Equal(new[] { "Data Sheet", "Foto" }, translated.Select(r => r.Description));
            Assert.Equal("av15.pdf", translated[0].RelativePath);
        }

        [Theory]
        [InlineData("00000000")]
        [InlineData("310290")]
        public void ADateStringOfNoCalendarDayGivesNoDate(string lastChange)
        {
            // Both inputs must come back as null rather than a date; an exception would fail the
            // test.
            Assert.Null(DateTimeUtils.TryParse(lastChange));
        }

        [Fact]
        public void PriceHistoriesWithoutHistoriesAreReadBackAsWritten()
        {
            // The cast picks the constructor overload that takes a dictionary, so a null Histories
            // is what gets serialized.
            var json = JsonConvert.SerializeObject(new PriceHistories((IReadOnlyDictionary<string, PriceHistory>)null));

            Assert.Null(JsonConvert.DeserializeObject<PriceHistories>(json).Histories);
        }

        /// <summary>
        /// Minimal global repository over a fixed array; Where applies the predicate lazily, each
        /// time the result is enumerated.
        /// </summary>
        private class GlobalArticles : IGlobalArticlesRepository
        {
            private readonly IGlobalArticle[] _articles;

            public GlobalArticles(IGlobalArticle[] articles) => _articles = articles;

            public IEnumerable<IGlobalArticle> GetArticles(Predicate<IGlobalArticle> predicate) => _articles.Where(a => predicate(a));
        }
    }
}

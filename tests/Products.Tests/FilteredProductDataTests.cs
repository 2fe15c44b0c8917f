/*
 * Checks that FilteredProductData shows only the product series whose edition list contains the
 * current edition, and that it takes the active series as the default. The edition and the active
 * series are given as delegates over local variables. Changing those variables after construction
 * changes later lookups, so the filter reads them on each call. UnfilteredData stands in for the
 * trade's series groups, and AktiveFolgen for the active-series repository.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Installation;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Exceptions;
using Talrovel.Core.Products.Filter;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;

namespace Products.Tests
{
    public class FilteredProductDataTests
    {
        /// <summary>
        /// Builds a series whose Name equals its Id, with one item per article id under the
        /// manufacturer "test".
        /// </summary>
        private static Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge Folge(string id, string derivate, params string[] artikel)
        {
            // Derivate is a semicolon-separated edition list, for example "DE-N;AT".
            var folge = new Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge { Id = id, Name = id, Derivate = derivate };
            folge.Produkte.AddRange(artikel.Select(a => new ProduktfolgeItem { DatanormLink = new DatanormLink("test", a) }));
            return folge;
        }

        [Fact]
        public void ProductSeriesOfTheTradeAreFilteredByEditionAndTheActiveSeriesIsTheDefault()
        {
            var gruppe = new ProduktfolgenGruppe { Id = "Rohr" };
            gruppe.Produktfolgen.Add(Folge("Kupfer", "DE-N;AT", "CU-15", "CU-18"));
            gruppe.Produktfolgen.Add(Folge("Edelstahl", "CH", "VA-15"));
            var aktiv = "Kupfer";
            // The lower-case "de-n" still matches "DE-N" in the list, so the comparison has to
            // ignore case.
            var derivat = new Derivat("de-n");
            // "Trinkwasser" is the only trade for which the fake returns groups.
            var productData = new FilteredProductData(new UnfilteredData(gruppe), () => derivat, "Trinkwasser", () => new AktiveFolgen(() => aktiv));

            // With no series id, the active series is used; this lookup yields its article links.
            var standard = productData.ProduktfolgeProvider.TryGetProduktfolge(null, null, "Rohr");
            // With an explicit id, the series itself comes back.
            var festgelegt = productData.ProduktfolgeProvider.TryGetProduktfolge(null, "Kupfer", "Rohr");

            Assert.Equal(new[] { "CU-15", "CU-18" }, standard.Select(l => l.ArtikelId));
            Assert.Equal("Kupfer", festgelegt.Id);
            // The group read through the filter has already lost the series of other editions.
            Assert.Equal(new[] { "Kupfer" }, productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe("Rohr").Produktfolgen.Select(p => p.Id));
            // The stainless series is not part of this edition.
            Assert.Throws<ProduktFolgeNotFoundException>(() => productData.ProduktfolgeProvider.TryGetProduktfolge(null, "Edelstahl", "Rohr"));
            // The active series is now outside the edition. The default lookup gives null, while
            // the explicit lookup above throws.
            aktiv = "Edelstahl";
            Assert.Null(productData.ProduktfolgeProvider.TryGetProduktfolge(null, null, "Rohr"));
            // With edition CH, Edelstahl becomes visible and, being active, is the default.
            derivat = new Derivat("CH");
            Assert.Equal("Edelstahl", productData.ProduktfolgeProvider.TryGetProduktfolge(null, null, "Rohr").Id);
        }

        /// <summary>Test data: the trade's product series groups.</summary>
        private class UnfilteredData : IUnfilteredProductData, IGewerksProduktfolgenGruppenRepository
        {
            private readonly ProduktfolgenGruppe[] _gruppen;

            public UnfilteredData(params ProduktfolgenGruppe[] gruppen)
            {
                _gruppen = gruppen;
            }

            /// <summary>
            /// Null for the repositories that the filtering never touches.
            /// </summary>
            public ITechnischeDatenRepository TechnischeDatenRepository => null;
            public IVdiRepository VdiRepository => null;
            /// <summary>
            /// The object acts as its own trade repository, so the filter reads the groups from it.
            /// </summary>
            public IGewerksProduktfolgenGruppenRepository GewerksProduktfolgenGruppenRepository => this;
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
            /// <summary>
            /// Any other trade gets an empty list.
            /// </summary>
            public IEnumerable<ProduktfolgenGruppe> GetProduktfolgenGruppen(string gewerkId) => gewerkId == "Trinkwasser" ? _gruppen : new ProduktfolgenGruppe[0];
            /// <summary>
            /// Get delegates to TryGet, so an unknown id gives null here rather than an exception.
            /// </summary>
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId) => TryGetProduktfolgenGruppe(produktfolgenGruppeId, gewerkId);
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId) => GetProduktfolgenGruppen(gewerkId).FirstOrDefault(g => g.Id == produktfolgenGruppeId);
            /// <summary>
            /// Saving is ignored; the test only reads.
            /// </summary>
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe, string gewerkId) { }
        }

        private class AktiveFolgen : IReadOnlyAktiveProduktfolgenRepository
        {
            private readonly System.Func<string> _aktiv;
            public AktiveFolgen(System.Func<string> aktiv) { _aktiv = aktiv; }
            /// <summary>
            /// The symbol id is ignored, and the delegate is called anew on each request, so
            /// changes to the test's local are seen.
            /// </summary>
            public string GetAktiveProduktFolgeId(string symbolId) => _aktiv();
        }
    }
}

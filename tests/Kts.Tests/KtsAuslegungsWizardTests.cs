using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Products;
using Talrovel.KTS.AuslegungsWizard;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Xunit;

namespace Kts.Tests
{
    public class KtsAuslegungsWizardTests
    {
        private static ProduktfolgenGruppe Gruppe(string id, params Produktfolge[] produktfolgen)
            => new ProduktfolgenGruppe(id, produktfolgen.ToList());

        private static Produktfolge Folge(string id, string name, params DatanormLink[] produkte)
            => new Produktfolge { Id = id, Name = name, Produkte = produkte.Select(p => new ProduktfolgeItem { DatanormLink = p }).ToList() };

        /// <summary>The wizard's product lines: each group of the product data is cut down to the Datanorm links of its products, in order.</summary>
        [Fact]
        public void Product_lines_of_the_product_data_are_handed_to_the_wizard()
        {
            var station1 = new DatanormLink("TV", "FWS-20");
            var station2 = new DatanormLink("TV", "FWS-40");
            var gruppen = new Dictionary<string, ProduktfolgenGruppe>
            {
                ["KTS-FRISCHWASSERSTATION"] = Gruppe("KTS-FRISCHWASSERSTATION", Folge("fws", "Frischwasserstationen", station1, station2), Folge("fws2", "Kompakt")),
                ["KTS-THERMOTANK"] = Gruppe("KTS-THERMOTANK", Folge("tt", "Thermotanks", new DatanormLink("TV", "TT-500"))),
                ["KTS-3_WEGE_VENTIL"] = Gruppe("KTS-3_WEGE_VENTIL"),
                ["HZ-ROHRSYSTEM"] = Gruppe("HZ-ROHRSYSTEM"),
            };
            var repository = new Mock<IProduktfolgenGruppenRepository>();
            repository.Setup(r => r.GetProduktfolgenGruppe(It.IsAny<string>())).Returns<string>(id => gruppen[id]);
            var productData = new Mock<IProductData>();
            productData.SetupGet(p => p.ProduktfolgenGruppenRepository).Returns(repository.Object);

            var adapter = new KtsProduktfolgenAdapter(productData.Object);

            var stationen = adapter.GetProduktfolgen("KTS-FRISCHWASSERSTATION").ToArray();
            Assert.Equal(new[] { "fws", "fws2" }, stationen.Select(s => s.Id));
            Assert.Equal(new[] { 1, 2 }, stationen.Select(s => s.Order));
            Assert.Equal(new[] { station1, station2 }, stationen[0].Produkte);
            Assert.All(stationen, s => Assert.Equal("KTS-FRISCHWASSERSTATION", s.ProduktfolgenGruppenId));
            Assert.Equal("Thermotanks", adapter.GetProduktfolgenName("tt"));
            Assert.Null(adapter.GetProduktfolgenName("unbekannt"));
        }
    }
}

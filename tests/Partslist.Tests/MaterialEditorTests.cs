using System;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Partslist.UI.Model;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;
using Xunit;

namespace Partslist.Tests
{
    /// <summary>
    /// The parts-list editor's rows: edits reach the manual parts list and the project prices.
    /// </summary>
    public class MaterialEditorTests
    {
        private static IMaterialRepository Material()
        {
            var artikel = new[] { new Article(new ArticleLink("acme", "CU22")) { ShortText1 = "Kupferrohr", ShortText2 = "22x1", PriceHistory = new PriceHistory(new PricePoint(new DateTime(2020, 1, 1), 5m)) } };
            var material = new Mock<IMaterialRepository>();
            material.Setup(m => m.GetArticles()).Returns(artikel);
            material.Setup(m => m.TryGetArticle(It.IsAny<ArticleLink>())).Returns((ArticleLink l) => artikel.FirstOrDefault(a => a.ArticleLink.Equals(l)));
            return material.Object;
        }

        [Fact]
        public void Materialeditor_manuelle_Menge_und_Preis_gehen_in_manuelle_Stueckliste_und_Projektpreise()
        {
            // (the editor's view model, which MaterialEditorService builds, and the editable-list manager hand the
            // rows' change events on through PropertyChangedEventManager's generic AddHandler, which Mono's
            // WindowsBase lacks, and the rows raise their changes through Dispatcher.Invoke(Action), which it lacks
            // too: the row is set up here as the manager sets it up, and saved as the view model's change handler
            // saves it)
            var hersteller = Mock.Of<IManufacturerRepository>(h => h.GetManufacturers() == new ManufacturerData[0]);
            var preise = new ExternesPreisRepository();
            var manuell = new Stückliste();
            var manager = new EditierbareProjektStücklisteManager(s => s, hersteller, new MaterialOptions(0, 20, 30, 0), Material(), preise, manuell, new ProgressManager());

            // 30 % discount and 20 % markup on the list price of 5 per metre
            StückViewModel Rohr()
            {
                var stück = new Stück { DatanormLink = new DatanormLink("acme", "CU22"), ArtikelBezeichnung = "CU22", Menge = 4, Gewerk = "Heizung", DocumentName = "plan.dwg" };
                var rohr = new StückViewModel { KumulierteStücke = new KumulierteStücke(new[] { stück }, stück) };
                rohr.SetDaten(Material(), new ArticlesWithOrderData(Material().GetArticles().ToDictionary(a => a.ArticleLink, a => a)), hersteller, preise, manager.MaterialOptions);
                return rohr;
            }

            var zeile = Rohr();
            Assert.Equal(4.2m, zeile.MaterialKosten);

            // 2 m more by hand: the manual list holds the difference
            zeile.AnzahlManuell = 2;
            manager.SaveManuelleStückliste(new[] { zeile });
            Assert.Equal(2.0, manuell.Single(s => s.DatanormLink.ArtikelId == "CU22").Menge, 6);

            // a project cost of 8.40 stores the list price 8.40 / (0.7 * 1.2) = 10 in the project prices
            zeile.EditableMaterialKosten = 8.4m;
            Assert.Equal(10m, preise.TryGetArtikelPreis(new DatanormLink("acme", "CU22")).Value);

            // opened again, the row is priced from the project prices
            Assert.Equal(8.4m, Rohr().MaterialKosten);
        }
    }
}

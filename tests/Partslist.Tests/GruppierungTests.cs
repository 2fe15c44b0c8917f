/*
 * Tests the parts-list grouping providers. Each test builds rows with Zeile and lets a provider
 * group them with GruppiereStückliste. It then numbers the returned array in place with
 * BildeGliederungsNummern and checks order, level texts and positions. Numbering runs on the
 * materialised array because the assertions read Position from those same objects. Manufacturer
 * names come from Herstellerdaten, and the expected "unbekannt" for an unknown manufacturer
 * matches the delegate passed to the factory. One test also feeds a grouped list into the GAEB XML
 * export to check its categories.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Exportfilter;
using Talrovel.Common.Partslist.Exportfilter.GaebXml;
using Talrovel.Common.Partslist.Factories;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Services.Gruppierung;
using Talrovel.Common.Partslist.Services.Gruppierung.Model;
using System.Collections.Generic;
using Talrovel.Material.Articles.Contract.Model;
using Xunit;

namespace Partslist.Tests
{
    public class GruppierungTests
    {
        /// <summary>
        /// Builds one row of quantity 1 in the piece unit; the article number also goes into the
        /// description, so "Artikel 100" identifies the row in the assertions.
        /// </summary>
        private static GroupableStück Zeile(string hersteller, string artikel, string rabattgruppe = null)
        {
            var stück = new Stück
            {
                DatanormLink = new DatanormLink(hersteller, artikel),
                ArtikelBezeichnung = "Artikel " + artikel,
                Menge = 1,
                MengenEinheit = Stück.MengenEinheitStück,
            };
            // Only the manufacturer id, quantity, unit and the optional discount group are filled
            // in; every other grouping field is null or zero, so the tests' outcome rests on
            // manufacturer, article and discount group alone.
            return new GroupableStück(stück, hersteller, null, null, null, null, null, 1, stück.MengenEinheit, 0, 0, 0, null, null, null, null, null, null, null, null, rabattgruppe);
        }

        /// <summary>
        /// Knows only "acme" and "bolt"; any other id, and a null id through the null-conditional,
        /// yields null, which stands for a manufacturer without data.
        /// </summary>
        private static ManufacturerData Herstellerdaten(ManufacturerId id) =>
            id?.Value == "acme" ? new ManufacturerData { ManufacturerId = "acme", Name = "Acme GmbH" }
            : id?.Value == "bolt" ? new ManufacturerData { ManufacturerId = "bolt", Name = "Bolt AG" }
            : null;

        /// <summary>
        /// Picks the one provider of type T from the factory; Single throws if the factory returns
        /// none or several of that type.
        /// </summary>
        private static IGruppierungsProvider Provider<T>() =>
            GliederungsProviderFactory.Get(() => "unbekannt").OfType<T>().Cast<IGruppierungsProvider>().Single();

        [Fact]
        public void Nach_Hersteller_gruppiert_sortiert_und_nummeriert()
        {
            var provider = Provider<HerstellerGruppierungsProvider>();
            // The input is out of order: bolt before zeta before acme, and acme 200 before acme
            // 100.
            var liste = new[] { Zeile("bolt", "300"), Zeile("zeta", "900"), Zeile("acme", "200"), Zeile("acme", "100") };

            var gruppiert = provider.GruppiereStückliste(liste, Herstellerdaten).ToArray();
            provider.BildeGliederungsNummern(gruppiert);

            Assert.Equal(new[] { "Hersteller" }, provider.GetAnzuzeigendeGruppierungsEbenen());
            // Expected order is by manufacturer id, then article number, regardless of the input
            // order.
            Assert.Equal(new[] { "100", "200", "300", "900" }, gruppiert.Select(s => s.Artikelnummer));
            // "zeta" has no manufacturer data, so its level-1 text is the factory's fallback while
            // Ebene1 keeps the raw id.
            Assert.Equal(new[] { "Acme GmbH", "Acme GmbH", "Bolt AG", "unbekannt" }, gruppiert.Select(s => s.Ebene1DisplayText));
            Assert.Equal(new[] { "acme", "acme", "bolt", "zeta" }, gruppiert.Select(s => s.Ebene1));
            Assert.Equal("Artikel 100", gruppiert[0].Ebene2DisplayText);
            // A position is the group index, then the row index within the group, restarting at 1
            // for each manufacturer.
            Assert.Equal(new[] { "1.1", "1.2", "2.1", "3.1" }, gruppiert.Select(s => s.Position));
        }

        [Fact]
        public void Nach_Rabattgruppe_unter_Hersteller_ohne_Rabattgruppe_zuletzt()
        {
            var provider = Provider<RabattgruppenGruppierungsProvider>();
            // Row 100 has no discount group; bolt 500 shares RG1 with two acme rows but belongs to
            // another manufacturer.
            var liste = new[] { Zeile("acme", "100"), Zeile("acme", "200", "RG2"), Zeile("acme", "300", "RG1"), Zeile("acme", "400", "RG1"), Zeile("bolt", "500", "RG1") };

            var gruppiert = provider.GruppiereStückliste(liste, Herstellerdaten).ToArray();
            provider.BildeGliederungsNummern(gruppiert);

            Assert.Equal(new[] { "Hersteller", "Rabattgruppe" }, provider.GetAnzuzeigendeGruppierungsEbenen());
            // Within acme, RG1 precedes RG2 and the row without a discount group comes last; bolt
            // follows as its own manufacturer.
            Assert.Equal(new[] { "300", "400", "200", "100", "500" }, gruppiert.Select(s => s.Artikelnummer));
            Assert.Equal(new[] { "RG1", "RG1", "RG2", "Ohne Rabattgruppe", "RG1" }, gruppiert.Select(s => s.Ebene2DisplayText));
            // Three levels: manufacturer, discount group, row; RG1 under bolt starts again at
            // 2.1.1.
            Assert.Equal(new[] { "1.1.1", "1.1.2", "1.2.1", "1.3.1", "2.1.1" }, gruppiert.Select(s => s.Position));
        }

        [Fact]
        public void Gleiche_Artikel_zaehlen_weiter_und_Gaeb_Export_gliedert_nach_Hersteller()
        {
            var provider = Provider<HerstellerGruppierungsProvider>();
            var gruppiert = provider.GruppiereStückliste(new[] { Zeile("acme", "100"), Zeile("acme", "100"), Zeile("bolt", "100") }, Herstellerdaten).ToArray();
            provider.BildeGliederungsNummern(gruppiert);

            // The two identical acme 100 rows stay separate and take consecutive positions instead
            // of being merged.
            Assert.Equal(new[] { "1.1", "1.2", "2.1" }, gruppiert.Select(s => s.Position));

            var daten = new GaebExportDaten(gruppiert) { Projektbezeichnung = "P", ZuExportierendeEbenen = provider.GetAnzuzeigendeGruppierungsEbenen().ToArray() };
            // The export filter's lookup delegates all return null; the stream is parsed back with
            // XDocument to inspect the result.
            var xml = System.Xml.Linq.XDocument.Load(new GaebXmlExportFilterX82(link => null, null, id => null).CreateStream(daten));
            var ns = xml.Root.Name.Namespace;
            // One BoQCtgy per manufacturer group is expected, labelled with the manufacturer's
            // display name rather than its id.
            Assert.Equal(new[] { "Acme GmbH", "Bolt AG" }, xml.Descendants(ns + "BoQCtgy").Select(c => c.Element(ns + "LblTx").Value.Trim()));
        }
        /// <summary>
        /// In-memory outline repository whose groups and items the test sets through the property
        /// setters.
        /// </summary>
        private class Gliederung : IGliederungsRepository
        {
            public string Displayname => "LV";
            public IEnumerable<ProductGroup> ProductGroups { get; set; }
            public IEnumerable<ProductGroupItem> ProductGroupItems { get; set; }
        }

        [Fact]
        public void Nach_Gliederungs_Repository_mit_Sonstige_fuer_nicht_zugeordnete()
        {
            var heizung = new ProductGroup { Id = "H", Kurztext = "Heizung", SortId = 2 };
            var ventile = new ProductGroup { Id = "V", Kurztext = "Ventile", Langtext = "Ventile und Hähne", SortId = 1, ParentGroup = heizung };
            // "Ventile" is a child of "Heizung", and only acme 100 is assigned, to "Ventile"; acme
            // 200 has no assignment.
            var provider = new GliederungsRepositoryGruppierungsProvider(new Gliederung
            {
                ProductGroups = new[] { heizung, ventile },
                ProductGroupItems = new[] { new ProductGroupItem { HerstellerId = "acme", ArtikelId = "100", ProductGroup = ventile } },
            });

            var gruppiert = provider.GruppiereStückliste(new[] { Zeile("acme", "200"), Zeile("acme", "100") }, Herstellerdaten).ToArray();
            provider.BildeGliederungsNummern(gruppiert);

            Assert.Equal(new[] { "Ebene 1", "Ebene 2" }, provider.GetAnzuzeigendeGruppierungsEbenen());
            // The assigned row comes first although it was listed second.
            Assert.Equal(new[] { "100", "200" }, gruppiert.Select(s => s.Artikelnummer));
            // The assigned row's outline levels end with its article number.
            Assert.Equal(new[] { "0000000002", "0000000001", "100" }, gruppiert[0].GliederungsEbenen.Select(e => e.Id));
            Assert.Equal("Ventile und Hähne", gruppiert[0].Ebene2Langtext);
            // A row with no assignment is shown under "Sonstige" on both levels.
            Assert.Equal(new[] { "Sonstige", "Sonstige" }, new[] { gruppiert[1].Ebene1DisplayText, gruppiert[1].Ebene2DisplayText });
            // The unassigned row forms its own top-level group after the assigned one, so it is
            // numbered 2.1.1.
            Assert.Equal(new[] { "1.1.1", "2.1.1" }, gruppiert.Select(s => s.Position));
        }
    }
}

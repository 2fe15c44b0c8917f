/*
 * Builds small gravity wastewater networks by hand out of pipe segments and branch fittings, and
 * checks what three pieces of code make of them: the wastewater parts list generator, the
 * branch-set rule and the completion service. Netz lays out a main line with two branch fittings
 * joined by a pipe of chosen length, sizes each branch through mocked geometry data and groups the
 * components into five sections. The tests pass these sections either to the generator, inside a
 * design result with three flow paths, or straight to the rule. The third test puts drainage
 * objects on one section and mocks the factory, product sequences and material lookup to drive the
 * completion service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Partslist.Generator.Abwasser;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Partslist.Tests
{
    /// <summary>
    /// The wastewater parts list (039): two branches of different size back to back on a short straight pipe form one
    /// branch set, which the parts list marks on both.
    /// </summary>
    public class AbwasserGeneratorTests
    {
        /// <summary>
        /// Every point and component in the file carries this one medium.
        /// </summary>
        private const Medium Schmutzwasser = Medium.Schmutzwasser;

        /// <summary>
        /// Put on every section; the tests count pipe pieces by its article id HT100.
        /// </summary>
        private static readonly Rohr Abwasserrohr = new Rohr
        {
            DatanormLink = new DatanormLink("acme", "HT100"), Produktname = "HT-Rohr DN 100", Nennweite = 100,
            Aussendurchmesser = Durchmesser.FromMilliMeter(110),
        };

        /// <summary>
        /// Shorthand for a wastewater point, used for every connection point below.
        /// </summary>
        private static PointWithMedium P(double x, double y, double z) => new PointWithMedium(x, y, z, Schmutzwasser);

        /// <summary>
        /// The returned segment is placed into a section's component list by the caller.
        /// </summary>
        private static PipeSegment Rohr(TestNetzwerk netz, PointWithMedium von, PointWithMedium bis)
        {
            var rohr = new PipeSegment { Medium = Schmutzwasser };
            netz.AddObject(rohr, von, bis);
            return rohr;
        }

        /// <summary>
        /// Only the minimum connection diameter is set; the tests change only this value to make
        /// two branches equal or different in size.
        /// </summary>
        private static IGeometrieAnschlussDaten Dn(double dn) =>
            Mock.Of<IGeometrieAnschlussDaten>(a => a.MinimalerVerbindungsdurchmesserInMillimeter == dn);

        /// <summary>A branch at x with its branch leg up (dz &gt; 0) or down.</summary>
        private static AbwasserTstück Abzweig(TestNetzwerk netz, double x, double dz)
        {
            // The expected parts list article NA-AW_Abzweig is formed from this symbol id.
            var tstück = new AbwasserTstück { BauteilSymbolId = "AW_Abzweig" };
            foreach (var anschluss in tstück.Anschlüsse)
                anschluss.Medium = Schmutzwasser;
            // The run enters at x and leaves 0.02 m further on, and the branch leg sits at the
            // midpoint, above or below by dz; for x = 0 and dz = 0.02 the points are (0,0,0),
            // (0.02,0,0) and (0.01,0,0.02).
            netz.AddObject(tstück, P(x, 0, 0), P(x + 0.02, 0, 0), P(x + 0.01, 0, dz));
            return tstück;
        }

        private static void Bemesse(AbwasserTstück tstück, double abzweigDn)
        {
            // BestimmeAbzweig runs before the geometry is set, because the assignments below
            // address the connections by their roles; both run ends get DN 100 and only the branch
            // leg gets the given size.
            tstück.BestimmeAbzweig();
            tstück.Anschluss1.GeometrieDaten = Dn(100);
            tstück.Anschluss2.GeometrieDaten = Dn(100);
            tstück.AnschlussAbzweig.GeometrieDaten = Dn(abzweigDn);
        }

        private static AbwasserTeilstrecke Teilstrecke(params Einbauteil[] einbauteile)
        {
            // The remaining constructor arguments stay null; every section gets the HT100 pipe so
            // that it yields a pipe piece.
            var teilstrecke = new AbwasserTeilstrecke(einbauteile, Schmutzwasser, null, null, null, null, null) { Rohr = Abwasserrohr };
            return teilstrecke;
        }

        /// <summary>
        /// Pipe, branch DN 100/100 (branch up), 0.08 m of pipe, branch DN 100/70 (branch down), pipe; each branch leg
        /// with 1 m of pipe.
        /// </summary>
        private static AbwasserTeilstrecke[] Netz(double abstand, out AbwasserTstück groß, out AbwasserTstück klein)
        {
            var netz = new TestNetzwerk();
            var zulauf = Rohr(netz, P(-1, 0, 0), P(0, 0, 0));
            groß = Abzweig(netz, 0, 0.02);
            // The middle pipe runs from 0.02 to 0.02 + abstand, so abstand 0.08 gives 0.08 m and
            // 0.2 gives 0.2 m, which is over the 15 cm the second test names.
            var zwischen = Rohr(netz, P(0.02, 0, 0), P(0.02 + abstand, 0, 0));
            // The second fitting starts where the middle pipe ends, and its leg points down to x =
            // 0.03 + abstand.
            klein = Abzweig(netz, 0.02 + abstand, -0.02);
            var ablauf = Rohr(netz, P(0.04 + abstand, 0, 0), P(1, 0, 0));
            // Each branch pipe starts at its fitting's leg point and runs to about 1 m above or
            // below the main line.
            var anschlussOben = Rohr(netz, P(0.01, 0, 0.02), P(0.01, 0, 1));
            var anschlussUnten = Rohr(netz, P(0.03 + abstand, 0, -0.02), P(0.03 + abstand, 0, -1));
            // The upper, first branch gets DN 100 and the lower, second one DN 70.
            Bemesse(groß, 100);
            Bemesse(klein, 70);
            // Each fitting's parts are spread over three sections: part 0 goes with the pipe
            // before it, part 1 with the pipe after it and part 2 with its branch pipe.
            var g = groß.Einbauteile.ToArray();
            var k = klein.Einbauteile.ToArray();
            // Index 1 is the middle section, which holds both fittings' inner parts and the pipe
            // between them; the tests read it as [1].
            return new[]
            {
                Teilstrecke(zulauf, g[0]), Teilstrecke(g[1], zwischen, k[0]), Teilstrecke(k[1], ablauf),
                Teilstrecke(g[2], anschlussOben), Teilstrecke(k[2], anschlussUnten),
            };
        }

        /// <summary>
        /// The last delegate is the switch that GeneratorTests calls übermessen, and here it is
        /// always true.
        /// </summary>
        private static AbwasserGewerkStücklistenGenerator Generator() =>
            new AbwasserGewerkStücklistenGenerator(null, new Mock<Talrovel.Core.Products.IUnfilteredProductData>().Object, () => null, () => true);

        [Fact]
        public void Zwei_Abzweige_auf_kurzer_Strecke_bilden_einen_Abzweigsatz()
        {
            var teilstrecken = Netz(0.08, out var groß, out var klein);
            // the gravity flow paths from the inlet and from both branch pipes to the outlet
            var fließwege = new[] { new[] { 0, 1, 2 }, new[] { 3, 1, 2 }, new[] { 4, 2 } }
                .Select(fw => new FreispiegelFließweg(new Fließweg(fw.Select(i => (Teilstrecke)teilstrecken[i]))));
            // No wastewater systems are given, only the three flow paths and five sections.
            var ergebnis = new AbwasserAuslegungsErgebnis(fließwege, teilstrecken, Enumerable.Empty<IAbwassersystem>());

            var stückliste = Generator().ErzeugeStückliste(ergebnis, "Abwasser", "plan.dwg");

            // Both fittings show up under the neutral article formed from their symbol.
            var abzweige = stückliste.Where(s => s.DatanormLink.ArtikelId == "NA-AW_Abzweig").ToArray();
            Assert.Equal(2, abzweige.Length);
            // Both carry the id of the middle section as their set id, so the set is named after
            // the short section that joins them.
            Assert.All(abzweige, s => Assert.Equal(teilstrecken[1].TeilstreckenId, s.GetProperty("AbzweigSetId")));
            // There is one HT100 piece for each of the five sections.
            Assert.Equal(5, stückliste.Count(s => s.DatanormLink.ArtikelId == "HT100"));
        }

        [Fact]
        public void Kein_Abzweigsatz_bei_langer_Strecke_Winkeln_gleichen_Abzweigen_oder_Abzweig_hinten()
        {
            var regel = new TstückAbzweigSetIdErmittlungsRegel();
            // Returns the set id, or null when no set is formed; the two out values are discarded.
            string Satz(AbwasserTeilstrecke ts) => regel.TryErmittleAbzweigSetId(ts, out _, out _);

            Assert.NotNull(Satz(Netz(0.08, out _, out _)[1]));
            // longer than 15 cm
            Assert.Null(Satz(Netz(0.2, out _, out _)[1]));
            // a bend on the way
            var mitWinkel = Netz(0.08, out _, out _)[1];
            // One drawn 90° bend on the middle section is enough to prevent the set.
            mitWinkel.Merkmale.GezeichneteAnzahlWinkel90Grad = 1;
            Assert.Null(Satz(mitWinkel));
            // branches of the same size
            var gleich = Netz(0.08, out _, out var klein)[1];
            // The fittings come back through out, so changing klein after Netz has run alters the
            // section already taken, and both branches are now DN 100.
            klein.AnschlussAbzweig.GeometrieDaten = Dn(100);
            Assert.Null(Satz(gleich));
            // the larger branch must lie in front (higher) of the smaller one
            var hinten = Netz(0.08, out var groß, out var klein2)[1];
            // The sizes are swapped: the upper, first branch becomes DN 70 and the lower one DN
            // 100.
            groß.AnschlussAbzweig.GeometrieDaten = Dn(70);
            klein2.AnschlussAbzweig.GeometrieDaten = Dn(100);
            Assert.Null(Satz(hinten));
        }

        /// <summary>
        /// The drinking-water consumers behind the drainage objects of the wastewater drawing: a washbasin's tap is
        /// completed in the wastewater parts list when drinking water takes another product for its symbol; an end cap
        /// (termination) and a symbol with the same product in both trades are not.
        /// </summary>
        [Fact]
        public void Vervollständigung_ergänzt_die_Trinkwasserarmatur_eines_Entwässerungsobjekts()
        {
            var netz = new TestNetzwerk();
            EntwässerungsObjekt Objekt(string symbol, double x)
            {
                var objekt = new EntwässerungsObjekt { BauteilSymbolId = symbol };
                netz.AddObject(objekt, P(x, 0, 0));
                return objekt;
            }
            // Three drainage objects on one section: WT at x 0, END at 1 and DU at 2.
            var objekte = new[] { Objekt("WT", 0), Objekt("END", 1), Objekt("DU", 2) };
            var teilstrecke = Teilstrecke(objekte.Cast<Einbauteil>().ToArray());
            var ergebnis = new AbwasserAuslegungsErgebnis(new[] { new FreispiegelFließweg(new Fließweg(new Teilstrecke[] { teilstrecke })) }, new[] { teilstrecke }, Enumerable.Empty<IAbwassersystem>());

            // WT and DU are created as drinking-water taps and END as a termination component,
            // each asked for with the Trinkwasser trade.
            var fabrik = new Mock<Talrovel.Core.Hydraulic.Services.IBauteilFactory>();
            fabrik.Setup(f => f.TryCreateBauteil("WT", "", "", null, "Trinkwasser")).Returns(new Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.AuslaufVentilPw());
            fabrik.Setup(f => f.TryCreateBauteil("DU", "", "", null, "Trinkwasser")).Returns(new Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.AuslaufVentilPw());
            fabrik.Setup(f => f.TryCreateBauteil("END", "", "", null, "Trinkwasser")).Returns(new Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.TerminierungsBauteil());
            // The product sequence provider answers each listed symbol with a sequence holding one
            // article.
            Talrovel.Core.Products.IProductData Produktfolgen(params (string Symbol, string Artikel)[] folgen)
            {
                var provider = new Mock<Talrovel.Core.Produktfolgen.Contracts.IProduktfolgeProvider>();
                foreach (var (symbol, artikel) in folgen)
                    provider.Setup(p => p.TryGetProduktfolge(null, null, symbol)).Returns(new Talrovel.Core.Produktfolgen.Contracts.Produktfolge(new[] { new DatanormLink("acme", artikel) }, false, symbol, symbol));
                return Mock.Of<Talrovel.Core.Products.IProductData>(d => d.ProduktfolgeProvider == provider.Object);
            }
            // Only WT has a different product in the two trades; DU gives ARM-DU in both, and END
            // has a product only in drinking water.
            var abwasser = Produktfolgen(("WT", "SIPHON"), ("DU", "ARM-DU"));
            var trinkwasser = Produktfolgen(("WT", "ARM-WT"), ("DU", "ARM-DU"), ("END", "KAPPE"));
            // Any lookup returns the ARM-WT article, and its two short texts joined by a space
            // form the expected name.
            var material = Mock.Of<Talrovel.Core.Material.Contracts.IMaterialRepository>(m =>
                m.TryGetArticle(It.IsAny<Talrovel.Material.Articles.Contract.Model.ArticleLink>()) == new Talrovel.Material.Articles.Model.Article(new Talrovel.Material.Articles.Contract.Model.ArticleLink("acme", "ARM-WT")) { ShortText1 = "Waschtischarmatur", ShortText2 = "DN 15" });
            // The lambda reads this local on every call, so setting it to false later switches the
            // completion off.
            var aktiviert = true;
            // The dependencies are built in this order: the wastewater product data, the
            // drinking-water product data, then the activation switch.
            var service = new AbwasserGewerkStücklistenCompletionService(null, material, fabrik.Object, () => new Talrovel.Core.Partslist.Generator.PartslistCompletionDependencies(abwasser, trinkwasser, () => aktiviert));

            var stückliste = service.ErzeugeStückliste(ergebnis, "Abwasser", "plan.dwg");

            // Only the washbasin's tap is completed, so the list has exactly one piece.
            var armatur = stückliste.Single();
            Assert.Equal(new DatanormLink("acme", "ARM-WT"), armatur.DatanormLink);
            Assert.Equal("Waschtischarmatur DN 15", armatur.ArtikelBezeichnung);
            // The piece points back to the washbasin object through its object id.
            Assert.Equal(new[] { objekte[0].ObjectId }, armatur.CadHandles);
            Assert.Equal("Abwasser", armatur.Gewerk);
            // switched off in the options: nothing is completed
            aktiviert = false;
            // The same result gives an empty list once the switch reads false.
            Assert.Empty(service.ErzeugeStückliste(ergebnis, "Abwasser", "plan.dwg"));
        }
    }
}

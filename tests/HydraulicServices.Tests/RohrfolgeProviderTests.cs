/*
 * Tests how RohrOptionsFactory builds a pipe series provider and finder from product data and
 * options. Daten stores two groups in an in-memory repository: one under the heating-water
 * distribution-line symbol with the series CU and ST, and one under HZ-PUMPE. HeizungsRohrfolgen
 * accepts only symbols ending in Heizwasser. Optionen makes CU the active series of that symbol
 * and hides CU-22. The tests check the active series with disabled and hidden pipes removed, that
 * a series fixed on a section wins, which lookups throw, and that only the trade's pipe groups are
 * listed.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;
using Produktfolge = Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge;

namespace HydraulicServices.Tests
{
    public class RohrfolgeProviderTests
    {
        // A trade's provider: its pipe groups are the heating-water symbols.
        private class HeizungsRohrfolgen : RohrfolgeProvider
        {
            /// <summary>
            /// Compares against the literal text "Heizwasser"; "HZ-PUMPE" fails this check, which
            /// is why the grouped list in the last test holds one group.
            /// </summary>
            protected override bool IsRohrFolgeSymbolId(string symbolId) => symbolId.EndsWith(nameof(Medium.Heizwasser));
        }

        private class Gruppen : IProduktfolgenGruppenRepository
        {
            public List<ProduktfolgenGruppe> Liste { get; } = new List<ProduktfolgenGruppe>();
            public IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => Liste;
            /// <summary>
            /// Single throws when the id is missing or stored twice; SingleOrDefault returns null
            /// when it is missing but still throws on duplicates.
            /// </summary>
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string id) => Liste.Single(g => g.Id == id);
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string id) => Liste.SingleOrDefault(g => g.Id == id);
            /// <summary>
            /// Appends without checking, so saving one id twice would make both lookups above
            /// throw.
            /// </summary>
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe gruppe) => Liste.Add(gruppe);
        }

        private class ProduktDaten : IProductData
        {
            public ITechnischeDatenRepository TechnischeDatenRepository => null;
            public IVdiRepository VdiRepository => null;
            public IProduktfolgeProvider ProduktfolgeProvider => null;
            /// <summary>
            /// The getter returns the same Gruppen instance every time, so Daten can fill it
            /// through the interface.
            /// </summary>
            public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository { get; } = new Gruppen();
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }

        private static readonly TeilstreckenTyp Typ = TeilstreckenTyp.Heizung.VerteilungsLeitung;
        /// <summary>
        /// Used both as the group id in Daten and in the options, so the group, the active series
        /// and the hidden pipe all refer to the same symbol.
        /// </summary>
        private static readonly string SymbolId = Typ.GetSymbolId(Medium.Heizwasser);

        /// <summary>
        /// Every link gets the first part "neutral"; an article name starting with "x" marks the
        /// item disabled, and the series name is the id plus "-Rohr", for example "CU-Rohr".
        /// </summary>
        private static Produktfolge Folge(string id, params string[] artikel) => new Produktfolge
        {
            Id = id, Name = id + "-Rohr",
            Produkte = artikel.Select(a => new ProduktfolgeItem { DatanormLink = new DatanormLink("neutral", a), IsEnabled = !a.StartsWith("x") }).ToList()
        };

        private static ProduktDaten Daten()
        {
            var daten = new ProduktDaten();
            daten.ProduktfolgenGruppenRepository.SaveProduktfolgenGruppe(new ProduktfolgenGruppe(SymbolId, new List<Produktfolge>
            {
                Folge("CU", "CU-15", "x-CU-18", "CU-22", "CU-28"), Folge("ST", "ST-15", "ST-20")
            }));
            // A second group whose id does not end in Heizwasser, so the provider must skip it.
            daten.ProduktfolgenGruppenRepository.SaveProduktfolgenGruppe(new ProduktfolgenGruppe("HZ-PUMPE", new List<Produktfolge> { Folge("P1", "P-1") }));
            return daten;
        }

        // Options: CU is the active series of the distribution lines, CU-22 is hidden.
        private static Optionen Optionen(bool mitAktiverFolge = true) => new Optionen(null, true, false,
            mitAktiverFolge ? new[] { new SymbolToProduktfolgeMappingOptionen("CU", SymbolId) } : new SymbolToProduktfolgeMappingOptionen[0],
            new[] { new AusgeblendetesRohrOptionen(new ArticleLink("neutral", "CU-22"), SymbolId, "CU") }, new VerlegeArtOptionen[0]);

        private static Teilstrecke Teilstrecke(string festgelegteRohrfolgeId = null)
        {
            var teilstrecke = new Teilstrecke(new Einbauteil[0], Medium.Heizwasser, null, null, null, null);
            teilstrecke.Merkmale.TeilstreckenTyp = Typ;
            teilstrecke.Merkmale.FestgelegteRohrFolgeId = festgelegteRohrfolgeId;
            return teilstrecke;
        }

        [Fact]
        public void RohrOptionen_GebenDieAktiveRohrfolgeDerOptionen_OhneAusgeblendeteUndAbgeschalteteRohre()
        {
            var rohrOptions = RohrOptionsFactory.CreateRohrOptions<HeizungsRohrfolgen>(Daten(), Optionen());

            // The section fixes no series, so the finder falls to the active series of its type
            // and medium, CU.
            var rohrfolge = rohrOptions.RohrfolgeErmittler.GetRohrfolge(Teilstrecke());

            Assert.Equal("CU", rohrfolge.Id);
            Assert.Equal("CU-Rohr", rohrfolge.Name);
            // Of CU-15, x-CU-18, CU-22 and CU-28, x-CU-18 is disabled and CU-22 hidden, leaving
            // CU-15 and CU-28 in their stored order.
            Assert.Equal(new[] { "CU-15", "CU-28" }, rohrfolge.Select(l => l.ArtikelId));
        }

        [Fact]
        public void FestgelegteRohrfolgeGehtVor_UnbekannteOderFehlendeFolgeWirftProduktFolgeNotFound()
        {
            var provider = RohrOptionsFactory.CreateRohrFolgeProvider<HeizungsRohrfolgen>(Daten(), Optionen());
            var ohneAktive = RohrOptionsFactory.CreateRohrFolgeProvider<HeizungsRohrfolgen>(Daten(), Optionen(mitAktiverFolge: false));

            // The section fixes ST, which wins over the active CU.
            Assert.Equal(new[] { "ST-15", "ST-20" }, new RohrfolgeErmittler(provider).GetRohrfolge(Teilstrecke("ST")).Select(l => l.ArtikelId));
            // An unknown id throws instead of falling back to the active series.
            Assert.Throws<ProduktFolgeNotFoundException>(() => provider.GetRohrfolge("PE", Typ, Medium.Heizwasser));
            // Without a fixed id the lookup goes to the active series, and for Wasser none is set,
            // so it throws.
            Assert.Throws<ProduktFolgeNotFoundException>(() => provider.GetRohrfolge(null, Typ, Medium.Wasser));
            // Without an active series GetRohrfolge throws, while GetDefaultRohrfolge returns null
            // for the same type and medium.
            Assert.Throws<ProduktFolgeNotFoundException>(() => ohneAktive.GetRohrfolge(null, Typ, Medium.Heizwasser));
            Assert.Null(ohneAktive.GetDefaultRohrfolge(Typ, Medium.Heizwasser));
            Assert.Equal("CU", provider.GetDefaultRohrfolge(Typ, Medium.Heizwasser).Id);
        }

        [Fact]
        public void GruppierteRohrfolgen_NurDieRohrgruppenDesGewerks()
        {
            var provider = RohrOptionsFactory.CreateRohrFolgeProvider<HeizungsRohrfolgen>(Daten(), Optionen());

            var gruppe = Assert.Single(provider.GetGruppierteRohrfolgenMitRohrSymbols());

            Assert.Equal(SymbolId, gruppe.Key);
            // The series keep their stored order CU, ST; GetRohrfolgen gives the same list for
            // Heizwasser and nothing for Wasser.
            Assert.Equal(new[] { "CU", "ST" }, gruppe.Select(r => r.Rohrfolge.Id));
            Assert.Equal(new[] { "CU", "ST" }, provider.GetRohrfolgen(Typ, Medium.Heizwasser).Select(r => r.Id));
            Assert.Empty(provider.GetRohrfolgen(Typ, Medium.Wasser));
        }
    }
}

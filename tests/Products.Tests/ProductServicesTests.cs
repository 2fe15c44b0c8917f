/*
 * Tests the adapter, pipe-coupling and fitting searches of ProductServices, and the
 * joint-compatibility service, against the fake catalogue. Each test instance gets its own temp
 * folder holding a copy of the shipped AnschlussFormKombinationen.xml. ProductServices uses that
 * folder as its program data folder and its "cache" subfolder as the cache. The catalogue always
 * holds the reducer RED-15-20 besides the products a test passes. The search results carry
 * failures in their Exception property, which the tests check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Produktdaten.Services;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;

namespace Products.Tests
{
    public class ProductServicesTests : IDisposable
    {
        /// <summary>
        /// Unique per instance, so tests running in parallel do not share cache files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ProductsTests_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// A 15 to 20 reducer. The 20 to 28 one below allows a two-step chain, and Fremd, at 32 to
        /// 40, fits none of the searched sizes and only has to be skipped.
        /// </summary>
        private static readonly Formstück Reduzierung = new Formstück("RED-15-20", EinzelwiderstandsKurzzeichen.ku, new Anschluss(15), new Anschluss(20));
        private static readonly Formstück Reduzierung20_28 = new Formstück("RED-20-28", EinzelwiderstandsKurzzeichen.ku, new Anschluss(20), new Anschluss(28));
        private static readonly Formstück Fremd = new Formstück("RED-32-40", EinzelwiderstandsKurzzeichen.ku, new Anschluss(32), new Anschluss(40));

        /// <summary>
        /// xUnit builds a new instance per test, so each test starts with a fresh folder and a
        /// fresh combinations file.
        /// </summary>
        public ProductServicesTests()
        {
            // The folder must exist before the copy, which would otherwise fail on the missing
            // target directory.
            Directory.CreateDirectory(_folder);
            // The program data folder holds the connection-form pairs that ship with the services.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AnschlussFormKombinationen.xml"),
                Path.Combine(_folder, "AnschlussFormKombinationen.xml"));
        }

        public void Dispose()
        {
            // Recursive, so the cache subfolder and any rewritten combinations file go too.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Reduzierung is always added. Distinct drops the second copy when a test passes it as
        /// well; it compares by reference, and the static fields give the same instance. Otherwise
        /// the catalogue would find RED-15-20 twice.
        /// </summary>
        private ProductServices CreateProductServices(params IProdukt[] produkte)
        {
            return new ProductServices(new ProductData(new Katalog(produkte.Concat(new[] { Reduzierung }).Distinct().ToArray())), _folder, Path.Combine(_folder, "cache"));
        }

        [Fact]
        public void AdapterSearchFindsTheReducerTurnsItForTheOtherDirectionAndKeepsItInTheCacheFile()
        {
            // Fremd comes first in the list, so the search must pass over it rather than take the
            // first link.
            var links = new[] { Fremd.DatanormLink, Reduzierung.DatanormLink };
            var services = CreateProductServices(Reduzierung, Fremd);

            // The search 15 to 20 matches the reducer as built. The search 20 to 15 must reuse it
            // reversed, which IstGedreht reports.
            var hin = services.AdapterErmittlungsService.GetAdapters(new Anschluss(15), new Anschluss(20), links, false);
            var zurück = services.AdapterErmittlungsService.GetAdapters(new Anschluss(20), new Anschluss(15), links, false);

            Assert.Null(hin.Exception);
            Assert.Equal(new[] { "RED-15-20" }, hin.Adapters.Select(a => ((IProdukt)a.Adapter).DatanormLink.ArtikelId));
            Assert.False(hin.Adapters[0].IstGedreht);
            Assert.True(hin.OptimaleKombinationGefunden);
            Assert.True(zurück.Adapters[0].IstGedreht);

            // A new service on the same cache folder reads the combination from Adapters.cache.
            var cacheFile = Path.Combine(_folder, "cache", "Adapters.cache");
            // The first search has already written the chosen article id into the cache file.
            Assert.Contains("RED-15-20", File.ReadAllText(cacheFile));
            // A new services instance on the same folders must give the same single reducer.
            var ausCache = CreateProductServices(Reduzierung, Fremd).AdapterErmittlungsService.GetAdapters(new Anschluss(15), new Anschluss(20), links, false);
            Assert.Equal("RED-15-20", ((IProdukt)ausCache.Adapters.Single().Adapter).DatanormLink.ArtikelId);
        }

        [Fact]
        public void AdapterSearchChainsTwoReducersAndReportsAMissingCombinationInTheResult()
        {
            var services = CreateProductServices(Reduzierung, Reduzierung20_28, Fremd);
            var links = new[] { Reduzierung20_28.DatanormLink, Reduzierung.DatanormLink, Fremd.DatanormLink };

            // From 15 to 28 no single part fits, so the result is the chain 15 to 20 then 20 to
            // 28, ordered from the start connection even though the links list RED-20-28 first.
            var kette = services.AdapterErmittlungsService.GetAdapters(new Anschluss(15), new Anschluss(28), links, false);
            // No part reaches 54, so the search fails.
            var keine = services.AdapterErmittlungsService.GetAdapters(new Anschluss(15), new Anschluss(54), links, false);

            Assert.Equal(new[] { "RED-15-20", "RED-20-28" }, kette.Adapters.Select(a => ((IProdukt)a.Adapter).DatanormLink.ArtikelId));
            // A failed search returns a result with null Adapters and the exception inside it,
            // rather than throwing.
            Assert.Null(keine.Adapters);
            Assert.IsType<Talrovel.Material.TechnicalData.Exceptions.InvalidProductDataException>(keine.Exception);
        }

        [Fact]
        public void PipeCouplingIsTheForceLockingCouplerWhenForceLockingIsAsked()
        {
            // Same size as the press coupling, but not force-locking.
            var schiebeMuffe = new Formstück("KU-15-S", EinzelwiderstandsKurzzeichen.kl, new Anschluss(15), new Anschluss(15), kraftschlüssig: false);
            var pressKupplung = new Formstück("KU-15-P", EinzelwiderstandsKurzzeichen.kl, new Anschluss(15), new Anschluss(15));
            var services = CreateProductServices(schiebeMuffe, pressKupplung);
            // A 15 mm pipe at both ends that is not itself in the catalogue.
            var rohr = new Rohr { DatanormLink = new DatanormLink("test", "CU-15"), Anschluss1 = new Anschluss(15), Anschluss2 = new Anschluss(15) };
            var links = new[] { schiebeMuffe.DatanormLink, pressKupplung.DatanormLink };

            // The final true asks for force-locking, so the press coupling wins although the slide
            // coupling is listed first.
            var kraftschlüssig = services.RohrKupplungsErmittlungsService.GetRohrKupplung(rohr, links, true);
            // When only the slide coupling is offered, the request cannot be met and the result
            // carries an exception.
            var nurSchiebeMuffe = services.RohrKupplungsErmittlungsService.GetRohrKupplung(rohr, new[] { schiebeMuffe.DatanormLink }, true);

            Assert.Equal("KU-15-P", ((IProdukt)kraftschlüssig.Adapters.Single().Adapter).DatanormLink.ArtikelId);
            Assert.NotNull(nurSchiebeMuffe.Exception);
        }

        [Fact]
        public void FittingSearchTakesTheElbowWhoseConnectionsFitThePipes()
        {
            // Right type, wrong size: 20 mm against the 15 mm pipes.
            var bogen20 = new Formstück("W90-20", EinzelwiderstandsKurzzeichen.W90,
                new Anschluss(20, funktion: AnschlussFunktion.Durchgang), new Anschluss(20, funktion: AnschlussFunktion.A));
            // Listed first, but its joint form (Sphaero) does not join the pipes' standard form.
            var bogen15Sphaero = new Formstück("W90-15-S", EinzelwiderstandsKurzzeichen.W90,
                new Anschluss(15, form: AnschlussFormKennung.Sphaero, funktion: AnschlussFunktion.A), new Anschluss(15, form: AnschlussFormKennung.Sphaero, funktion: AnschlussFunktion.Durchgang));
            // The only 15 mm elbow whose form is standard; like the Sphaero one, it has its A
            // connection first.
            var bogen15 = new Formstück("W90-15", EinzelwiderstandsKurzzeichen.W90,
                new Anschluss(15, funktion: AnschlussFunktion.A), new Anschluss(15, funktion: AnschlussFunktion.Durchgang));
            var services = CreateProductServices(bogen20, bogen15Sphaero, bogen15);
            var links = new[] { bogen20.DatanormLink, bogen15Sphaero.DatanormLink, bogen15.DatanormLink };

            // Asks for a W90 between two 15 mm standard press connections.
            var gefunden = services.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<IFormstückMit2Anschlüssen>(
                new Anschluss(15), new Anschluss(15), EinzelwiderstandsKurzzeichen.W90, links);
            // No W45 is offered, so the search returns null rather than failing.
            var keiner = services.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<IFormstückMit2Anschlüssen>(
                new Anschluss(15), new Anschluss(15), EinzelwiderstandsKurzzeichen.W45, links);

            Assert.Equal("W90-15", gefunden.DatanormLink.ArtikelId);
            Assert.Null(keiner);
        }

        [Fact]
        public void CompatibilityOfDifferentJointTypesComesFromTheCombinationsFile()
        {
            // Replaces the copied file with a single Standard/Standard pair, which makes press and
            // clamp joints compatible.
            File.WriteAllText(Path.Combine(_folder, "AnschlussFormKombinationen.xml"),
                "<?xml version=\"1.0\"?><ArrayOfAnschlussformKombination>" +
                "<AnschlussformKombination><Anschluss1>Standard</Anschluss1><Anschluss2>Standard</Anschluss2>" +
                "<KompatibleVerbindungsArten><string>Press|Klemm</string></KompatibleVerbindungsArten></AnschlussformKombination>" +
                "</ArrayOfAnschlussformKombination>");
            var service = new AnschlussKompatibilitätsService(_folder);

            // Same diameter and listed joint types, so they are compatible.
            Assert.True(service.IsCompatibleTo(new Anschluss(15, "Press"), new Anschluss(15, "Klemm")));
            Assert.False(service.IsCompatibleTo(new Anschluss(15, "Press"), new Anschluss(15, "Löt")));
            // The joint types match, but 15 and 20 mm differ, so they are not compatible.
            Assert.False(service.IsCompatibleTo(new Anschluss(15, "Press"), new Anschluss(20, "Klemm")));
            // The list is split at "|" and keeps the file's order.
            Assert.Equal(new[] { "Press", "Klemm" }, service.GetKompatibleVerbindungsArten(new Anschluss(15, "Klemm")));
        }

        /// <summary>Test data: the unfiltered product data of the test catalogue.</summary>
        private class ProductData : IUnfilteredProductData
        {
            public ProductData(ITechnischeDatenProvider katalog)
            {
                // Katalog's elbow CU-R-012 exists for this wrapper, which looks it up when loading
                // starts.
                TechnischeDatenRepository = new TechnischeDatenRepositoryWrapper(new[] { katalog });
            }

            public ITechnischeDatenRepository TechnischeDatenRepository { get; }
            /// <summary>
            /// Null for the repositories the searches do not use.
            /// </summary>
            public IVdiRepository VdiRepository => null;
            public IGewerksProduktfolgenGruppenRepository GewerksProduktfolgenGruppenRepository => null;
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }
    }
}

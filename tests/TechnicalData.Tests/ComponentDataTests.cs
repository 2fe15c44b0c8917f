/*
 * Builds ComponentDataMaterial over a technical-data repository fed by an in-test provider, whose
 * pipes come from the first pipe system of data/blatt29.xml. It then checks the components given
 * per component type and Datanorm link. Each test calls ComponentData() and so reads the sheet
 * file again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.ComponentData;
using Talrovel.Material.ComponentData.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Model.Blatt29;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;
using KomponentenRohr = Talrovel.Material.ComponentData.Contracts.Components.Rohr;

namespace TechnicalData.Tests
{
    /// <summary>Component data (ComponentDataMaterial) built from the technical-data repository.</summary>
    public class ComponentDataTests
    {
        /// <summary>
        /// Matches a link by manufacturer and article id, so a link with no match gives an empty
        /// sequence.
        /// </summary>
        private sealed class Provider : ITechnischeDatenProvider
        {
            private readonly IProdukt[] _produkte;
            public Provider(IProdukt[] produkte) { _produkte = produkte; }
            public IEnumerable<IProdukt> TryGetProdukte(DatanormLink link) =>
                _produkte.Where(p => p.DatanormLink.HerstellerId == link.HerstellerId && p.DatanormLink.ArtikelId == link.ArtikelId);
            public IEnumerable<IProdukt> GetAlleProdukte() => _produkte;
        }

        private static ComponentDataMaterial ComponentData()
        {
            // The sheet file is read from the data folder under the test's base directory.
            var daten = ExcelDataRepository.Load<Blatt29Daten>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "blatt29.xml"));
            var reihe = daten.RohrSysteme[0].RohrReihe;
            // Math.Round rounds halves to even, so a nominal width of 19.5 mm gives 20 and 20.5
            // gives 20 too. The inner diameter is the outer diameter minus twice the wall, which
            // for MV26 must come to the asserted 20 mm. Both ends get a DN15 angle-valve
            // connection.
            var rohre = reihe.RohrDaten.Select(r => (IProdukt)new Rohr
            {
                DatanormLink = new DatanormLink(daten.VorlaufDaten.HerstellerId, r.ArtikelNummer),
                Nennweite = (int)Math.Round(r.Nennweite.InMilliMeter),
                Innendurchmesser = Durchmesser.FromMilliMeter(r.RohrAussendurchmesser.InMilliMeter - 2 * r.RohrWandstärke.InMilliMeter),
                Rohrrauhigkeit = reihe.Rohrrauhigkeit,
                Eingang = new StandardEckventilAnschlussDn15(),
                Ausgang = new StandardEckventilAnschlussDn15(),
            }).ToArray();
            return new ComponentDataMaterial(new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new Provider(rohre) }));
        }

        [Fact]
        public void Pipe_component_carries_the_pipe_data_of_the_catalogue()
        {
            // KomponentenRohr is the contracts-side pipe, not the technical-data Rohr built above;
            // Single requires exactly one component for the one link.
            var rohr = (KomponentenRohr)ComponentData().GetComponents(ComponentType.Rohr, new[] { new DatanormLink("rw", "MV26") }).Single();

            Assert.Equal(20, rohr.Nennweite);
            Assert.Equal(20, rohr.Innendurchmesser, 6);
            Assert.Equal(0.007, rohr.RohrRauigkeit, 6);
            // The 15 mm minimum comes from the DN15 connection given as Eingang.
            Assert.Equal(15, rohr.MinimalerVerbindungsdurchmesserInMillimeterEingang, 6);
        }

        [Fact]
        public void Links_without_a_product_of_the_asked_kind_are_left_out()
        {
            // MV16 exists but is a pipe, not an elbow, and "fehlt" has no product; both are
            // dropped without an exception.
            var komponenten = ComponentData().GetComponents(ComponentType.Winkel,
                new[] { new DatanormLink("rw", "MV16"), new DatanormLink("rw", "fehlt") });

            Assert.Empty(komponenten);
        }
    }
}

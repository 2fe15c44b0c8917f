/*
 * Tests the parts-list services against a temporary folder laid out with Material/data. The
 * manager is initialised from that folder and builds a project parts-list generator that merges
 * several lists. A manual parts list is saved to the same folder and loaded back. Each test
 * instance creates a fresh folder, and Dispose deletes it.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Model;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Partslist.Generator.Utils;
using Xunit;

namespace Engine.Tests
{
    public class PartslistGeneratorTests : IDisposable
    {
        private readonly string _ordner = Path.Combine(Path.GetTempPath(), "engine-partslist-" + Guid.NewGuid().ToString("N"));

        public PartslistGeneratorTests() => Directory.CreateDirectory(Path.Combine(_ordner, "Material", "data"));

        public void Dispose() => Directory.Delete(_ordner, true);

        /// <summary>
        /// Every piece carries CAD handle H1, so equal articles in different lists stand for the
        /// same CAD object.
        /// </summary>
        private static Stück NeuesStück(string artikel, double menge, string gewerk) => new Stück
        {
            CadHandles = { "H1" },
            DatanormLink = new DatanormLink("acme", artikel),
            Menge = menge,
            MengenEinheit = Stück.MengenEinheitStück,
            Gewerk = gewerk,
        };

        [Fact]
        public void Der_beim_Start_initialisierte_Manager_liefert_den_Projektstücklisten_Generator()
        {
            // As the engine does at start: the factory is built in the background from ProgramData\Material.
            PartsListServicesManager.Instance.Init(_ordner);
            var generator = PartsListServicesManager.Instance.CreateProjektStücklistenGenerator(link => null);

            var ergebnis = generator.CreateStückliste(new[]
            {
                new Stückliste(new[] { NeuesStück("500", 1, "Heizung") }),
                new Stückliste(new[] { NeuesStück("500", 1, "Kälte"), NeuesStück("600", 3, "Kälte") }),
            }).ToArray();

            // Article 500 occurs in both lists but merges into one row; together with 600 that
            // makes two rows.
            Assert.Equal(2, ergebnis.Length);
            // The same CAD object listed by two trades counts once, for both trades.
            Assert.Equal("Heizung;Kälte", ergebnis.Single(s => s.DatanormLink.ArtikelId == "500").Gewerk);
        }

        [Fact]
        public void Manuelle_Stückliste_wird_im_Projekt_gespeichert_und_wieder_geladen()
        {
            var manuelle = new ManuelleStückliste();
            manuelle.Stückliste.Add(NeuesStück("700", 4, "Heizung"));
            manuelle.Save(_ordner);

            var geladen = new ManuelleStückliste();
            geladen.Load(_ordner);
            Assert.Equal(4, geladen.Stückliste.Single().Menge);
        }
    }
}

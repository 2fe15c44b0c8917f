/*
 * Round-trips the project data store through a temporary folder. Records are set by their type
 * with SetItem, written by Save and read by Load into a new store, and GetItem and Contains look
 * them up by that same type. The tests also fix what Load gives for an empty folder, that the
 * planes cannot be saved twice into one folder, and how the rainfall position comes from the cover
 * sheet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Document.Persistence;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Model;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Partslist.Generator.Utils;
using Xunit;

namespace CalculationDocument.Tests
{
    /// <summary>
    /// The document's project data store: what a calculation document keeps besides its trades
    /// (storeys, UI settings, manual parts list, project prices, document data, cover sheet),
    /// written into and read from the archive's folder.
    /// </summary>
    public class DpniProjectDataStoreTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "calcdoc-" + Guid.NewGuid().ToString("N"));

        public DpniProjectDataStoreTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void SavedRecordsComeBackWhenTheFolderIsLoaded()
        {
            var store = new DpniProjectDataStore();
            // The explicit type argument stores the planes under IEnumerable<IPlane>, the type
            // that GetItem and Contains use below. Inferred, it would be Plane[].
            store.SetItem<IEnumerable<IPlane>>(new[] { new Plane("EG", 0), new Plane("1. OG", 3.2) });
            store.SetItem(new UiSettings { SelectedTrade = Trade.Heating });
            store.SetItem(new DocumentData { ManufacturerId = "telviro" });
            var manuelleStückliste = new ManuelleStückliste();
            manuelleStückliste.Stückliste.Add(new Stück { ArtikelBezeichnung = "Kugelhahn DN 20", DatanormLink = new DatanormLink("telviro", "4711"), Menge = 3, MengenEinheit = Stück.MengenEinheitStück });
            store.SetItem(manuelleStückliste);
            var preise = new ExternesPreisRepository();
            // One article gets a project price of 12.50, and the lookups below check it and an
            // article without a price.
            preise.SetArtikelPreis(new DatanormLink("telviro", "4711"), 12.50m);
            store.SetItem(preise);

            store.Save(_folder);
            var loaded = new DpniProjectDataStore();
            loaded.Load(_folder);

            var planes = loaded.GetItem<IEnumerable<IPlane>>().ToList();
            Assert.Equal(new[] { "EG", "1. OG" }, planes.Select(p => p.Name));
            // Names and heights come back in the order saved: EG at 0 and 1. OG at 3.2.
            Assert.Equal(new[] { 0, 3.2 }, planes.Select(p => p.Height));
            Assert.Equal(Trade.Heating, loaded.GetItem<UiSettings>().SelectedTrade);
            Assert.Equal("telviro", loaded.GetItem<DocumentData>().ManufacturerId);
            var stück = Assert.Single(loaded.GetItem<ManuelleStückliste>().Stückliste);
            Assert.Equal("Kugelhahn DN 20", stück.ArtikelBezeichnung);
            Assert.Equal(3, stück.Menge);
            Assert.Equal(12.50m, loaded.GetItem<ExternesPreisRepository>().TryGetArtikelPreis(new DatanormLink("telviro", "4711")));
            // An article without a project price gives null, not zero.
            Assert.Null(loaded.GetItem<ExternesPreisRepository>().TryGetArtikelPreis(new DatanormLink("telviro", "0815")));
        }

        [Fact]
        public void AnEmptyFolderGivesOnlyAnEmptyManualPartsList()
        {
            var store = new DpniProjectDataStore();
            // Set before loading, to show that Load does not keep it.
            store.SetItem(new UiSettings { SelectedTrade = Trade.WasteWater });

            store.Load(_folder);

            // After loading an empty folder the manual parts list exists but is empty, while every
            // other record checked is absent, including the UiSettings set before.
            Assert.Empty(store.GetItem<ManuelleStückliste>().Stückliste);
            Assert.False(store.Contains<IEnumerable<IPlane>>());
            Assert.False(store.Contains<ExternesPreisRepository>());
            Assert.False(store.Contains<UiSettings>());
            Assert.False(store.Contains<ProjektDeckblatt>());
        }

        [Fact]
        public void PlanesAreWrittenOnceIntoAFreshFolderAndNoPlanesLoadAsAnEmptyList()
        {
            var store = new DpniProjectDataStore();
            // An empty set of planes is still written.
            store.SetItem<IEnumerable<IPlane>>(Array.Empty<IPlane>());
            store.Save(_folder);

            var loaded = new DpniProjectDataStore();
            loaded.Load(_folder);
            // The empty set loads as an empty list rather than as a missing record.
            Assert.Empty(loaded.GetItem<IEnumerable<IPlane>>());

            // The planes file is created new, so saving twice into one folder fails.
            Assert.Throws<IOException>(() => store.Save(_folder));
        }

        [Fact]
        public void RainfallPositionNeedsACoverSheetAndPrefersItsStoredCoordinate()
        {
            var store = new DpniProjectDataStore();
            // Without a cover sheet there is no position, so the result is null. .Result waits for
            // the task.
            Assert.Null(store.TryGetRegenspendenPositionsInfoAsync().Result);

            var deckblatt = new ProjektDeckblatt();
            // The coordinate is given as latitude,longitude, together with postcode and town.
            deckblatt.Liegenschaft.GeoPosition = "48.78,9.18";
            deckblatt.Liegenschaft.Postleitzahl = "70173";
            deckblatt.Liegenschaft.Ort = "Stuttgart";
            store.SetItem(deckblatt);

            var info = store.TryGetRegenspendenPositionsInfoAsync().Result;
            // The third argument compares to 6 decimal places, so a parsed 48.78 that is off in
            // its last binary digits still matches.
            Assert.Equal(48.78, info.GeoPosition.Latitude, 6);
            Assert.Equal(9.18, info.GeoPosition.Longitude, 6);
            Assert.Equal("70173", info.PostleitZahl);
            Assert.Equal("Stuttgart", info.Ort);
        }
    }
}

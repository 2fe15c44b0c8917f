/*
 * Checks the cover-sheet manager over a project data store. A store without data gives no sheet.
 * Setting a sheet and reporting a change each call the modified callback once. A sheet saved
 * through the store into a folder reads back field by field through a fresh store and manager.
 */
using System;
using System.IO;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.Calculation.Document.Persistence;
using Xunit;

namespace CalculationDocument.Tests
{
    /// <summary>The cover sheet of a calculation document, kept in its project data store.</summary>
    public class ProjektDeckblattManagerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "deckblatt-" + Guid.NewGuid().ToString("N"));

        public ProjektDeckblattManagerTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void CoverSheetMarksTheDocumentModifiedAndComesBackWithTheStore()
        {
            var store = new DpniProjectDataStore();
            var modified = 0;
            // The callback counts how often the manager marks the document modified.
            var manager = new DpniProjektDeckblattManager(store, () => modified++);
            Assert.False(manager.IsProjectDataAvailable);
            Assert.Null(manager.GetProjektDeckblatt());

            var deckblatt = new ProjektDeckblatt { ProjektBezeichnung = "Wohnhaus Lindenweg" };
            deckblatt.Liegenschaft.Postleitzahl = "70173";
            manager.SetProjektDeckblatt(deckblatt);
            manager.OnProjektDeckblattChanged();
            // One call comes from SetProjektDeckblatt and one from OnProjektDeckblattChanged.
            Assert.Equal(2, modified);

            store.Save(_folder);
            var loaded = new DpniProjectDataStore();
            loaded.Load(_folder);
            // A no-op callback is enough here, since only the loaded values are checked.
            var loadedManager = new DpniProjektDeckblattManager(loaded, () => { });
            Assert.True(loadedManager.IsProjectDataAvailable);
            Assert.Equal("Wohnhaus Lindenweg", loadedManager.GetProjektDeckblatt().ProjektBezeichnung);
            Assert.Equal("70173", loadedManager.GetProjektDeckblatt().Liegenschaft.Postleitzahl);
        }
    }
}

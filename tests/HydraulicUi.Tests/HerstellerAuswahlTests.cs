using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Core.Manufacturer.Ui.ViewModels;
using Xunit;

namespace HydraulicUi.Tests
{
    // The manufacturer selection of 157 as its dialog drives it: the list offers each manufacturer of the
    // selection file, OK is possible only with a choice, and OK imports the chosen manufacturer's data and
    // hands it to the caller (who changes the document's manufacturer id with it).
    public class HerstellerAuswahlTests
    {
        private sealed class Auswahl : IHerstellerAuswahlDatenCollection
        {
            private readonly List<HerstellerAuswahlDaten> _daten;
            public Auswahl(params string[] ids) =>
                _daten = ids.Select(id => new HerstellerAuswahlDaten { HerstellerId = id, HerstellerDisplayName = "Hersteller " + id }).ToList();
            public IEnumerator<HerstellerAuswahlDaten> GetEnumerator() => _daten.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        private sealed class DatenManager : IHerstellerDatenManager
        {
            public HerstellerAuswahlDaten Importiert;
            public void Import(HerstellerAuswahlDaten hersteller) => Importiert = hersteller;
            public void ResetToCurrentHerstellerDefaults(string currentHerstellerId) { }
        }

        [Fact]
        public void OkImportsTheChosenManufacturerAndReportsItToTheCaller()
        {
            var manager = new DatenManager();
            string herstellerId = "A";
            bool geschlossen = false;
            var viewModel = new HerstellerAuswahlEditorViewModel(manager, new Auswahl("A", "B"), "bilder", h => herstellerId = h.HerstellerId)
            {
                CloseAction = () => geschlossen = true
            };

            Assert.Equal(new[] { "Hersteller A", "Hersteller B" }, viewModel.AvailableHersteller.Select(h => h.ToString()));
            Assert.Equal("A", viewModel.SelectedHersteller.HerstellerAuswahlDaten.HerstellerId);
            viewModel.SelectedHersteller = viewModel.AvailableHersteller.Last();
            viewModel.OkCommand.Execute(null);

            Assert.True(geschlossen);
            Assert.True(viewModel.DialogResult);
            Assert.Equal("B", herstellerId);
            Assert.Equal("B", manager.Importiert.HerstellerId);
        }

        // HerstellerAuswahlEditor.Execute preselects the current id; an id not in the list leaves no choice.
        [Fact]
        public void WhenTheCurrentManufacturerIsNotListedOkWaitsForAChoice()
        {
            var ohneTreffer = new HerstellerAuswahlEditorViewModel(new Auswahl("A"), "bilder", h => { }) { SelectedHersteller = null };

            Assert.False(ohneTreffer.OkCommand.CanExecute(null));
        }
    }
}

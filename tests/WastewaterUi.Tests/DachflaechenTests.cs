/*
 * Drives the roof-area view models through their commands, properties and events, collecting
 * callback arguments into lists to check them. Regenwasser builds the rain options both view
 * models take.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;
using Xunit;
using Manager = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen.DachflächenManagerViewModel;

namespace WastewaterUi.Tests
{
    // The roof areas of the rainwater drainage: the manager adds, names and deletes areas in the
    // shared selection; the roof table copies an edit onto every other selected area.
    public class DachflaechenTests
    {
        private static RegenwasserOptionen Regenwasser() => new RegenwasserOptionen(300, 250, 500, null, null, true,
            Regenhäufigkeit.Regenhäufigkeit2Jahre, Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit.Regenhäufigkeit100Jahre,
            new RegenspendenInfo[0], false, true, Länge.FromMilliMeter(50), null, null);

        [Fact]
        public void TheManagerAddsAFreeNumberedAreaAndDeletesTheSelectedOne()
        {
            // The existing area's name is in lower case, which the case-insensitive name check
            // still matches.
            var vorhanden = new Dachfläche { EindeutigeBezeichnung = "dachfläche 2" };
            var auswahl = new Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen.DachflächenSelection { AvailableEntwässerungsflächen = new[] { vorhanden } };
            var entfernt = new List<Entwässerungsfläche>();
            // The selection comes from a provider, new areas get the runoff coefficient id
            // Flachdach, and deleted areas are passed to entfernt.Add.
            var manager = new Manager(() => auswahl, "Flachdach", null, null, entfernt.Add, (an, dach) => { }, Regenwasser(), istGrundriss: false);

            // Nothing is selected yet, so there is nothing to delete.
            Assert.False(manager.DeleteCommand.CanExecute());
            manager.AddEntwässerungsflächeCommand.Execute();

            // One area exists, so "Dachfläche 2" is tried first; it is taken (case ignored).
            var neu = Assert.Single(auswahl.SelectedEntwässerungsflächen);
            Assert.Equal("Dachfläche 3", neu.EindeutigeBezeichnung);
            Assert.Equal("Flachdach", neu.AbflussBeiwertId);
            Assert.Equal(new[] { vorhanden, neu }, auswahl.AvailableEntwässerungsflächen.ToArray());
            // Outlets cannot be placed on the fresh area.
            Assert.False(manager.PlaceAbläufeCommand.CanExecute());

            // Deleting removes the selected new area from the available and selected lists and
            // passes it to the removal callback.
            manager.DeleteCommand.Execute();
            Assert.Equal(new[] { vorhanden }, auswahl.AvailableEntwässerungsflächen.ToArray());
            Assert.Empty(auswahl.SelectedEntwässerungsflächen);
            Assert.Equal(new Entwässerungsfläche[] { neu }, entfernt);
        }

        [Fact]
        public void AnEditReachesEveryOtherSelectedAreaAndATakenNameIsRefused()
        {
            var a = new Dachfläche { EindeutigeBezeichnung = "A" };
            var b = new Dachfläche { EindeutigeBezeichnung = "B" };
            var c = new Dachfläche { EindeutigeBezeichnung = "C" };
            var tabelle = new DachflächenControlViewModel(Regenwasser());
            var bearbeitet = new List<Dachfläche[]>();
            var umbenannt = new List<string>();
            tabelle.DachflächenEdited += flächen => bearbeitet.Add(flächen.ToArray());
            tabelle.DachflächeRenamed += (fläche, alterName) => umbenannt.Add(alterName);
            // Handed in as C, A, B. The rows come back ordered by name, and row 1 is B's, as the
            // rename checks below show.
            tabelle.UpdateAvailableDachflächen(new[] { c, a, b });
            var zeilen = tabelle.AvailableEntwässerungsflächen.ToArray();
            tabelle.SelectedDachflächen = new[] { zeilen[0], zeilen[1] };

            // Editing one selected row copies the area to the other selected area, leaves the
            // unselected C untouched, and raises the edited event with A and B.
            zeilen[0].Fläche = Fläche.FromM2(120);

            Assert.Equal(120, b.FestgelegteFläche.Value.InM2, 6);
            Assert.Null(c.FestgelegteFläche);
            Assert.Equal(new[] { a, b }, bearbeitet.First());

            // "a" matches A when case is ignored, so the rename is refused and B keeps its name.
            zeilen[1].EindeutigeBezeichnung = "a";
            Assert.Equal("B", b.EindeutigeBezeichnung);
            zeilen[1].EindeutigeBezeichnung = "D";
            Assert.Equal("D", b.EindeutigeBezeichnung);
            Assert.Equal("A", a.EindeutigeBezeichnung);
            // The renamed event is raised with the old name B on both attempts, the refused one
            // included.
            Assert.Equal(new[] { "B", "B" }, umbenannt);
        }
    }
}

/*
 * Checks the open-area table built from rain-water options and a result map keyed by area name.
 * Rows come out as Hof then Weg, though the input lists Weg first. Each row shows the flooding
 * height stored under its area's name, or null when there is none. With both rows selected, an
 * edit on one row reaches both areas and raises the edited event. A name that differs from another
 * area's only in case is refused. The rename event is expected twice, each time with old name Weg,
 * across the refused and the accepted attempt.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;
using Xunit;

namespace WastewaterUi.Tests
{
    // The open-area table of the drainage-area tool view: its rows edit the areas of the shared
    // selection; an edit reaches every other selected area, a taken name is refused, and each row
    // shows the calculation's result stored under its area's name.
    public class FreiflaechenTests
    {
        private static RegenwasserOptionen Regenwasser() => new RegenwasserOptionen(300, 250, 500, null, null, true,
            Regenhäufigkeit.Regenhäufigkeit2Jahre, Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit.Regenhäufigkeit100Jahre,
            new RegenspendenInfo[0], false, true, Länge.FromMilliMeter(50), null, null);

        [Fact]
        public void ARowEditReachesTheSelectedAreasAndATakenNameIsRefused()
        {
            var hof = new Freifläche { EindeutigeBezeichnung = "Hof" };
            var weg = new Freifläche { EindeutigeBezeichnung = "Weg" };
            var auswahl = new FreiflächenSelection { AvailableEntwässerungsflächen = new[] { weg, hof } };
            // Only Weg has a result, 40 mm of flooding, so Hof's row shows null.
            var ergebnisse = new Dictionary<string, FreiflächenErgebnis> { ["Weg"] = new FreiflächenErgebnis { Überflutungshöhe = Länge.FromMilliMeter(40) } };
            var tabelle = new FreiflächenControlViewModel(Regenwasser(), ergebnisse);
            var bearbeitet = new List<Entwässerungsfläche[]>();
            var umbenannt = new List<string>();
            tabelle.FreiflächenEdited += flächen => bearbeitet.Add(flächen.ToArray());
            tabelle.FreiflächeRenamed += (fläche, alterName) => umbenannt.Add(alterName);

            tabelle.UpdateAvailableFreiflächen(auswahl.AvailableEntwässerungsflächen);
            var zeilen = tabelle.AvailableEntwässerungsflächen.ToArray();
            Assert.Equal(new[] { hof, weg }, zeilen.Select(z => z.Entwässerungsfläche));
            Assert.Null(zeilen[0].Überflutungshöhe);
            Assert.Equal(40, zeilen[1].Überflutungshöhe.Value.InMilliMeter, 6);

            // Selecting both rows makes a row edit apply to every selected area: the area set on
            // Hof's row reaches Weg, and the flag set on Weg's row reaches Hof.
            tabelle.SelectedFreiflächen = zeilen;
            zeilen[0].Fläche = Fläche.FromM2(80);
            zeilen[1].IstSchadlosÜberflutbar = true;

            Assert.Equal(80, weg.FestgelegteFläche.Value.InM2, 6);
            Assert.True(hof.IstSchadlosÜberflutbar);
            Assert.Equal(new Entwässerungsfläche[] { hof, weg }, bearbeitet.First());

            // HOF clashes with Hof despite the case, so Weg keeps its name; Zufahrt is free and is
            // taken.
            zeilen[1].EindeutigeBezeichnung = "HOF";
            Assert.Equal("Weg", weg.EindeutigeBezeichnung);
            zeilen[1].EindeutigeBezeichnung = "Zufahrt";
            Assert.Equal("Zufahrt", weg.EindeutigeBezeichnung);
            Assert.Equal("Hof", hof.EindeutigeBezeichnung);
            Assert.Equal(new[] { "Weg", "Weg" }, umbenannt);
        }
    }
}

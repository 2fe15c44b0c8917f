/*
 * Runs the drainage-area controller against a real wastewater trade. The controller's roof and
 * open-area selections list the areas in the trade's repository. Edits and removals in the roof
 * list are written back to that repository and raise EntwässerungsflächenChanged. Hatching hands
 * the roof handles to the component selection service. The controller gets that service from its
 * third constructor argument, a lambda returning the mock, so the mock records those calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.Dpni.Ui.Implementation.WasteWater;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Xunit;

namespace DpniUi.Tests
{
    /// <summary>
    /// The wastewater trade's drainage-area controller (104's EntwässerungsflächenController, which the trade UI gives the
    /// drainage-area tool view) on the trade's area repository.
    /// </summary>
    public class EntwaesserungsflaechenControllerTests
    {
        [Fact]
        public void Die_Flächen_des_Werkzeugs_werden_die_Flächen_des_Gewerks_und_schraffiert_wird_die_Dachflächenzeichnung()
        {
            // The trade is built with null services and the free license; the test reads and
            // writes only its area repository.
            var gewerk = new DpniWasteWater(null, null, null, null, LicenseMode.Free, null);
            var dach1 = new Dachfläche { EindeutigeBezeichnung = "DF1", Handle = "A1" };
            var hof = new Freifläche { EindeutigeBezeichnung = "FF1", Handle = "B1" };
            gewerk.EntwässerungsflächenRepository.Dachflächen = new[] { dach1 };
            gewerk.EntwässerungsflächenRepository.Freiflächen = new[] { hof };
            // The mocked UI returns this trade from Dpni, which is how the controller finds the
            // repository.
            var ui = Mock.Of<IDpniUi>(u => u.Dpni == gewerk);
            var auswahl = new Mock<IComponentSelectionService>();
            var controller = new EntwässerungsflächenController(ui, () => null, () => auswahl.Object);
            var geändert = 0;
            controller.EntwässerungsflächenChanged += (s, e) => geändert++;

            Assert.Equal(new[] { dach1 }, controller.DachflächenSelection.AvailableEntwässerungsflächen);
            Assert.Equal(new[] { hof }, controller.FreiflächenSelection.AvailableEntwässerungsflächen);

            // the tool adds a roof area to its list and reports it edited
            var dach2 = new Dachfläche { EindeutigeBezeichnung = "DF2", Handle = "A2" };
            // The roof list is replaced first; the edit call that follows writes the list, now
            // holding DF2, back into the repository.
            controller.DachflächenSelection.AvailableEntwässerungsflächen = new[] { dach1, dach2 };
            controller.OnEntwässerungsflächenEdited(new Entwässerungsfläche[] { dach2 });
            Assert.Equal(new[] { dach1, dach2 }, gewerk.EntwässerungsflächenRepository.Dachflächen);

            // Removing DF1 leaves only DF2 among the roof areas, and the open areas stay
            // unchanged.
            controller.OnEntwässerungsflächeRemoved(dach1);
            Assert.Equal(new[] { dach2 }, gewerk.EntwässerungsflächenRepository.Dachflächen);
            Assert.Equal(new[] { hof }, gewerk.EntwässerungsflächenRepository.Freiflächen);
            // The edit and the removal together raised the change event twice.
            Assert.Equal(2, geändert);

            // With both flags true, the handles of the remaining roof area, here only "A2", are
            // passed on with null for the other two arguments.
            controller.OnEntwässerungsflächeHatched(true, true);
            auswahl.Verify(a => a.SetSelectedHandles(It.Is<IEnumerable<string>>(h => h.SequenceEqual(new[] { "A2" })), null, null));
            // With both flags false, an empty handle list is passed, which clears the selection.
            controller.OnEntwässerungsflächeHatched(false, false);
            auswahl.Verify(a => a.SetSelectedHandles(It.Is<IEnumerable<string>>(h => !h.Any()), null, null));
        }
    }
}

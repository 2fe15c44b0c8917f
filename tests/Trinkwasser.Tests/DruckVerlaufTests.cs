/*
 * Builds the pressure-curve view model for one draw-off path of the riser that the calculation
 * kernel designs. It then checks that the curve's loss bands add up to the drop from supply
 * pressure to flow pressure. It also checks that a click on the curve selects the section under it
 * and marks that section's stretch. The helper runs the kernel, picks the path and wraps it in the
 * flow-path row from the view-model factory. It fills the row's section results and builds the
 * curve from the row only after that.
 */
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The pressure curve of a draw-off path of the riser the kernel calculated, built as 170's pressure
    /// container builds it: the flow-path row from 195's factory, then the curve's view model.
    /// </summary>
    public class DruckVerlaufTests
    {
        private static EntnahmeFließwegDruckVerlaufViewModel DruckVerlauf(out IEntnahmeFließweg fließweg)
        {
            // Messages from the design go into a throwaway list; only the returned result is used.
            var ergebnis = RechenkernTests.Berechne(RechenkernTests.Steigleitung(mitRückflussverhinderer: true), new List<IMessage>());
            // the hot-water draw-off on the top floor: the longest path
            fließweg = ergebnis.Druckstufen.SelectMany(d => d.Fließwege).OfType<IPwcPwhEntnahmeFließweg>().OrderByDescending(f => f.Teilstrecken.Count()).First();
            // The material repository here and the norm-flow repository below are bare mocks with
            // no setups.
            var materialRepository = new Mock<IMaterialRepository>().Object;
            var zeile = (EntnahmeFließwegErgebnisViewModel)new TrinkwasserFließwegViewModelsFactory(new TrinkwasserTeilstreckenBauteilViewModelFactory(materialRepository), materialRepository)
                .TryCreateViewModel(fließweg, ergebnis, null, null);
            zeile.SetTeilstreckenErgebnisViewModels();
            return new EntnahmeFließwegDruckVerlaufViewModel(zeile, Druck.FromBar(5), new Mock<INormVolumenstromRepository>().Object, false, () => 800, _ => { });
        }

        [Fact]
        public void The_loss_bands_of_a_draw_off_path_fall_from_the_supply_pressure_to_its_flow_pressure()
        {
            var druckVerlauf = DruckVerlauf(out var fließweg);

            // The five band totals plus the house-connection meter loss must equal what is left of
            // the supply pressure once height and flow pressure are taken off.
            var verluste = druckVerlauf.DruckverlustAusApparatenGesamt + druckVerlauf.DruckverlustAusRohrreibungGesamt + druckVerlauf.DruckverlustAusEinzelwiderständenGesamt
                + druckVerlauf.DruckverlustAusStrömungsteilernGesamt + druckVerlauf.DruckverlustAusRückflussverhinderernGesamt + fließweg.GetDruckverlustHausanschlussZähler();
            Assert.True(druckVerlauf.DruckverlustAusRohrreibungGesamt.InHPa > 0);
            // A tolerance of three decimals in hPa absorbs rounding in the summed bands.
            Assert.Equal((fließweg.GetMindestVersorgungsdruck() - fließweg.GetGeodätischenDruckverlust() - fließweg.GetFließdruck()).InHPa, verluste.InHPa, 3);
            // the lowest band ends at the path's flow pressure
            Assert.Equal(fließweg.GetFließdruck().InHPa, druckVerlauf.DruckverlustAusRückflussverhinderern.Last().YValue.Value, 3);
        }

        [Fact]
        public void A_click_on_the_curve_picks_the_section_under_it_and_marks_its_stretch()
        {
            var druckVerlauf = DruckVerlauf(out var fließweg);
            var teilstrecken = fließweg.Teilstrecken.ToArray();
            // The x axis is distance along the path, so the third section starts at the sum of the
            // first two lengths; for example, lengths of 1 m and 2 m put it between 3 m and 3 m
            // plus its own length.
            var start = teilstrecken.Take(2).Sum(t => t.Länge.InMeter);
            var ende = start + teilstrecken[2].Länge.InMeter;

            // The midpoint is used so that the pick does not depend on which section a boundary
            // value falls into.
            Assert.Same(teilstrecken[2], druckVerlauf.TryGetTeilstreckeFromXvalue((start + ende) / 2));
            druckVerlauf.OnSelectedTeilstreckenChanged(new[] { teilstrecken[2] });
            // The marked stretch is a closed outline traced start, end, end, start, and its first
            // corner sits at the top of the y axis.
            Assert.Equal(new[] { start, ende, ende, start }, druckVerlauf.SelectedTeilstreckeSection.Select(p => p.X).ToArray());
            Assert.Equal(druckVerlauf.MaximumYAchse.InHPa, druckVerlauf.SelectedTeilstreckeSection[0].Y, 6);
        }
    }
}

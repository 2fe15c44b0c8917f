using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.Converters;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using Xunit;

namespace HeatingUi.Tests
{
    // The fluid choice of the heating options dialog (panel "temperatures and fluid"): picking a fluid
    // shows its properties, and OK carries it into the sizing options the heating calculation reads.
    public class FluidAuswahlTests
    {
        [Fact]
        public void TheChosenCoolingFluidShowsItsPropertiesAndReachesTheSizingOptions()
        {
            var dokument = HeizungsOptionenToOptionenViewModelConverter.Convert(HeizungsOptionenDefaults.Defaults);
            var kälte = dokument.HeizungsSystemTemperaturOptionenViewModel.Kälte;
            // The panel (SystemTemperaturenOptionenEditorPanelViewModel) builds the fluid choice so and writes it
            // back so on OK; the panel itself is not built here: its change notices go through WPF's dispatcher,
            // which Mono lacks.
            var fluid = new FluidAuswahlViewModel { AusgewähltesFluid = kälte.SelectedFluid };
            Assert.Equal(HeizungsOptionenDefaults.DefaultFluid, fluid.AusgewähltesFluid);
            var dichteWasser = fluid.DichteString;
            fluid.AusgewähltesFluid = GlykolN30.Fluid;
            Assert.NotEqual(dichteWasser, fluid.DichteString);
            kälte.SelectedFluid = fluid.AusgewähltesFluid;

            var optionen = HeizungsOptionenViewModelToOptionenConverter.Convert(dokument);
            optionen.HeizungsBerechnungsOptionen.DimensioningOptions.GetFluide(out var fluidHeizung, out var fluidKälte);
            Assert.Equal(HeizungsOptionenDefaults.DefaultFluid, fluidHeizung);
            Assert.Equal(GlykolN30.Fluid, fluidKälte);
        }
    }
}

/*
 * Converts the default drinking-water options to their view-model form and lets the options
 * factory build panels on that object. The test edits the flow panel and the velocity panel, saves
 * each one, then converts the view model back. The flow setting comes back flipped and the first
 * PWH velocity option comes back as 0.7 m/s. PWC keeps its default velocity, so the edit reached
 * only the medium it was made on.
 */
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Dpni.Ui.Implementation.PotableWater;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Xunit;

namespace DpniUi.Tests
{
    /// <summary>
    /// The drinking-water options panels as the trade UI builds them (104's <c>PotableWaterOptionsViewModelFactory</c>) on
    /// the options of a calculation (079's defaults, converted as the trade UI converts them): edits saved in the
    /// panels reach the options the calculation reads back.
    /// </summary>
    public class PotableWaterOptionsTests
    {
        [Fact]
        public void OptionsPanels_WriteTheirEditsBackIntoTheCalculationsOptions()
        {
            // This instance is handed to the factory and converted back at the end, so the saved
            // panels must write into it.
            var optionen = TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.Defaults);
            var factory = new PotableWaterOptionsViewModelFactory();
            // The default options come from a second, separate conversion, so they are not the
            // object being edited.
            factory.CreateViewModels(optionen, new Mock<IProductData> { DefaultValue = DefaultValue.Mock }.Object, null, null,
                new DefaultHydraulicOptionen(TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.Defaults)),
                Mock.Of<IOptionsChangedHandler>(), null, null, Mock.Of<IMaterialRepository>());

            var durchfluss = factory.BerechnungsDurchflussOptionenEditorPanelViewModel;
            // Each panel loads its values before it is edited and saves them afterwards, as the
            // options dialog does.
            durchfluss.LoadModel();
            var normVolumenströme = durchfluss.NormVolumenströmeVerwenden;
            // Flipping the current value makes the check hold whatever the default is.
            durchfluss.NormVolumenströmeVerwenden = !normVolumenströme;
            durchfluss.SaveModel();

            var geschwindigkeiten = factory.TrinkwasserFließgeschwindigkeitenOptionenEditorPanelViewModel;
            geschwindigkeiten.LoadModel();
            // Sets the first velocity entry of the PWH medium.
            geschwindigkeiten.TrinkwasserFließgeschwindigkeitenEinstellungsViewModel.ViewModelPwh.Model.Options[0].MaxFließgeschwindigkeit =
                StrömungsGeschwindigkeit.FromMeterProSec(0.7);
            geschwindigkeiten.SaveModel();

            // Converts the edited view model back into calculation options.
            var dimensionierung = TrinkwasserOptionenViewModelToOptionenConverter.Convert(optionen).TrinkwasserDimensionierungsOptionen;
            Assert.Equal(!normVolumenströme, dimensionierung.NormVolumenströmeVerwenden);
            // Compared to 6 decimal places, so rounding in the unit conversion cannot fail the
            // check.
            Assert.Equal(0.7, dimensionierung.MediumOptionen.Single(m => m.Medium == Medium.PWH).Options[0].MaxFließgeschwindigkeit.InMeterProSec, 6);
            // The PWC entry must still equal the default.
            Assert.Equal(TrinkwasserOptionenDefaults.Defaults.TrinkwasserDimensionierungsOptionen.MediumOptionen.Single(m => m.Medium == Medium.PWC).Options[0].MaxFließgeschwindigkeit,
                dimensionierung.MediumOptionen.Single(m => m.Medium == Medium.PWC).Options[0].MaxFließgeschwindigkeit);
        }
    }
}

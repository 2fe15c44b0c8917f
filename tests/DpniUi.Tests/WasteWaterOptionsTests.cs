using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Dpni.Ui.Implementation.WasteWater;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Converters;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Products;
using Xunit;

namespace DpniUi.Tests
{
    /// <summary>
    /// The wastewater trade's options panels as its options dialog builds them (104's WasteWaterOptionsViewModelFactory on the
    /// options converted from the calculation options): a value edited in a panel reaches, once the panel is saved as the
    /// dialog's OK saves it, the calculation options
    /// that the trade converts back.
    /// </summary>
    public class WasteWaterOptionsTests
    {
        private sealed class Handler : IOptionsChangedHandler
        {
            public BauteilOderTeilstreckenPropertyChangedHandler BauteilOderTeilstreckenPropertyChangedHandler => e => { };
            public ErfassungsOptionenChangedHandler ErfassungsOptionenChangedHandler => e => { };
            public HydraulikOptionenChangedHandler HydraulikOptionenChangedHandler => e => { };
        }

        [Fact]
        public void Der_im_Freispiegelpanel_bestätigte_Mindestfüllungsgrad_steht_in_den_Berechnungsoptionen()
        {
            var optionen = AbwasserOptionenToOptionenViewModelConverter.Convert(AbwasserOptionenDefaults.Defaults);
            var vorgaben = new DefaultHydraulicOptionen(AbwasserOptionenToOptionenViewModelConverter.Convert(AbwasserOptionenDefaults.Defaults));
            var handler = new Handler();
            var factory = new WasteWaterOptionsViewModelFactory();
            factory.CreateViewModels(optionen, new Mock<IProductData>().Object, null, null, null, handler, null, vorgaben, null);

            // the dialog loads each panel, and its OK saves each panel back into the options
            var panel = factory.FreispiegelOptionenPanelViewModel;
            panel.LoadModel();
            Assert.NotEqual(0.42, panel.MinimalerFüllungsgrad.Value, 6);
            panel.MinimalerFüllungsgrad = new Verhältnis(0.42);
            Assert.NotEqual(0.42, AbwasserOptionenViewModelToOptionenConverter.Convert(optionen).DimensioningOptions.AbwasserTeilstreckenOptionen.MinimalerFüllungsgrad.Value, 6);
            panel.SaveModel();

            var berechnungsOptionen = AbwasserOptionenViewModelToOptionenConverter.Convert(optionen);
            Assert.Equal(0.42, berechnungsOptionen.DimensioningOptions.AbwasserTeilstreckenOptionen.MinimalerFüllungsgrad.Value, 6);
        }
    }
}

/*
 * Opens the heating options editor and returns its nullable result. A
 * HeatingOptionsViewModelFactory first builds the heating-specific panel view models from the
 * options and repositories. A single product-assignment panel is built as the global panel, and
 * both panel sets are handed to the editor view model, which the dialog obtains through a factory
 * delegate.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.ProduktZuweisung;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using HeatingGewerk = Talrovel.Core.Hydraulic.Heizung.HeizungsGewerk;

namespace Talrovel.Core.Dpni.Ui.Implementation.Heating
{
    public class HeatingOptionDialog
    {
        /// <summary>
        /// Returns whatever HeizungsOptionenEditorDialog.ShowDialog returns for the given panel;
        /// the options object is passed by reference to every panel and to the editor view model.
        /// </summary>
        public bool? ShowDialog(HeizungsOptionenViewModel optionen, IComponentRepository bauteilRepository, IProductData productData, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, IOptionsChangedHandler optionsChangedHandler, DefaultHydraulicOptionen defaultHeizungsOptionen, OptionsDialogPanel optionsDialogPanel, TeilstreckenModell teilstreckenModell)
        {
            var factory = new HeatingOptionsViewModelFactory();
            // Must run before the panel properties are read below, because those properties are
            // only filled by this call.
            factory.CreateViewModels(optionen, productData, defaultHeizungsOptionen, teilstreckenModell, manufacturerRepository, materialRepository);

            // The panels reach the editor view model in this order.
            var heatingPanels = new IHeizungsOptionenPanelViewModel[]
            {
                factory.SystemTemperaturenOptionenEditorPanelViewModel, 
                factory.BauteileOptionenEditorPanelViewModel, 
                factory.HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel,
                factory.DezentraleTweOptionenEditorPanelViewModel,
                factory.HydraulischerAbgleichOptionenEditorPanelViewModel,
                factory.HeizungsTeilstreckenOptionenEditorViewModel,
                factory.HeizungsRohrreihenEditorViewModel,
                factory.HzBauteilEigenschaftenOptionenEditorPanelViewModel

            };

            // The same optionen object fills three separate parameters of the product-assignment
            // view model, and HeatingGewerk.Gewerk selects the heating trade.
            var globalPanels = new IHydraulikOptionenEditorPanelViewModel[]
            {
                new ProduktZuweisungsOptionenViewModel(
                    optionen, 
                    bauteilRepository, 
                    () => productData, 
                    new DefaultProductInformationSourceRepository(),
                    materialRepository,
                    manufacturerRepository,
                    optionen,
                    optionen,
                    defaultHeizungsOptionen,
                    HeatingGewerk.Gewerk,
                    optionsChangedHandler
                )
            };

            // The editor view model is created only when the dialog invokes this delegate, and its
            // options delegate hands back the same optionen instance.
            var dialog = new HeizungsOptionenEditorDialog(() => new HeizungsOptionenEditorViewModel(
                globalPanels, 
                heatingPanels, 
                optionsChangedHandler, 
                () => optionen));

            return dialog.ShowDialog(optionsDialogPanel);
        }
    }
}

/*
 * Opens the potable water options editor and returns the dialog's nullable result. A view model
 * factory first builds the trade-specific panel view models from the options and repositories. A
 * product assignment panel is then built separately as the only global panel. Both panel arrays go
 * to TrinkwasserOptionenEditorDialog through a lambda that creates the editor view model.
 */
using System;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.ProduktZuweisung;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater;

public class PotableWaterOptionDialog
{
    public Boolean? ShowDialog(
        TrinkwasserOptionenViewModel optionen,
        IComponentRepository bauteilRepository,
        IProductData productData,
        IMaterialRepository materialRepository,
        IManufacturerRepository manufacturerRepository,
        IGefiltertesPickerDataRepository gefiltertesPickerDataRepository,
        INormVolumenstromRepository normVolumenstromRepository,
        TeilstreckenModell teilstreckenModell,
        IOptionsChangedHandler optionsChangedHandler,
        DefaultHydraulicOptionen defaultTrinkwasserOptionen,
        OptionsDialogPanel optionsDialogPanel,
        BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler)
    {
        // The factory's panel properties are filled by CreateViewModels, so that call must come
        // before the panel array below reads them.
        var factory = new PotableWaterOptionsViewModelFactory();

        factory.CreateViewModels(optionen, productData, gefiltertesPickerDataRepository, teilstreckenModell, defaultTrinkwasserOptionen, optionsChangedHandler, manufacturerRepository, bauteilePropertyGridEditedEventHandler, materialRepository);

        // The same options object is passed in three argument positions, and product data is
        // passed as a lambda that returns the given instance.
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
                defaultTrinkwasserOptionen,
                TrinkwasserGewerk.Gewerk,
                optionsChangedHandler)
            };

        // Fifteen panels built by the factory, listed in a fixed order.
        var trinkwasserPanels = new ITrinkwasserOptionenPanelViewModel[]
        {
            factory.NutzungsartenEditorOptionenPanelViewModel,
            factory.ApparateDimensionierungsOptionenViewModel,
            factory.HydrantenOptionenPanelViewModel,
            factory.DruckerhöhungsOptionenViewModel,
            factory.TrinkwasserFließgeschwindigkeitenOptionenEditorPanelViewModel,
            factory.ZirkulationsOptionenEditorPanelViewModel,
            factory.MaterialOptionenViewModel,
            factory.BauteilEigenschaftenOptionenViewModel,
            factory.MindestdruckOptionenEditorPanelViewModel,
            factory.BerechnungsDurchflussOptionenEditorPanelViewModel,
            factory.StagnationsValidierungsOptionenViewModel,
            factory.ProbenahmeOptionenPanelViewModel,
            factory.TrinkwasserRohrreihenEditorViewModel,
            factory.TrinkwasserTeilstreckenOptionenEditorViewModel,
            factory.SimulationOptionsViewModel
        };

        // The editor view model is created inside a lambda and gets the options through another
        // lambda. optionsDialogPanel goes to the dialog's ShowDialog.
        return new TrinkwasserOptionenEditorDialog(()=>new(globalPanels, trinkwasserPanels, optionsChangedHandler, ()=> optionen))
            .ShowDialog(optionsDialogPanel);
    }
}

/*
 * Builds the waste-water options editor, shows it as a modal dialog and returns the dialog's
 * nullable result. A factory first creates the per-topic option view models from the given
 * options, repositories and handlers. Those view models are gathered into one global
 * product-assignment panel and a list of waste-water panels. The pressure-drainage panel is added
 * only when the constructor flag allows pressure pipe calculation. The dialog gets a delegate that
 * builds its view model from both panel sets.
 */
namespace Talrovel.Core.Dpni.Ui.Implementation.WasteWater;

using System.Collections.Generic;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.UI.Abwasser;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.ProduktZuweisung;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;

public class WasteWaterOptionDialog(bool allowPressurePipeCalculation)
{
    public bool? ShowDialog(AbwasserOptionenViewModel optionen, IComponentRepository bauteilRepository,
        IProductData productData, IMaterialRepository materialRepository,
        IManufacturerRepository manufacturerRepository,
        IGefiltertesPickerDataRepository gefiltertesPickerDataRepository,
        RegenspendenPositionsInfoGetter regenspendenPositionsInfoGetter,
        IOptionsChangedHandler optionsChangedHandler, TeilstreckenModell teilstreckenModell,
        DefaultHydraulicOptionen defaultAbwasserOptionen, OptionsDialogPanel optionsDialogPanel)
    {
        var viewModelFactory = new WasteWaterOptionsViewModelFactory();
        // The panel view models and DefaultOptionen read from the factory below are all taken
        // after this call.
        viewModelFactory.CreateViewModels(optionen, productData, materialRepository, gefiltertesPickerDataRepository,
            regenspendenPositionsInfoGetter, optionsChangedHandler, teilstreckenModell, defaultAbwasserOptionen,
            manufacturerRepository);

        var globalPanels = new IHydraulikOptionenEditorPanelViewModel[]
        {
            new ProduktZuweisungsOptionenViewModel(
                optionen, bauteilRepository, () => productData,
                new DefaultProductInformationSourceRepository(), materialRepository, manufacturerRepository,
                optionen, optionen,
                viewModelFactory.DefaultOptionen, AbwasserGewerk.Gewerk, optionsChangedHandler)
        };

        var abwasserPanels = new List<IAbwasserOptionenPanelViewModel>
        {
            viewModelFactory.MaterialOptionenViewModel,
            viewModelFactory.AbwasserBauteilEigenschaftenOptionenViewModel,
            viewModelFactory.AbwasserRohrreihenEditorViewModel,
            viewModelFactory.FreispiegelOptionenPanelViewModel,
            viewModelFactory.AbwasserTeilstreckenOptionenEditorViewModel,
            viewModelFactory.GleichzeitigkeitsOptionenEditorPanelViewModel,
            viewModelFactory.RegenwasserOptionenEditorPanelViewModel,
        };
        // Without the flag the editor gets seven waste-water panels; with it, eight, with pressure
        // drainage last.
        if (allowPressurePipeCalculation)
            abwasserPanels.Add(viewModelFactory.DruckentwässerungOptionenPanelViewModel);

        // The editor view model is built only when the dialog invokes this delegate. The list is
        // copied to an array at that point, and the options are handed over through a getter.
        var optionenEditor = new AbwasserOptionenEditorDialog(() =>
            new AbwasserOptionenEditorViewModel(globalPanels, abwasserPanels.ToArray(), optionsChangedHandler,
                () => optionen));

        return optionenEditor.ShowDialog(optionsDialogPanel);
    }
}

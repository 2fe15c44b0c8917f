/*
 * Builds and runs the waste water options wizard. A WasteWaterOptionsViewModelFactory first
 * creates the shared panel view models from the options and repositories. Those panel view models
 * are then wired into a NutzungsartenViewModel, together with new MaterialkonfigurationViewModel,
 * FreispiegelPageViewModel and RegenwasserOptionenViewModel instances. The wizard dialog receives
 * getters for the options and for that view model, plus the change handler, and its Execute result
 * is returned.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Abwasser;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using System;

namespace Talrovel.Core.Dpni.Ui.Implementation.WasteWater
{
  public class WasteWaterOptionsWizardDialog
  {
    public bool? ShowDialog(
      AbwasserOptionenViewModel optionen,
      IComponentRepository bauteilRepository,
      IProductData productData,
      IMaterialRepository materialRepository,
      IGefiltertesPickerDataRepository gefiltertesPickerDataRepository,
      RegenspendenPositionsInfoGetter regenspendenPositionsInfoGetter,
      IOptionsChangedHandler optionsChangedHandler,
      TeilstreckenModell teilstreckenModell,
      DefaultHydraulicOptionen defaultAbwasserOptionen,
      IManufacturerRepository manufacturerRepository)
    {
      WasteWaterOptionsViewModelFactory wasteWaterOptionsViewModelFactory = new WasteWaterOptionsViewModelFactory();
      // The factory's provider and panel properties are read only after this call on the same
      // instance, so this call must come first.
      wasteWaterOptionsViewModelFactory.CreateViewModels(optionen, productData, materialRepository, gefiltertesPickerDataRepository, regenspendenPositionsInfoGetter, optionsChangedHandler, teilstreckenModell, defaultAbwasserOptionen, manufacturerRepository);
      // The options object serves as both the active Rohrfolgen repository and the active
      // Produktfolgen repository. Only the material configuration view model uses
      // bauteilRepository, and the factory never receives it.
      NutzungsartenViewModel nutzungsartenViewModel = new NutzungsartenViewModel(new Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options.MaterialkonfigurationViewModel(wasteWaterOptionsViewModelFactory.AbwasserRohrfolgeProvider, gefiltertesPickerDataRepository, (IAktiveRohrfolgenRepository) optionen, wasteWaterOptionsViewModelFactory.AbwasserBauteilEigenschaftenOptionenViewModel, (IAktiveProduktfolgenRepository) optionen, bauteilRepository, productData, manufacturerRepository), new Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options.FreispiegelPageViewModel(wasteWaterOptionsViewModelFactory.FreispiegelOptionenPanelViewModel), new Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options.RegenwasserOptionenViewModel(), wasteWaterOptionsViewModelFactory.GleichzeitigkeitsOptionenEditorPanelViewModel, wasteWaterOptionsViewModelFactory.RegenwasserOptionenEditorPanelViewModel);
      // Both lambdas return objects already built above, so the dialog gets no fresh instances,
      // and a null result from Execute is returned unchanged.
      return new Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options.AbwasserOptionsWizardDialog(new Func<IOptionenStatusProvider>(() => optionen), new Func<NutzungsartenViewModel>(() => nutzungsartenViewModel), optionsChangedHandler).Execute();
    }
  }
}

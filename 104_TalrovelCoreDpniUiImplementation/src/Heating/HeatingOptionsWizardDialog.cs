using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Dialoge.Wizards.DimensionierungsOptionen;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using HeizungsOptionsWizardDialog = Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.Wizards.Options.HeatingOptionsWizardDialog;

namespace Talrovel.Core.Dpni.Ui.Implementation.Heating
{
    /// <summary>
    /// Runs the heating options wizard (131's dialog) on the trade's options: system temperatures
    /// first, then the material configuration and the calculation defaults, each page on the option
    /// editors that the options dialog uses too.
    /// </summary>
    public class HeatingOptionsWizardDialog
    {
        /// <summary>
        /// The pages edit <paramref name="optionen"/> directly; the result tells whether the wizard was finished.
        /// </summary>
        public bool? ShowDialog(HeizungsOptionenViewModel optionen, IProductData productData, IOptionsChangedHandler optionsChangedHandler,
            DefaultHydraulicOptionen defaultHeizungsOptionen, TeilstreckenModell teilstreckenModell, IManufacturerRepository manufacturerRepository,
            IMaterialRepository materialRepository)
        {
            var factory = new HeatingOptionsViewModelFactory();
            factory.CreateViewModels(optionen, productData, defaultHeizungsOptionen, teilstreckenModell, manufacturerRepository, materialRepository);
            var materialkonfiguration = new MaterialkonfigurationWizardPageViewModel(factory.HeizungsRohrfolgeProvider, productData,
                factory.HeizungsTeilstreckenOptionenEditorViewModel, manufacturerRepository);
            var berechnungsVorgaben = new BerechnungsVorgabenWizardPageViewModel(factory.HydraulischerAbgleichOptionenEditorPanelViewModel,
                factory.HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel);
            var dialog = new HeizungsOptionsWizardDialog(() => optionen,
                () => new SystemTemperaturenWizardPageViewModel(factory.SystemTemperaturenOptionenEditorPanelViewModel, materialkonfiguration, berechnungsVorgaben),
                optionsChangedHandler);
            return ((OptionsWizardDialog)dialog).Execute();
        }
    }
}

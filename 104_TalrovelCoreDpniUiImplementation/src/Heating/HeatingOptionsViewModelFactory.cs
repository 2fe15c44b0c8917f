/*
 * Builds, in one CreateViewModels call, the view models of the heating options panels, the pipe
 * series provider they share and the section settings dialog they open. Every property stays null
 * until that call, which HeatingOptionsWizardDialog makes before it reads them. The provider is
 * stored first. The panels and the dialog view model reach it only through lambdas that read the
 * property when invoked, so a second CreateViewModels call also swaps the provider seen by panels
 * built earlier. The section type mapper is one instance, shared by the section editor and every
 * dialog it opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Rohrfolgen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Factories;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.Dialogs;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor.Auslegung;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using HeatingGewerk = Talrovel.Core.Hydraulic.Heizung.HeizungsGewerk;

namespace Talrovel.Core.Dpni.Ui.Implementation.Heating
{
    /// <summary>
    /// Builds the view models of the heating options panels from one <see cref="HeizungsOptionenViewModel"/>:
    /// every panel edits that same instance. All of them are filled by a single <see cref="CreateViewModels"/> call.
    /// </summary>
    public class HeatingOptionsViewModelFactory
    {
        public HeizungsRohrfolgeProvider HeizungsRohrfolgeProvider { get; private set; }

        public SystemTemperaturenOptionenEditorPanelViewModel SystemTemperaturenOptionenEditorPanelViewModel { get; private set; }

        public BauteileOptionenEditorPanelViewModel BauteileOptionenEditorPanelViewModel { get; private set; }

        public HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel { get; private set; }

        public DezentraleTweOptionenEditorPanelViewModel DezentraleTweOptionenEditorPanelViewModel { get; private set; }

        public HydraulischerAbgleichOptionenEditorPanelViewModel HydraulischerAbgleichOptionenEditorPanelViewModel { get; private set; }

        public HeizungsTeilstreckenOptionenEditorViewModel HeizungsTeilstreckenOptionenEditorViewModel { get; private set; }

        public HeizungsRohrreihenEditorViewModel HeizungsRohrreihenEditorViewModel { get; private set; }

        public HzBauteilEigenschaftenOptionenEditorPanelViewModel HzBauteilEigenschaftenOptionenEditorPanelViewModel { get; private set; }

        /// <summary>
        /// Each call replaces every panel view model. All of them edit optionen directly, and each
        /// one also gets defaultHeizungsOptionen.
        /// </summary>
        public void CreateViewModels(HeizungsOptionenViewModel optionen, IProductData productData,
            DefaultHydraulicOptionen defaultHeizungsOptionen, TeilstreckenModell teilstreckenModell,
            IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository)
        {
            // The pipe series are read from the options being edited, so the panels see unsaved choices.
            HeizungsRohrfolgeProvider = optionen.CreateRohrFolgeProvider<HeizungsRohrfolgeProvider>(productData);
            var rohrfolgenMapper = new HeizungsTeilstreckenTypToBauteilIdMapper();

            // A missing section model gives no components (the options are edited before a network is drawn).
            Func<IEnumerable<IRohrnetzBauteil>> getAlleEinbauteile = () => teilstreckenModell?.AlleTeilstrecken.SelectMany(t => t.Bauteile).Distinct().ToArray()
                                                                           ?? Array.Empty<IRohrnetzBauteil>();

            SystemTemperaturenOptionenEditorPanelViewModel = new SystemTemperaturenOptionenEditorPanelViewModel(optionen, defaultHeizungsOptionen);
            BauteileOptionenEditorPanelViewModel = new BauteileOptionenEditorPanelViewModel(optionen, defaultHeizungsOptionen);
            // Gets its own new network section view model, which no other panel here shares.
            HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel = new HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel(
                new HeizungsNetzabschnittViewModel(), optionen, defaultHeizungsOptionen);
            DezentraleTweOptionenEditorPanelViewModel = new DezentraleTweOptionenEditorPanelViewModel(optionen, defaultHeizungsOptionen);
            // The component list is passed as a function and rebuilt on each call, so the panel
            // sees the sections of the model at that moment. Distinct lists a component that sits
            // in several sections only once.
            HydraulischerAbgleichOptionenEditorPanelViewModel = new HydraulischerAbgleichOptionenEditorPanelViewModel(optionen,
                defaultHeizungsOptionen, getAlleEinbauteile);
            // The dialog lambda builds a fresh dialog, with its own view models, each time the
            // editor invokes it. Only the mapper, the product data and the manufacturer repository
            // are shared between those dialogs.
            HeizungsTeilstreckenOptionenEditorViewModel = new HeizungsTeilstreckenOptionenEditorViewModel(optionen, defaultHeizungsOptionen,
                () => HeizungsRohrfolgeProvider, optionen, productData, rohrfolgenMapper, HeatingGewerk.Gewerk,
                () => CreateTeilstreckenEinstellDialog(productData, rohrfolgenMapper, manufacturerRepository));
            // Reads the provider through a lambda, like the section editor, so both work on
            // whatever provider instance the factory currently holds.
            HeizungsRohrreihenEditorViewModel = new HeizungsRohrreihenEditorViewModel(optionen, optionen, productData,
                () => HeizungsRohrfolgeProvider, defaultHeizungsOptionen, materialRepository);
            HzBauteilEigenschaftenOptionenEditorPanelViewModel = new HzBauteilEigenschaftenOptionenEditorPanelViewModel(optionen, defaultHeizungsOptionen);
        }

        /// <summary>
        /// The section settings dialog (insulation per section type) of the pipe trades; a new one for each showing.
        /// </summary>
        private FluidTeilstreckenOptionenEinstellungsDialog CreateTeilstreckenEinstellDialog(IProductData productData,
            HeizungsTeilstreckenTypToBauteilIdMapper rohrfolgenMapper, IManufacturerRepository manufacturerRepository)
        {
            // Takes the provider as a lambda too, so the dialog uses whichever provider the
            // factory holds when it reads it.
            var viewModel = new TeilstreckenOptionenEinstellungsDialogViewModel(() => HeizungsRohrfolgeProvider, rohrfolgenMapper,
                productData, manufacturerRepository);
            // Built once per dialog. The lambda below hands the dialog this same instance each
            // time it asks, so one insulation choice view model serves the whole life of that
            // dialog.
            var dämmstoffAuswahlDialogViewModel = new DämmstoffAuswahlDialogViewModel(productData);
            return new FluidTeilstreckenOptionenEinstellungsDialog(viewModel, () => dämmstoffAuswahlDialogViewModel);
        }
    }
}

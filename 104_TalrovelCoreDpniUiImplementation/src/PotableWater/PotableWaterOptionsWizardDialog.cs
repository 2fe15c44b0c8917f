/*
 * Shows the potable water options wizard. ShowDialog first lets the view model factory build all
 * option panels. It then wraps the minimum pressure, design flow with stagnation, pipe definition
 * and ambient temperature parts into compact wizard view models. Together with the usage types,
 * defaults, dialog viewers and section editor, these form one usage type view model, and the
 * wizard runs with it and returns its result.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.Options;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using NutzungsartViewModel = Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options.NutzungsartViewModel;
// 224 holds a second copy of this delegate; the option view models take 073's.
using BauteilePropertyGridEditedEventHandler = Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile.BauteilePropertyGridEditedEventHandler;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater
{
    /// <summary>
    /// Each ShowDialog call builds its own factory and view models, and nothing is kept between
    /// calls.
    /// </summary>
    public class PotableWaterOptionsWizardDialog
    {
        public bool? ShowDialog(TrinkwasserOptionenViewModel optionen,
            IComponentRepository bauteilRepository,
            IProductData productData,
            IGefiltertesPickerDataRepository gefiltertesPickerDataRepository,
            TeilstreckenModell teilstreckenModell,
            IOptionsChangedHandler optionsChangedHandler,
            DefaultHydraulicOptionen defaultTrinkwasserOptionen,
            IManufacturerRepository manufacturerRepository,
            BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler,
            IMaterialRepository materialRepository)
        {
            var oFactory = new PotableWaterOptionsViewModelFactory();
            // Must precede every read of oFactory below, because the factory's properties are null
            // until this call.
            oFactory.CreateViewModels(optionen, productData, gefiltertesPickerDataRepository, teilstreckenModell,
                defaultTrinkwasserOptionen, optionsChangedHandler, manufacturerRepository, bauteilePropertyGridEditedEventHandler, materialRepository);

            // Unlike the factory's fixed component array, this passes a function that reads the
            // sections again each time it runs.
            var getAlleBauteileFunc = BauteilEigenschaftenDependencies.CreateGetAlleBauteileFunc(CreateAlleTeilstrecken(teilstreckenModell));

            // The usage type list and the options object are the same instances the factory's
            // panels were built from. Edits made here and in those panels therefore act on shared
            // objects.
            var vmNutzungsartViewModel = new NutzungsartViewModel(
                new MindestversorgungsdruckViewModel(oFactory.MindestdruckOptionenEditorPanelViewModel),
                new BerechnungsDurchflussViewModel(oFactory.BerechnungsDurchflussOptionenEditorPanelViewModel,
                    oFactory.StagnationsValidierungsOptionenViewModel),
                new RohrdefinitionenKompaktViewModel(oFactory.TrinkwasserRohrfolgeProvider,
                    gefiltertesPickerDataRepository, oFactory.BauteilEigenschaftenOptionenViewModel,
                    productData, optionen, bauteilRepository, manufacturerRepository),
                new UmgebungstemperaturenKompaktViewModel(),
                optionen.Nutzungsarten,
                optionen, oFactory.DefaultOptionen,
                oFactory.CreateNutzungsartenDialog(), oFactory.CreateLineareNutzungsartDialog(),
                oFactory.TrinkwasserTeilstreckenOptionenEditorViewModel, getAlleBauteileFunc, bauteilePropertyGridEditedEventHandler);

            // Both lambdas return instances that were already built above.
            var dialog = new TrinkwasserOptionsWizardDialog(() => optionen, () => vmNutzungsartViewModel, optionsChangedHandler);

            // The nullable result of Execute is returned unchanged.
            return ((OptionsWizardDialog)dialog).Execute();
        }

        private Func<IEnumerable<Hydraulic.Teilstrecken.Teilstrecke>> CreateAlleTeilstrecken(
            TeilstreckenModell teilstreckenModell)
        {
            // The null-conditional access makes the function return null for a null model instead
            // of throwing.
            return () => teilstreckenModell?.AlleTeilstrecken;
        }
    }
}

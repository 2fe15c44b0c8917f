/*
 * Builds the DPNI quick fix factory by registering a creator lambda for each of ten quick fix
 * types. A lambda runs only when its quick fix is requested. The component selection service
 * factory and the dependency getter are therefore called anew for each created quick fix. The
 * section getter is passed on uncalled, so the quick fixes read the sections only when they
 * execute.
 */
using System;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
    public class DpniQuickFixFactory : QuickFixFactory
    {
        public DpniQuickFixFactory(
            Action<OptionsDialogPanel> showOptionsDialog,
            Func<Teilstrecke[]> teilstreckenGetter,
            Func<IComponentSelectionService> componentSelectionServiceFactory,
            Func<BauteilEigenschaftenDependencies> bauteilEigenschaftenDependenciesGetter,
            DpniUiBase dpniUiBase)
        {
            // dpniUiBase.Dpni is read when this quick fix is created, not when the factory is
            // built, so each instance gets the value current at that moment.
            RegisterQuickFixCreator(typeof(ShowComponentsQuickFix), () => new ShowComponentsQuickFix(componentSelectionServiceFactory(), dpniUiBase.Dpni));
            RegisterQuickFixCreator(typeof(ShowLorrivanComponentsQuickFix), () => new ShowLorrivanComponentsQuickFix(componentSelectionServiceFactory(), dpniUiBase));
            RegisterQuickFixCreator(typeof(ShowOptionsDialogQuickfix), () => new ShowOptionsDialogQuickfix(showOptionsDialog));
            RegisterQuickFixCreator(typeof(ShowKtsAuslegungQuickfix), () => new ShowKtsAuslegungQuickfix(teilstreckenGetter, dpniUiBase));
            RegisterQuickFixCreator(typeof(TeilstreckenProduktFestsetzungAufhebenQuickfix), () => new TeilstreckenProduktFestsetzungAufhebenQuickfix(teilstreckenGetter, dpniUiBase));
            RegisterQuickFixCreator(typeof(BauteileProduktFestsetzungAufhebenQuickfix), () => new BauteileProduktFestsetzungAufhebenQuickfix(teilstreckenGetter, dpniUiBase));
            // Only ProduktAuswahlService is taken from the dependencies, and they are fetched
            // afresh each time this creator runs.
            RegisterQuickFixCreator(typeof(AssignProductQuickFix), () => new AssignProductQuickFix(teilstreckenGetter, componentSelectionServiceFactory(), bauteilEigenschaftenDependenciesGetter().ProduktAuswahlService, dpniUiBase));
            RegisterQuickFixCreator(typeof(InvalidBauteilMerkmalQuickFix), () => new InvalidBauteilMerkmalQuickFix(teilstreckenGetter, componentSelectionServiceFactory(), dpniUiBase));
            RegisterQuickFixCreator(typeof(InvalidTeilstreckenMerkmalQuickFix), () => new InvalidTeilstreckenMerkmalQuickFix(teilstreckenGetter, componentSelectionServiceFactory(), dpniUiBase));
            RegisterQuickFixCreator(typeof(ShowEntwässerungsflächenQuickFix), () => new ShowEntwässerungsflächenQuickFix(componentSelectionServiceFactory()));
        }
    }
}

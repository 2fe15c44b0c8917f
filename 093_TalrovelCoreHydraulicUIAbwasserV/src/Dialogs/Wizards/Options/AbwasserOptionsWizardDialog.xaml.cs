/*
 * Options wizard dialog for wastewater. The primary constructor forwards the status provider
 * factory, the Nutzungsarten view model factory and the change handler to OptionsWizardDialog.
 * Note that the view model factory comes third in the base call, while it is second here. It also
 * adds a resource dictionary loaded from AbwasserResources.xaml, found through a pack URI built
 * from the executing assembly's full name. The class itself only fixes the dialog size.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options
{
    public partial class AbwasserOptionsWizardDialog(System.Func<Talrovel.Core.Hydraulic.Services.IOptionenStatusProvider> optionenStatusProviderFactory, System.Func<NutzungsartenViewModel> viewModelFactory, IOptionsChangedHandler optionsChangedHandler) : OptionsWizardDialog(optionenStatusProviderFactory, optionsChangedHandler, viewModelFactory, new ResourceDictionary() { Source = new Uri($"pack://application:,,,/{Assembly.GetExecutingAssembly().FullName};component/AbwasserResources.xaml") })
    {
        // Fixed size values given to the base dialog through overrides, so this wizard always
        // opens at 950 by 970 regardless of its content.
        protected override double Height => 950;

        protected override double Width => 970;
    }
}

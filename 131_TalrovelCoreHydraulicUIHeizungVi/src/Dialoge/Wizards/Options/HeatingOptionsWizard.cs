/*
 * Builds the heating variant of the options wizard by passing OptionsWizard a status-provider
 * factory, a factory for the system-temperature page view model, and a resource dictionary read
 * from HeizungsResources.xaml.
 */
using System;
using System.Reflection;
using System.Windows;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Wizards;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Dialoge.Wizards.DimensionierungsOptionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.Wizards.Options
{
    public class HeatingOptionsWizard : OptionsWizard
	{
		public HeatingOptionsWizard(
			Func<IOptionenStatusProvider> optionenStatusProviderFactory,
			Func<SystemTemperaturenWizardPageViewModel> viewModelFactory)
            : base(optionenStatusProviderFactory,
				   viewModelFactory,
				   new ResourceDictionary() { Source = new Uri("pack://application:,,,/" + Assembly.GetExecutingAssembly().FullName + ";component/HeizungsResources.xaml") })
		{
		}
	}
}

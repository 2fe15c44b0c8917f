/*
 * Sets up the shared options wizard for heating. It supplies 900 and 1200 as the Height and Width
 * overrides and hands the base class the status-provider factory, the change handler, the
 * view-model factory and a resource dictionary loaded from HeizungsResources.xaml in the executing
 * assembly.
 */
using System;
using System.Reflection;
using System.Windows;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Dialoge.Wizards.DimensionierungsOptionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.Wizards.Options
{
    public class HeatingOptionsWizardDialog : OptionsWizardDialog
    {
        protected override double Height => 900;
        protected override double Width => 1200;

        public HeatingOptionsWizardDialog(Func<IOptionenStatusProvider> optionenStatusProviderFactory,
            Func<SystemTemperaturenWizardPageViewModel> viewModelFactory,
            IOptionsChangedHandler optionsChangedHandler)
            : base(optionenStatusProviderFactory, optionsChangedHandler, viewModelFactory,
                new ResourceDictionary { Source = new Uri($"pack://application:,,,/{Assembly.GetExecutingAssembly().FullName};component/HeizungsResources.xaml") })
        {
            
        }
    }
}

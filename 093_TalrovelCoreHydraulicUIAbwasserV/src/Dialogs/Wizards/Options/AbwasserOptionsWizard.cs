/*
 * Specializes the shared options wizard by passing both factories through unchanged and adding a
 * resource dictionary loaded from the AbwasserResources.xaml file compiled into this assembly.
 */
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards;
using System;
using System.Reflection;
using System.Windows;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options
{
    public class AbwasserOptionsWizard : OptionsWizard
    {
        public AbwasserOptionsWizard(
            Func<IOptionenStatusProvider> optionenStatusProviderFactory, 
            Func<NutzungsartenViewModel> viewModelFactory)
            : base(optionenStatusProviderFactory, viewModelFactory,
                   new ResourceDictionary
                   {
                       Source = new Uri("pack://application:,,,/" +
                            Assembly.GetExecutingAssembly().FullName +
                            ";component/AbwasserResources.xaml",
                            UriKind.Absolute)
                   })
        { }
    }
}

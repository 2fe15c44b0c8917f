/*
 * Specializes the shared OptionsWizard by passing both factories through unchanged and adding a
 * resource dictionary, TrinkwasserResources.xaml, loaded from this assembly.
 */
using System;
using System.Reflection;
using System.Windows;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.Options
{
    public class TrinkwasserOptionsWizard : OptionsWizard
    {
        /// <summary>
        /// The pack URI is built from the executing assembly's full name, so the XAML file must be
        /// compiled into this same assembly as a component resource.
        /// </summary>
        public TrinkwasserOptionsWizard(Func<IOptionenStatusProvider> optionenStatusProviderFactory, Func<NutzungsartViewModel> viewModelFactory)
            : base(optionenStatusProviderFactory, viewModelFactory, new ResourceDictionary { Source = new Uri("pack://application:,,,/" + Assembly.GetExecutingAssembly().FullName + ";component/TrinkwasserResources.xaml") })
        {
        }
    }
}

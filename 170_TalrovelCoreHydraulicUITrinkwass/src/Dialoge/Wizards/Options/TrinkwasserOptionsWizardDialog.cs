/*
 * Options wizard for drinking-water networks: it passes its factories and change handler to the
 * shared wizard dialog together with this assembly's resource dictionary, and fixes the dialog
 * width.
 */
using System;
using System.Reflection;
using System.Windows;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.Options
{
    public class TrinkwasserOptionsWizardDialog : OptionsWizardDialog
    {
        /// <summary>
        /// The pack URI names the executing assembly, so TrinkwasserResources.xaml must be compiled
        /// into the same assembly as this class.
        /// </summary>
        public TrinkwasserOptionsWizardDialog(
          Func<IOptionenStatusProvider> optionenStatusProviderFactory,
          Func<NutzungsartViewModel> viewModelFactory,
          IOptionsChangedHandler optionsChangedHandler)
          : base(optionenStatusProviderFactory, optionsChangedHandler, viewModelFactory,
          new ResourceDictionary
          {
              Source = new Uri("pack://application:,,,/" + Assembly.GetExecutingAssembly().FullName +
                           ";component/TrinkwasserResources.xaml")
          })
        {
        }

        protected override double Width => 1170;
    }
}

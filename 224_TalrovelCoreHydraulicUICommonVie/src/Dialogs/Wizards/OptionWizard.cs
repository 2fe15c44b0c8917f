/*
 * Wizard that, after every page is completed, marks the options as configured with expert options
 * turned off. It then notifies the options-changed handler twice, first with a component or
 * segment property change and then with a hydraulic options change.
 */
using System;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Events;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Common.WPF.Wizards;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards
{
    public class OptionWizard : Wizard
    {
        /// <summary>
        /// Because this is a factory, the status provider is obtained only when the wizard
        /// completes, not at construction.
        /// </summary>
        private readonly Func<IOptionenStatusProvider> _optionenStatusProviderFactory;
        private readonly IOptionsChangedHandler _optionsChangedHandler;

        public OptionWizard(Func<IOptionenStatusProvider> optionenStatusProviderFactory, IOptionsChangedHandler optionsChangedHandler)
        {
            _optionenStatusProviderFactory = optionenStatusProviderFactory;
            _optionsChangedHandler = optionsChangedHandler;
        }

        public override void WizardCompletedForAllPages()
        {
            base.WizardCompletedForAllPages();
            var optionenStatusProvider = _optionenStatusProviderFactory();
            optionenStatusProvider.OptionenSindKonfiguriert = true;
            optionenStatusProvider.ExpertenOptionenAktiv = false;
            _optionsChangedHandler.BauteilOderTeilstreckenPropertyChangedHandler(new BauteilOderTeilstreckenPropertyChangedEvent());
            // This runs after the status flags are set, and this second notification passes an
            // empty list of strings.
            _optionsChangedHandler.HydraulikOptionenChangedHandler(new HydraulikOptionenChangedEvent(new System.Collections.Generic.List<string>()));
        }
    }
}

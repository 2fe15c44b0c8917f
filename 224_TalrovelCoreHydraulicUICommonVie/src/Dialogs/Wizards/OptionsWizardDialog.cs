using System;
using System.Windows;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Wizards;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards
{
    /// <summary>
    /// The trades' options wizard shown as a modal dialog: the trade hands in its first page, its
    /// resources and its size; finishing every page marks the options configured and reports the
    /// change (<see cref="OptionWizard"/>).
    /// </summary>
    public abstract class OptionsWizardDialog
    {
        private readonly Func<IOptionenStatusProvider> _optionenStatusProviderFactory;
        private readonly Func<FirstWizardPageViewModel> _viewModelFactory;
        private readonly ResourceDictionary _additionalResources;
        private readonly OptionWizard _wizard;

        protected OptionsWizardDialog(Func<IOptionenStatusProvider> optionenStatusProviderFactory, IOptionsChangedHandler optionsChangedHandler,
            Func<FirstWizardPageViewModel> viewModelFactory, ResourceDictionary additionalResources)
        {
            _optionenStatusProviderFactory = optionenStatusProviderFactory;
            _viewModelFactory = viewModelFactory;
            _additionalResources = additionalResources;
            _wizard = new OptionWizard(optionenStatusProviderFactory, optionsChangedHandler)
            {
                SummaryHeaderText = "Das Beenden des Assistenten mit der 'Ok'-Schaltfläche erfordert eine erneute Berechnung.\u2028" +
                    "Sollten Sie keine Veränderungen der Optionen vorgenommen haben und keine Neuberechnung wünschen, schließen Sie den Assistenten über" +
                    " die 'Abbrechen'-Schaltfläche.\u2028"
            };
        }

        protected virtual double Height => 739;

        protected virtual double Width => 900;

        /// <summary>
        /// Null when the user declines to overwrite expert options, else whether the wizard was finished.
        /// </summary>
        public bool? Execute()
        {
            if (_optionenStatusProviderFactory().ExpertenOptionenAktiv
                && MessageBox.Show("Der Aufruf des Optionen-Assistenten überschreibt einige der Optionen, die im Expertenmodus eingestellt worden sind." +
                    "\n\nMöchten Sie fortfahren?", "Optionen-Assistent", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return null;
            }
            var firstWizardPageViewModel = _viewModelFactory();
            firstWizardPageViewModel.LoadModel();
            return _wizard.ShowDialog(firstWizardPageViewModel, true, Height, Width, ResizeMode.CanResizeWithGrip, _additionalResources);
        }
    }
}

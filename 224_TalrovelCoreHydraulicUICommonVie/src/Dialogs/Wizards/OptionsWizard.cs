/*
 * Wraps a Wizard to show an options dialog whose first page view model comes from a factory and is
 * loaded before display. Execute runs synchronously and, when expert options are active, first
 * asks the user to confirm. ShowDialogAsync loads the model on a worker thread, stores it in
 * FirstWizardPageViewModel, then shows the same wizard. Both paths pass the same size, resize mode
 * and extra resources.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using Talrovel.Common.WPF.Wizards;

using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Common.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Wizards;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Wizards
{
    public abstract class OptionsWizard : IFehlendeOptionenDialog, IDisposable
    {
#region Fields (5) 

        private readonly Func<FirstWizardPageViewModel> _viewModelFactory;
        private readonly ResourceDictionary _additionalResources;
        private readonly Func<IOptionenStatusProvider> _optionenStatusProviderFactory;
        /// <summary>
        /// Dialog height passed to Wizard.Show, alongside the fixed width of 900.
        /// </summary>
        private const double Height = 739d;
        private readonly Wizard _wizard = new Wizard();

#endregion Fields 

#region Constructors (1) 

        public OptionsWizard(Func<IOptionenStatusProvider> optionenStatusProviderFactory, Func<FirstWizardPageViewModel> viewModelFactory, ResourceDictionary additionalResources)
        {
            _optionenStatusProviderFactory = optionenStatusProviderFactory;
            _viewModelFactory = viewModelFactory;
            _additionalResources = additionalResources;
            _wizard.SummaryHeaderText = "Das Beenden des Assistenten mit der 'Ok'-Schaltfläche erfordert eine erneute Berechnung." + "\u2028" +
"Sollten Sie keine Veränderungen der Optionen vorgenommen haben und keine Neuberechnung wünschen, schließen Sie den Assistenten über" +
" die 'Abbrechen'-Schaltfläche.\u2028";
        }

#endregion Constructors 

#region Properties (1) 

        public FirstWizardPageViewModel FirstWizardPageViewModel { get; set; }

#endregion Properties 

#region Methods (4) 

        // Public Methods (3) 

        public bool? Execute()
        {
            // A new status provider is created on each call, so the expert flag is read fresh
            // every time.
            if (_optionenStatusProviderFactory().ExpertenOptionenAktiv)
            {
                if (MessageBox.Show(
                    "Der Aufruf des Optionen-Assistenten überschreibt einige der Optionen, die im Expertenmodus eingestellt worden sind." +
                    "\n\nMöchten Sie fortfahren?", "Optionen-Assistent", MessageBoxButton.YesNo) ==
                    MessageBoxResult.No)
                {
                    // Null means the user declined to continue, which is distinct from the
                    // wizard's own true or false result.
                    return null;
                }
            }

            var firstWizardPageViewModel = _viewModelFactory();
            firstWizardPageViewModel.LoadModel();
            return _wizard.Show(firstWizardPageViewModel, true, Height, 900, ResizeMode.CanResizeWithGrip, _additionalResources);
        }

        public void Dispose()
        {
        }

        public async Task<bool?> ShowDialogAsync()
        {
            FirstWizardPageViewModel = await LoadViewModelAsync();
            // WPF input classes require an STA thread, so the cursor reset is skipped on other
            // apartments.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                Mouse.OverrideCursor = null;
            }
            bool? returnValue = false;
            // Invoke on the current thread's dispatcher runs the delegate synchronously, so
            // returnValue is set before it is returned.
            Dispatcher.CurrentDispatcher.Invoke(() => returnValue = _wizard.Show(FirstWizardPageViewModel, true, Height, 900,
                ResizeMode.CanResizeWithGrip, _additionalResources));
            return returnValue;
        }

        private Task<FirstWizardPageViewModel> LoadViewModelAsync()
        {
            // LoadModel runs on the thread pool, so the caller's thread is not blocked while the
            // model loads.
            return Task.Run(() =>
                {
                    var viewModel = _viewModelFactory();
                    viewModel.LoadModel();
                    return viewModel;
                });
        }

#endregion Methods 
    }
}

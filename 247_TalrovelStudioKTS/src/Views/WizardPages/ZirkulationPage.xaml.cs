/*
 * Hosts the circulation control and asks the view model to recompute the active draw-offs when an
 * EntnahmeTemplate checkbox toggles.
 */
using System.Windows;
using Talrovel.Studio.KTS.ViewModels.WizardPages;

namespace Talrovel.Studio.KTS.Views.WizardPages
{
    /// <summary>
    /// Interaktionslogik für ZirkulationPage.xaml
    /// </summary>
    public partial class ZirkulationPage
    {
        public ZirkulationPage()
        {
            InitializeComponent();
        }

        private void SwitchAktiveEntnahmen()
        {
            // Does nothing while DataContext is not a ZirkulationViewModel.
            var viewModel = DataContext as ZirkulationViewModel;
            if (viewModel != null)
            {
                viewModel.SetAktiveEntnahmen();
            }
        }

        /// <summary>
        /// Handles both Checked and Unchecked in the markup.
        /// </summary>
        private void ToggleButton_OnChecked(object sender, RoutedEventArgs routedEventArgs)
        {
            SwitchAktiveEntnahmen();
        }
    }
}

/*
 * Shows calculation results in a Telerik RadGridView and keeps the selected result visible. The
 * view model is read from DataContext on each access. Each time the grid finishes binding its
 * data, the selected result is scrolled into view and the grid takes keyboard focus.
 * Double-clicking the grid asks the wizard to show its next page or finish.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Studio.KTS.ViewModels.WizardPages;

namespace Talrovel.Studio.KTS.Views.WizardPages
{
    /// <summary>
    /// Interaktionslogik für ErgebnisGridPage.xaml
    /// </summary>
    public partial class ErgebnisGridPage
    {
        public ErgebnisGridPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gibt das ViewModel zurück.
        /// </summary>
        public ErgebnisGridViewModel ViewModel
        {
            get
            {
                // Yields null while DataContext is unset or holds another type.
                return DataContext as ErgebnisGridViewModel;
            }
        }

        /// <summary>
        /// Verschiebt das GridView dahingehend, dass der selektierte Berechnungsflow sichtbar wird.
        /// </summary>
        public void ScrollToSelectedItem()
        {
            if (ViewModel.SelectedBerechnungsErgebnis != null)
            {
                MyGridView.ScrollIntoView(ViewModel.SelectedBerechnungsErgebnis);
                MyGridView.Focus();
            }
        }

        /// <summary>
        /// Wird geworfen, wenn das GridView Data gebunden hat.
        /// </summary>
        /// <param name="sender">Der Verursacher.</param>
        /// <param name="e">Das Event-Argument.</param>
        private void MyGridView_DataLoaded(object sender, System.EventArgs e)
        {
            // DataLoaded can fire before an ErgebnisGridViewModel is assigned, and scrolling is
            // skipped then.
            if (ViewModel == null)
            {
                return;
            }

            ScrollToSelectedItem();
        }

        private void RadGridView_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Wizard.ShowNextPageOrFinally();
        }
    }
}

/*
 * Dialog that lets the user choose how drains are placed: each placement button writes its mode
 * into the DrainPlacementViewModel held in DataContext, sets the result to true and closes. Return
 * acts only while the manual button has focus; otherwise it is swallowed.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen
{
    /// <summary>
    /// Interaction logic for DrainPlacementDialog.xaml
    /// </summary>
    public partial class DrainPlacementDialog
    {
        public DrainPlacementDialog()
        {
            InitializeComponent();
        }

        private void PlaceManually_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            EndDialog(DrainsPlacement.Manual);
        }

        private void PlaceAutomatically_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            EndDialog(DrainsPlacement.Automatic);
        }

        private void PlaceOnLine_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            EndDialog(DrainsPlacement.OnLine);
        }

        /// <summary>
        /// When DataContext is not a DrainPlacementViewModel, this does nothing and the dialog
        /// stays open.
        /// </summary>
        private void EndDialog(DrainsPlacement drainsPlacement)
        {
            if (this.DataContext is DrainPlacementViewModel vm)
            {
                vm.DrainsPlacement = drainsPlacement;
                vm.DialogResult = true;
                this.Close();
            }
        }

        /// <summary>
        /// Attached to both KeyDown and PreviewKeyDown, so marking Return handled in the preview
        /// pass keeps it from reaching other elements.
        /// </summary>
        private void DrainPlacementDialog_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && this.ManuellPlatzierenButton.IsFocused)
            {
                PlaceManually_OnClick(sender, null);
            }
            else if (e.Key == Key.Return && !this.ManuellPlatzierenButton.IsFocused)
            {
                e.Handled = true;
            }
        }
    }
}

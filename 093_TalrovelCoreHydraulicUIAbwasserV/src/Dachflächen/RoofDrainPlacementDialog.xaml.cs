/*
 * Offers three ways to place roof drains: manually, along a line, or automatically. Each button
 * writes its choice to the view model, sets the dialog result to true and closes the dialog. If
 * the DataContext is not a RoofDrainPlacementViewModel, a click does nothing and the dialog stays
 * open.
 */
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dachflächen
{
    /// <summary>
    /// Interaction logic for RoofDrainPlacementDialog.xaml
    /// </summary>
    public partial class RoofDrainPlacementDialog : TalrovelDialog
    {
        public RoofDrainPlacementDialog()
        {
            InitializeComponent();
        }

        private void PlaceManually_OnClick(object sender, RoutedEventArgs e)
        {
            EndDialog(RoofDrainsPlacement.Manually);
        }

        private void PlaceAutomatically_OnClick(object sender, RoutedEventArgs e)
        {
            EndDialog(RoofDrainsPlacement.Automatically);
        }

        private void PlaceOnLine_OnClick(object sender, RoutedEventArgs e)
        {
            EndDialog(RoofDrainsPlacement.OnLine);
        }

        /// <summary>
        /// The mode and the result are set before Close, so a caller reading the view model after
        /// the dialog closes sees both.
        /// </summary>
        private void EndDialog(RoofDrainsPlacement roofDrainsPlacement)
        {
            if (DataContext is RoofDrainPlacementViewModel roofDrainPlacementViewModel)
            {
                roofDrainPlacementViewModel.RoofDrainsPlacement = roofDrainsPlacement;
                ((TalrovelDialogViewModel) roofDrainPlacementViewModel).DialogResult = true;
                Close();
            }
        }
    }
}

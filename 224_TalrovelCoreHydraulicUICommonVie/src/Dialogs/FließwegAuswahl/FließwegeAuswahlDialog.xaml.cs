/*
 * Code-behind for a dialog in which the user picks Fließwege from a design result, optionally
 * beside a CAD view. SelectFließwege first checks that a result exists. If a controller factory
 * was injected, it creates a controller with its CAD control, shows the CAD pane and runs the
 * dialog inside a using block; without a factory it collapses the CAD rows. The private overload
 * builds the view model, shows the window modally and maps the chosen sequences to their running
 * numbers. Window_Loaded opens the drawing and Window_ContentRendered zooms to extents, both while
 * the dialog is showing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FließwegAuswahl
{
    /// <summary>
    /// Interaktionslogik for FließwegeAuswahlDialog.xaml
    /// </summary>
    public partial class FließwegeAuswahlDialog : TalrovelDialog
    {
        public FließwegeAuswahlDialog()
        {
            InitializeComponent();
        }
        private readonly IAuslegungsErgebnis _auslegungsErgebnis;
        private readonly IFließwegCadSelectionControllerFactory _factory;
        private readonly TeilstreckenTabellenDependencies _teilstreckenTabellenDependencies;
        private readonly IRaumRepository _raumRepository;

        /// <summary>
        /// Assigned in SelectFließwege before ShowDialog, so Window_Loaded, which fires during
        /// ShowDialog, sees the controller created for that call. It stays null when no factory was
        /// given.
        /// </summary>
        private IFließwegCadSelectionController _controller;

        public FließwegeAuswahlDialog(IAuslegungsErgebnis auslegungsErgebnis,
                                      IFließwegCadSelectionControllerFactory factory,
                                      TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
                                      IRaumRepository raumRepository)
            : this()
        {
            _auslegungsErgebnis = auslegungsErgebnis;
            _factory = factory;
            _teilstreckenTabellenDependencies = teilstreckenTabellenDependencies;
            _raumRepository = raumRepository;
        }

        public FließwegeAuswahlDialogViewModel ViewModel => (FließwegeAuswahlDialogViewModel)DataContext;

        private void Window_ContentRendered(object sender, EventArgs eventArgs)
        {
            // Wird der ViewModel dem DataContext des Dialoges zugewiesen, wird CAD aktualisiert
            // und die Ansicht ist nicht im View Extents, sondern mit einer größeren Wertebereich.
            //Daher wird hier 'ZoomExtents' erneut aufgerufen.
            ViewModel.ZoomExtents();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The null-conditional call covers the case where the dialog runs without a CAD
            // controller.
            _controller?.OpenDrawing();
        }

        public IEnumerable<int> SelectFließwege(IEnumerable<int> vorselektierteFließwege)
        {
            // Without a result there is nothing to choose from, so the call stops before any
            // controller or window is created.
            if (_auslegungsErgebnis == null)
            {
               throw new InvalidUserOperationException("Bitte aktualisieren Sie zunächst das berechnete Ergebnis.", false);
            }

            IEnumerable<int> result;

            if (_factory != null)
            {
                // The using block keeps the controller alive for the whole modal dialog and for
                // the mapping of the chosen numbers. It disposes the controller only after both
                // are done.
                using (_controller = _factory.Create(out UserControl cadControl))
                {
                    CadFließwegAuswahlControl.Content = cadControl;
                    CadFließwegAuswahlControl.Visibility = Visibility.Visible;
                    GridSplitter.Visibility = Visibility.Visible;
                    FließwegeGridControl.Margin = new Thickness(-10);
                    result = SelectFließwege(_auslegungsErgebnis, vorselektierteFließwege, _controller);
                }
            }
            else
            {
                // Without a CAD control the upper rows are shrunk so that only the Fließwege grid
                // takes the space.
                Row1.Height = new GridLength(0);
                Row2.Height = new GridLength(0);
                Row2.Height = GridLength.Auto;
                FließwegeGridControl.Margin = new Thickness(-10, -20, -10, -10);
                result = SelectFließwege(_auslegungsErgebnis, vorselektierteFließwege, null);
            }
            return result;
        }

        private IEnumerable<int> SelectFließwege(
            IAuslegungsErgebnis auslegungsErgebnis,
            IEnumerable<int> vorselektierteFließwege,
            IFließwegCadSelectionController controller)
        {
            IEnumerable<ITeilstreckenFolge> selectedFließwegFolgen = null;

            var viewModel = new FließwegeAuswahlDialogViewModel(
                controller,
                auslegungsErgebnis,
                vorselektierteFließwege,
                _teilstreckenTabellenDependencies,
                _raumRepository);
            // Assigned before ShowDialog so that the bindings and Window_ContentRendered work
            // against this view model.
            DataContext = viewModel;
            Visibility = Visibility.Visible;
            CadFließwegAuswahlControl.Visibility = controller != null ? Visibility.Visible : Visibility.Collapsed;

            if (ShowDialog() == true)
            {
                // ToArray materialises the selection while the view model is still bound, before
                // DataContext is cleared.
                selectedFließwegFolgen = viewModel.SelectedFließwege.ToArray();
            }

            // Cleared whether the dialog was accepted or cancelled, which detaches the window's
            // bindings from the view model.
            DataContext = null;

            if (selectedFließwegFolgen == null)
            {
                // Null marks a cancelled dialog. An accepted but empty selection instead returns
                // an empty array.
                return null;
            }

            // Sequences for which TryGetLaufendeNummer returns no number are dropped. For example,
            // three selected sequences, one of them without a number, yield two numbers.
            return selectedFließwegFolgen
                   .Select(auslegungsErgebnis.TryGetLaufendeNummer)
                   .Where(nr => nr.HasValue)
                   .Select(nr => nr.Value)
                   .ToArray();
        }
    }
}

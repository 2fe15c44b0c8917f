/*
 * Dialog that builds a LayerTreeViewModel from the given drawing as its DataContext and gives the
 * LayerTree element keyboard focus when it loads.
 */
using System.Windows;
using Talrovel.Core.CadApi;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend.LayerTree;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs
{
    /// <summary>
    ///     Interaktionslogik für LayerTreeDialog.xaml
    /// </summary>
    public partial class LayerTreeDialog : TalrovelDialog
    {
        /// <summary>
        /// The this() call runs InitializeComponent before the view model is created and assigned.
        /// </summary>
        public LayerTreeDialog(IDrawing drawing)
            : this()
        {
            var viewModel = new LayerTreeViewModel(drawing);
            DataContext = viewModel;
        }

        public LayerTreeDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event handler; LayerTree is the element created by InitializeComponent from the XAML.
        /// </summary>
        private void DialogLoaded(object sender, RoutedEventArgs e)
        {
            LayerTree.Focus();
        }
    }
}

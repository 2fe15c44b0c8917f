/*
 * Code-behind that ties the dialog's list and button to an IsometryViewModel. The constructor
 * taking a view model stores it and makes it the data context for the bindings. A double click on
 * the list runs the view model's OK command, and the button resets the section lengths.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.Isometric.Ui.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Isometric.Ui.Views
{
    /// <summary>
    ///     Interaction logic for IsometryDialog.xaml
    /// </summary>
    public partial class IsometryDialog : TalrovelDialog
    {
        public IsometryDialog()
        {
            InitializeComponent();
        }

        public IsometryDialog(IsometryViewModel viewModel) : this()
        {
            ViewModel = viewModel;

            DataContext = ViewModel;
        }

        public IsometryViewModel ViewModel { get; private set; }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Confirms whichever system is selected at that moment; the command receives no
            // parameter.
            ViewModel.OkCommand.Execute(null);
        }

        private void OnDefaultValues(object sender, RoutedEventArgs e)
        {
            ViewModel?.SectionLengths?.SetDefaults();
        }
    }
}

/*
 * Drop-down selection dialog that keeps its state in a ComboBoxSelectionViewModel set as
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Common.WpfTelerik.Dialogs
{
    public partial class ComboBoxDialog : TalrovelDialog
    {
        public ComboBoxDialog()
        {
            InitializeComponent();
        }

        public ComboBoxDialog(ComboBoxSelectionViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Throws if DataContext holds another type, and is null while no DataContext is set.
        /// </summary>
        internal ComboBoxSelectionViewModel ViewModel => 
            (ComboBoxSelectionViewModel)DataContext;
    }
}

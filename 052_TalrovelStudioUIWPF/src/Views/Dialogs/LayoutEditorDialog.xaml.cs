/*
 * Dialog shell for layout editing. The view-model constructor stores the instance in ViewModel and
 * also makes it the DataContext.
 */
using Talrovel.Studio.Engine;
using Talrovel.Studio.UI.WPF.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs
{
    /// <summary>
    /// Interaktionslogik für LayoutEditorDialog.xaml
    /// </summary>
    public partial class LayoutEditorDialog : TalrovelDialog
    {
        /// <summary>
        ///  default Kontruktor
        /// </summary>
        public LayoutEditorDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Ctor
        /// </summary>
        public LayoutEditorDialog(LayoutEditorViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
            this.DataContext = viewModel;
        }

        /// <summary>
        /// Kept separately from DataContext, so it stays the passed instance even if DataContext
        /// changes later. After the parameterless constructor it is null.
        /// </summary>
        public LayoutEditorViewModel ViewModel { get; private set; }
    }
}

/*
 * Dialog shell for a TrassenLayoutEditorViewModel. The second constructor stores it as
 * DataContext, and ViewModel casts DataContext back, returning null when nothing is set and
 * throwing on another type.
 */
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs
{
    /// <summary>
    ///     Interaktionslogik für TrassenLayoutEditorDialog.xaml
    /// </summary>
    public partial class TrassenLayoutEditorDialog : TalrovelDialog
    {
        public TrassenLayoutEditorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs this() first so InitializeComponent loads the XAML.
        /// </summary>
        public TrassenLayoutEditorDialog(TrassenLayoutEditorViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }

        public TrassenLayoutEditorViewModel ViewModel => (TrassenLayoutEditorViewModel) DataContext;
    }
}

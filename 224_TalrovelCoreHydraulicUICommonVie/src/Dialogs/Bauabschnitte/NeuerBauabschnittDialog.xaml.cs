/*
 * Code-behind for a dialog that creates a new Bauabschnitt. The view model passed to the
 * constructor is kept in ViewModel and also bound as DataContext.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Bauabschnitte;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Bauabschnitte
{
    /// <summary>
    /// Interaktionslogik für NeuerBauabschnittDialog.xaml
    /// </summary>
    public partial class NeuerBauabschnittDialog : TalrovelDialog
    {
        public NeuerBauabschnittDialog()
        {
            InitializeComponent();
        }

        public NeuerBauabschnittDialog(NeuerBauabschnittDialogViewModel viewModel) : this()
        {
            ViewModel = viewModel;
            DataContext = viewModel;
        }

        /// <summary>
        /// Only the second constructor sets this, so it stays null after the parameterless one and
        /// does not follow later DataContext changes.
        /// </summary>
        public NeuerBauabschnittDialogViewModel ViewModel { get; private set; }
    }
}

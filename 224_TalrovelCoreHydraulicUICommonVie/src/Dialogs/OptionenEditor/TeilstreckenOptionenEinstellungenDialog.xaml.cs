using System;
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Common.Views.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor
{
    public partial class TeilstreckenOptionenEinstellungenDialog : TalrovelDialog, IDisposable
    {
        public TeilstreckenOptionenEinstellungenDialog()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
        }

        public TeilstreckenOptionenEinstellungsDialogViewModel ViewModel => (TeilstreckenOptionenEinstellungsDialogViewModel)DataContext;

        /// <summary>
        /// Binds the insulation picker to its own view model first and hands the same instance to
        /// the main view model, so both work on one selection.
        /// </summary>
        public TeilstreckenOptionenEinstellungenDialog(TeilstreckenOptionenEinstellungsDialogViewModel teilstreckenOptionenEinstellungsDialogViewModel, DämmstoffAuswahlDialogViewModel dämmstoffAuswahlDialogViewModel) : this()
        {
            AuswahlControl.DataContext = dämmstoffAuswahlDialogViewModel;
            teilstreckenOptionenEinstellungsDialogViewModel.DämmstoffAuswahlDialogViewModel = dämmstoffAuswahlDialogViewModel;
            // The dialog's DataContext is set last; the picker's DataContext was set explicitly,
            // so it does not inherit this one.
            DataContext = teilstreckenOptionenEinstellungsDialogViewModel;


            // Das Control hat ein DataContext von dieser Klasse. Das muss von außen geändert werden, um die anderen Daten zu sehen.

        }

        /// <summary>
        /// Clearing DataContext after the dialog closes releases the bindings to the view model.
        /// </summary>
        public void Dispose()
        {
            // Nach dem Beenden des Dialoges wird der DataContext gelöscht.
            DataContext = null;
        }
    }
}

/*
 * Abstract base for dialogs that set the Dämmung per Gewerktyp, where each subclass supplies the
 * Dämmstoff selection view model. ShowDialog expects DataContext to already hold a
 * TeilstreckenOptionenEinstellungsDialogViewModel. It fills that view model with a fresh Dämmstoff
 * view model, the option entries and the norm name, initialises it and then shows the window
 * modally.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Ein Dialog, um die Dämmung für einen Gewerktyp einzustellen.
    /// </summary>
    public abstract class TeilstreckenOptionenEinstellungsDialog : TalrovelDialog, IGewerkspezifischerTeilstreckenOptionenEinstellungsDialog
    {
        /// <summary>
        /// Die Erstellung des Dämmstoff-Auswahl-ViewModels muss von der Ableitung übernommen werden.
        /// </summary>
        protected abstract DämmstoffAuswahlDialogViewModel ErzeugeDämmstoffAuswahlDialogViewModel();

        /// <inheritdoc />
        public TeilstreckenOptionenEinstellungsDialogViewModel ViewModel => (TeilstreckenOptionenEinstellungsDialogViewModel)DataContext;

        /// <inheritdoc />
        public ITeilstreckenTypSpezifischeOptionen TeilstreckenTypSpezifischeOptionen { get; set; }

        /// <inheritdoc />
        public bool ShowDialog(List<ITeilstreckenTypSpezifischeOptionViewModel> teilstreckenTypSpezifischeOptionViewModels, string dämmNormName)
        {
            ViewModel.DämmstoffAuswahlDialogViewModel = ErzeugeDämmstoffAuswahlDialogViewModel();

            ViewModel.TeilstreckenTypSpezifischeOptionViewModels = teilstreckenTypSpezifischeOptionViewModels;

            ViewModel.SelectedDämmNormName = dämmNormName;
            // Runs after all three assignments so that initialisation sees the new values.
            ViewModel.Initialize();
            // A null dialog result counts as not accepted, just like false.
            return ShowDialog() == true;
        }
    }
}

/*
 * Resets the heating-load provider after the user confirms with OK that all entered data will be
 * lost. The adapter enables the command only while the heating load runs as a Grundriss drawing.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Heizlast.Commands
{
    [CommandRegistration("ResetHeatingLoad", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class ResetHeizlastCommand : HeizlastCommand
    {
        private readonly IMessageBox _messageBox;

        public ResetHeizlastCommand(IMessageBox messageBox)
        {
            _messageBox = messageBox;
        }

        public override void ExecuteNonInteractive()
        {
            // Precondition: HeizlastGewerkViewModelAlt is non-null, which the inherited CanExecute
            // requires.
            HeizlastGewerkViewModelAlt.HeizlastProvider.Reset();
        }
        public override bool GetUserInput()
        {
            // Any result other than OK returns false, and nothing is reset.
            return _messageBox.Show("Alle erfassten Daten gehen verloren! Weiter?", "Frage", TalrovelMessageBoxButton.OKCancel,
                    TalrovelMessageBoxImage.Information, TalrovelMessageBoxResult.OK) ==
                TalrovelMessageBoxResult.OK;
        }
    }
}

/*
 * Base of the commands that capture the drawn building for the heat-load program (written from its subclasses, the
 * commands that generate floors and ceilings): the rooms or storeys chosen (handles joined with "|"; the command's
 * first argument when it is replayed) are captured by the subclass's Erfasse into the drawing's heat-load messages (the
 * building data it sends are those of the drawing's project data, which the DHCI provider holds); a capture that
 * reports errors is told with a message box.
 */
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.ProjectDataStore;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Heizlast.Commands
{
    public abstract class ErfasseHeizlastCommand : HeizlastCommand
    {
        private readonly IMessageBox _messageBox;

        protected ErfasseHeizlastCommand(IMessageBox messageBox, IProjectDataStore projectDataStore)
        {
            _messageBox = messageBox;
        }

        public string SelectedEtagenRaumHandles { get; set; }

        public IMessageCollection MessageCollection => HaustechnikToolbarViewModel.HeizlastMessages;

        public override void OnStartingCommand()
        {
            base.OnStartingCommand();
            SelectedEtagenRaumHandles = GetCommandArgs(1);
        }

        public override void ExecuteNonInteractive()
        {
            MessageCollection.Clear();
            Erfasse();
        }

        public override void ShowResults()
        {
            if (MessageCollection.Any(message => message.Level == MessageLevel.Error))
            {
                _messageBox.Show("Bei der Erfassung sind Fehler aufgetreten. Bitte Meldungsfenster beachten.", "Erfassung", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.OK);
            }
        }

        protected abstract void Erfasse();
    }
}

/*
 * Lets the user pick one drawing object with a pick box and shows its selection handle in a
 * message box. If the pick returns null, GetUserInput returns false and nothing is shown.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Zeigt das Handle eines ausgewählten Zeichnungsobjekts an
    /// </summary>
    [CommandRegistration("ShowHandle", Hidden = true)]
    public class ShowHandleCommand : CadEntityCommand
    {
        private readonly IMessageBox _messageBox;
        private string _handle;

        public ShowHandleCommand(IMessageBox messageBox)
        {
            _messageBox = messageBox;
        }

        public override bool GetUserInput()
        {
            var entity = CadDocument.UserActions.StartPickBoxSelection("Entity?");
            if (entity == null)
            {
                return false;
            }
            // The handle is captured during input, and ExecuteNonInteractive only displays this
            // stored string.
            _handle = entity.SelectionHandle;
            return true;
        }

        public override void ExecuteNonInteractive()
        {
            _messageBox.Show($"Handle: {_handle}", "Information", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Information);
        }
    }
}

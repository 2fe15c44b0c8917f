/*
 * Command that asks the user for nothing and builds a fresh views manager dialog on every run,
 * then shows it.
 */
using Talrovel.Studio.CadApi.PelneFen.Gui.Einstellungen;

namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen
{
    public class ShowViewsManagerCommand : PelneFenCommand
    {
        public override void ExecuteNonInteractive()
        {
            ViewsManagerDialog dialog = new ViewsManagerDialog();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Asks for no input and leaves Cancel as it was passed in.
        /// </summary>
        public override void GetUserInput(ref bool Cancel)
        {
            
        }
    }
}

/*
 * Command that asks the user for nothing and builds a fresh group manager dialog on every run,
 * then shows it.
 */
using Talrovel.Studio.CadApi.PelneFen.Gui.Einstellungen;

namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen
{
    public class ShowGroupsManagerCommand : PelneFenCommand
    {
        public override void ExecuteNonInteractive()
        {
            GroupManagerDialog dialog = new GroupManagerDialog();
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

/*
 * Declares the command class registered as "_Undo", which derives directly from StudioCommand
 * rather than CadApiCommand. For that reason it supplies its own CanExecute, which answers true
 * for any parameter. It also exposes a CadDocument property.
 */
using System.ComponentModel.Composition;
using Talrovel.Studio.CadApi.Commands.Support;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.DomainSepcificApi;
using Talrovel.Studio.CadApi.Helper.Level1.Naming;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Macro;
using Talrovel.Studio.Engine.DialogSenderService_;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bearbeiten
{
    [CommandRegistration("_Undo")]
    public class UndoCommand : StudioCommand
    {
        #region Properties
        /// <summary>
        /// The getter returns null on every read, so any code that dereferences CadDocument
        /// receives a null reference.
        /// </summary>
        public ICadDocument CadDocument { get { return null; } }
        #endregion

        #region Overrides of StudioCommand

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void ExecuteNonInteractive()
        {

        }

        /// <summary>
        /// The ref Cancel flag is never written here, so the caller's value is returned unchanged.
        /// </summary>
        public override void GetUserInput(ref bool Cancel)
        {
            
        }

        #endregion
    }
}

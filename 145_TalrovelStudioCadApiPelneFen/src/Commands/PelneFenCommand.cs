/*
 * Base for the PelneFen commands: it stores the view model LorviRenContext holds when the command
 * is constructed. It receives the active document through Unity property injection and exposes
 * that document's CAD document. Subclasses put their work in GetUserInput and inherit an empty
 * ExecuteNonInteractive.
 */
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Studio.CadApi.DocumentHandling;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.CadApi.PelneFen.Commands
{
    public abstract class PelneFenCommand : StudioCommand
    {
        protected PelneFenCommand()
        {
            // Captured once, at construction; a later change of LorviRenContext's view model does
            // not reach an existing command, and the field is null if no view model existed yet.
            this.PelneFenViewModel = LorviRenContext.Instance.ViewModel;
        }

        /// <summary>
        /// Document must implement IDwgDocument; otherwise the as-cast yields null and reading this
        /// property throws NullReferenceException.
        /// </summary>
        public ICadDocument CadDocument
        {
            get { return (Document as IDwgDocument).CadDocument; }
        }

        protected PelneFenViewModel PelneFenViewModel { get; set; }

        /// <summary>
        /// Filled by the Unity container after construction, so it is still null inside the
        /// constructor.
        /// </summary>
        [Dependency]
        public IDocument Document { get; set; }

        /// <summary>
        /// Checks the context's current view model, not the stored one.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return LorviRenContext.Instance.ViewModel != null;
        }

        public override void ExecuteNonInteractive()
        {
        }
    }
}

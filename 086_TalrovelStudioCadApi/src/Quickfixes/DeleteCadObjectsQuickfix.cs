/*
 * Quick fix offered for InvalidCadObjectException, labelled "Löschen". It erases the target's
 * objects from the injected document and can run only after a target has supplied at least one
 * handle.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Studio.CadApi.DocumentHandling;
using System.Linq;
using Teigha.DatabaseServices;

namespace Talrovel.Studio.CadApi.Quickfixes
{
    [ApplyQuickfixToAttribute(typeof(InvalidCadObjectException))]
    internal class DeleteCadObjectsQuickfix : CadObjectsQuickfix
    {
        private readonly ICadDocument _cadDocument;

        public DeleteCadObjectsQuickfix(ICadDocument cadDocument) : base("Löschen", "Löscht die fehlerhaften Zeichnungsobjekte", null)
        {
            _cadDocument = cadDocument;
            DeletesMessage = true;
        }

        public override void Execute(object parameter)
        {
            // With no handles, nothing is erased and the base Execute is skipped too.
            if (CadHandles.Any())
            {
                _cadDocument.CadObjects.Erase(CadHandles); 
                // The base step runs only after the erase has returned.
                base.Execute(parameter); 
            }
        }


        public override bool CanExecute(object parameter)
        {
            // Checking for handles first keeps the fix disabled until SetTargetFromObject has
            // found a handle, whatever the base class would decide.
            if (!CadHandles.Any()) return false;

            return base.CanExecute(parameter);
        }
    }
}

/*
 * Quick fix offered for InvalidCadObjectException, labelled "Anzeigen". It marks the target's
 * objects through the display service with a large selection outline, then runs the base
 * execution.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.Services;
using Talrovel.Studio.CadApi.Services;
using Teigha.DatabaseServices;

namespace Talrovel.Studio.CadApi.Quickfixes
{
    [ApplyQuickfixToAttribute(typeof(InvalidCadObjectException))]
    internal class ShowCadObjectsQuickfix : CadObjectsQuickfix
    {
        private readonly ICadObjectAnzeigeService _cadObjectAnzeigeService;

        public ShowCadObjectsQuickfix(ICadObjectAnzeigeService cadObjectAnzeigeService) : base("Anzeigen", "Markiert die CAD Objekte", null)
        {
            _cadObjectAnzeigeService = cadObjectAnzeigeService;
        }

        public override void Execute(object parameter)
        {
            // Unlike the delete fix, this calls Show even when CadHandles is empty, and it keeps
            // the inherited CanExecute.
            _cadObjectAnzeigeService.Show(CadHandles, null, SelectionThickness.Large, true);
            base.Execute(parameter);
        }
    }
}

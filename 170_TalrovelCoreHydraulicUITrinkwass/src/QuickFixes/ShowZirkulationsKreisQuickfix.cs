/*
 * Quick fix that shows the circulation circuit named by an InvalidZirkulationsKreisException as an
 * error in the view. Either the display service is injected, or it is built from a selection
 * service. Execute calls the ShowError extension, which shows all sections of the circuit zoomed
 * in and treated as one flow path. SetTargetFromObject must set ZirkulationsKreis before Execute.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.QuickFixes
{
    [ApplyQuickfixTo(typeof(InvalidZirkulationsKreisException))]
    class ShowZirkulationsKreisQuickfix : QuickFix
    {
        private readonly IBauteilAnzeigeService _bauteilAnzeigeService;
        public IZirkulationsKreis ZirkulationsKreis { get; private set; }

        /// <summary>
        /// Unity picks this constructor when it resolves the quick fix.
        /// </summary>
        [InjectionConstructor]
        public ShowZirkulationsKreisQuickfix(IBauteilAnzeigeService bauteilAnzeigeService)
            : this()
        {
            _bauteilAnzeigeService = bauteilAnzeigeService;
        }

        public ShowZirkulationsKreisQuickfix(IComponentSelectionService componentSelectionService)
            : this()
        {
            _bauteilAnzeigeService = new BauteilAnzeigeService(componentSelectionService);
        }

        private ShowZirkulationsKreisQuickfix()
            : base("Anzeigen", "Zeigt den Zirkulationskreis an")
        {
            SortId = 0;
        }



        public override void SetTargetFromObject(object exception)
        {
            var message = exception as InvalidZirkulationsKreisException;
            // Any other exception type leaves ZirkulationsKreis as it was, which is null before
            // the first successful call.
            if (message != null)
                ZirkulationsKreis = message.ZirkulationsKreis;
        }

        public override void Execute(object parameter)
        {
            _bauteilAnzeigeService.ShowError(ZirkulationsKreis);
            base.Execute(parameter);
        }
    }
}

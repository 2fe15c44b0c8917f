/*
 * Quick fix that shows the ring pipe named by an InvalidRingleitungException as an error in the
 * view. The public constructors either receive both services or build the display service from the
 * selection service. Both chain to the private constructor, which sets the caption and SortId.
 * SetTargetFromObject must store the ring pipe before Execute, which needs it and the selection
 * service.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Microsoft.Practices.Unity;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.QuickFixes
{
    [ApplyQuickfixTo(typeof(InvalidRingleitungException))]
    class ShowRingleitungQuickfix : QuickFix
    {
        private readonly IBauteilAnzeigeService _bauteilAnzeigeService;
        private readonly IComponentSelectionService _componentSelectionService;

        public Ringleitung Ringleitung { get; private set; }

        /// <summary>
        /// Unity resolves the quick fix through this constructor, passing both services.
        /// </summary>
        [InjectionConstructor]
        public ShowRingleitungQuickfix(IBauteilAnzeigeService bauteilAnzeigeService, IComponentSelectionService componentSelectionService)
            : this()
        {
            _bauteilAnzeigeService = bauteilAnzeigeService;
            _componentSelectionService = componentSelectionService;
        }

        /// <summary>
        /// Used without the container, this constructor builds the display service on top of the
        /// same selection service.
        /// </summary>
        public ShowRingleitungQuickfix(IComponentSelectionService componentSelectionService) : this()
        {
            _componentSelectionService = componentSelectionService;
            _bauteilAnzeigeService = new BauteilAnzeigeService(componentSelectionService);
        }

        private ShowRingleitungQuickfix()
            : base("Anzeigen", "Zeigt die Ringleitung an")
        {
            SortId = 0;
        }



        public override void SetTargetFromObject(object exception)
        {

            var message = exception as InvalidRingleitungException;
            // An exception of another type leaves Ringleitung unchanged, which is null if no
            // earlier call set it.
            if (message != null)
                Ringleitung = message.Ringleitung;
        }

        public override void Execute(object parameter)
        {
            // In the calculation perspective only the last Teilstrecke is highlighted, otherwise
            // all of them. Last() throws if the ring pipe has no sections.
            var visibelStreckenteile = _componentSelectionService.IsCalculationPerspectiveActive() ? new[] { Ringleitung.Teilstrecken.Last() } : Ringleitung.Teilstrecken;
            _bauteilAnzeigeService.ShowError(visibelStreckenteile);

            base.Execute(parameter);
        }
    }
}

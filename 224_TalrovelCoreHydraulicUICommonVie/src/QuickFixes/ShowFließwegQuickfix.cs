/*
 * Quickfix that shows the flow path carried by an InvalidFließwegException. SetTargetFromObject
 * stores the flow path and, for an InvalidFließwegUndTeilstreckeException, renames the entry so it
 * differs from the section quickfix attached to the same exception. Execute passes the stored flow
 * path to IBauteilAnzeigeService.ShowError and then runs the base action.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes
{
    [ApplyQuickfixTo(typeof(InvalidFließwegException))]
    internal class ShowFließwegQuickfix : QuickFix
    {
        private readonly IBauteilAnzeigeService _bauteilAnzeigeService;

        public IFließweg Fließweg { get; private set; }

        /// <summary>
        /// Unity picks this constructor, while the other one wraps an IComponentSelectionService in
        /// a new BauteilAnzeigeService. Both set SortId 0 through the private constructor.
        /// </summary>
        [InjectionConstructor]
        public ShowFließwegQuickfix(IBauteilAnzeigeService bauteilAnzeigeService) 
            : this()
        {
            _bauteilAnzeigeService = bauteilAnzeigeService;
        }

        public ShowFließwegQuickfix(IComponentSelectionService componentSelectionService) 
            : this()
        {
            _bauteilAnzeigeService = new BauteilAnzeigeService(componentSelectionService);
        }

        private ShowFließwegQuickfix() 
            : base("Anzeigen", "Zeigt den Fließweg an", null)
        {
            SortId = 0;
        }

        public override void SetTargetFromObject(object exception)
        {
            if (exception is InvalidFließwegException invalidFließweg)
            {
                Fließweg = invalidFließweg.Fließweg;
            }
            // This check is independent of the first one, so an exception matching both gets the
            // flow path and the new text.
            if (exception is InvalidFließwegUndTeilstreckeException)
            {
                // Das andere Quickfix
                // zeigt die Teilstrecken an und somit doppeln sich die
                // Texte. Wir überschreiben an dieser Stelle den
                // Text.
                Text = "Fließweg";
            }
        }

        public override void Execute(object parameter)
        {
            // Fließweg stays null if SetTargetFromObject never saw an InvalidFließwegException.
            _bauteilAnzeigeService.ShowError(Fließweg);
            base.Execute(parameter);
        }
    }
}

/*
 * Quickfix that shows either the sections named by an InvalidTeilstreckenException or the single
 * section of an InvalidFließwegUndTeilstreckeException. SetTargetFromObject fills Teilstrecken and
 * the flag saying whether they belong to one flow path. Execute hands both to
 * IBauteilAnzeigeService.ShowError and then runs the base action. For the combined exception, this
 * quickfix sits next to the flow-path quickfix, and both rename themselves so their texts differ.
 */
using System.Collections.Generic;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes
{
    [ApplyQuickfixTo(typeof(InvalidTeilstreckenException))]
    [ApplyQuickfixTo(typeof(InvalidFließwegUndTeilstreckeException))]
    internal class ShowTeilstreckenQuickfix : QuickFix
    {
        private readonly IBauteilAnzeigeService _bauteilAnzeigeService;

        public IEnumerable<Teilstrecke> Teilstrecken { get; private set; }

        /// <summary>
        /// Passed unchanged to ShowError as handlesBelongToSameFlowPath. Because it is public, a
        /// caller can change it after SetTargetFromObject.
        /// </summary>
        public bool? NurTeilstreckenEinesFließwegs { get; set; }

        /// <summary>
        /// Unity picks this constructor, while the other one wraps an IComponentSelectionService in
        /// a new BauteilAnzeigeService. Both set SortId 0 through the private constructor.
        /// </summary>
        [InjectionConstructor]
        public ShowTeilstreckenQuickfix(IBauteilAnzeigeService bauteilAnzeigeService) 
            : this()
        {
            _bauteilAnzeigeService = bauteilAnzeigeService;
        }

        public ShowTeilstreckenQuickfix(IComponentSelectionService componentSelectionService) 
            : this()
        {
            _bauteilAnzeigeService = new BauteilAnzeigeService(componentSelectionService);
        }

        private ShowTeilstreckenQuickfix() 
            : base("Anzeigen", "Zeigt die Teilstrecke an", null)
        {
            SortId = 0;
        }

        public override void SetTargetFromObject(object exception)
        {
            if (exception is InvalidTeilstreckenException invalidTeilstrecken)
            {
                Teilstrecken = invalidTeilstrecken.Teilstrecken;
                NurTeilstreckenEinesFließwegs = invalidTeilstrecken.NurTeilstreckenEinesFließwegs;
            }
            // This check runs after the first one, so for an exception matching both, the one
            // named section and the value true replace what was taken above.
            if (exception is InvalidFließwegUndTeilstreckeException invalidFließwegUndTeilstrecke)
            {
                // Das andere Quickfix
                // zeigt den gesamten Fließweg an und somit doppeln sich die
                // Texte. Wir überschreiben an dieser Stelle den
                // Text.
                Text = "Teilstrecke";

                Teilstrecken = new [] { invalidFließwegUndTeilstrecke.Teilstrecke };
                NurTeilstreckenEinesFließwegs = true;
            }
        }

        public override void Execute(object parameter)
        {
            // Both values stay null if neither exception type matched.
            _bauteilAnzeigeService.ShowError(Teilstrecken, NurTeilstreckenEinesFließwegs);
            base.Execute(parameter);
        }
    }
}

/*
 * Resets an invalid section property on the sections listed by the solution. Initialize parses the
 * kind from the "invalidTeilstreckenMerkmal" parameter and sets text and description. Execute
 * picks the sections by TeilstreckenId from the "sections" parameter and, for a single match,
 * focuses the drawing on it. It then clears the property on each section and reports them all to
 * the DPNI UI together. Only one kind, DeaktiviereFestgelegterTeilstreckenTyp, is handled.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Dpni.Implementation.Solutions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
    [ApplyQuickfixToAttribute("ResetInvalidTeilstreckenMerkmal", false)]
    internal class InvalidTeilstreckenMerkmalQuickFix : QuickFix
    {
        private readonly Func<Teilstrecke[]> _teilstreckenGetter;
        private readonly IComponentSelectionService _componentSelectionService;
        private readonly DpniUiBase _dpniUiBase;
        private InvalidTeilstreckenMerkmal _invalidTeilstreckenMerkmal;
        private string _text;
        private string _description;

        public InvalidTeilstreckenMerkmalQuickFix(Func<Teilstrecke[]> teilstreckenGetter, IComponentSelectionService componentSelectionService, DpniUiBase dpniUiBase)
        {
            _teilstreckenGetter = teilstreckenGetter;
            _componentSelectionService = componentSelectionService;
            _dpniUiBase = dpniUiBase;
        }

        public override string Text => _text;
        public override string Description => _description;

        public override void Initialize(ISolution solution)
        {
            base.Initialize(solution);
            // Any other kind throws here, so a new enum value needs a case in this switch and in
            // ResetTeilstreckenMerkmal.
            _invalidTeilstreckenMerkmal = DpniConverter.InvalidTeilstreckenMerkmalFromString(GetSolutionParameter("invalidTeilstreckenMerkmal"));
            switch (_invalidTeilstreckenMerkmal)
            {
                case InvalidTeilstreckenMerkmal.DeaktiviereFestgelegterTeilstreckenTyp:
                    _text = Properties.Resources.InvalidTeilstreckenMerkmalQuickFix_Teilstreckentyp_zurücksetzen;
                    _description = Properties.Resources.InvalidTeilstreckenMerkmalQuickFix_Setzt_den_Typ_der_Teilstrecke_auf_den_berechneten_Wert_zurück;
                    break;
                default:
                    throw new ArgumentException($"{nameof(Initialize)}: Implementierung für '{_invalidTeilstreckenMerkmal}' fehlt.");
            }
        }

        public override void Execute(object parameter)
        {
            // Unlike the component quick fixes, matching uses section ids from "sections" and
            // compares them with TeilstreckenId, not with component ids.
            var teilstreckenIds = Converter.IdsFromString(GetSolutionParameter("sections"));
            var invalidTeilstrecken = _teilstreckenGetter()
                .Where(s => teilstreckenIds.Contains(s.TeilstreckenId))
                .ToArray();

            if (invalidTeilstrecken.Length == 1)
            {
                // For a single section, every component with a non-empty ObjectId is selected and
                // zoomed to. Components without an id are skipped, so the selection service
                // receives only non-empty ids.
                var objectIds = invalidTeilstrecken.First().Bauteile
                    .Where(bt => !string.IsNullOrEmpty(bt.ObjectId))
                    .Select(bt => bt.ObjectId).ToArray();
                _componentSelectionService.SetSelectedHandles(objectIds);
                _componentSelectionService.ZoomHandles(objectIds);
            }
            foreach (var teilstrecke in invalidTeilstrecken)
            {
                ResetTeilstreckenMerkmal(teilstrecke, _invalidTeilstreckenMerkmal);
            }
            // Notification goes through the section handler rather than the component one, with
            // the same true, false flags as the component property quick fix.
            _dpniUiBase.HandleTeilstreckenPropertyChanged(invalidTeilstrecken, true, false);
            HasProblemBeenSolved = true;
        }

        private void ResetTeilstreckenMerkmal(Teilstrecke teilstrecke, InvalidTeilstreckenMerkmal invalidTeilstreckenMerkmal)
        {
            switch (invalidTeilstreckenMerkmal)
            {
                case InvalidTeilstreckenMerkmal.DeaktiviereFestgelegterTeilstreckenTyp:
                    // Null removes the fixing. The section itself stays in the array and is still
                    // reported in the change notification.
                    teilstrecke.Merkmale.FestgelegterTeilstreckenTyp = null;
                    break;
                default:
                    throw new ArgumentException($"{nameof(ResetTeilstreckenMerkmal)}: Implementierung für '{invalidTeilstreckenMerkmal}' fehlt.");

            }


        }
    }
}

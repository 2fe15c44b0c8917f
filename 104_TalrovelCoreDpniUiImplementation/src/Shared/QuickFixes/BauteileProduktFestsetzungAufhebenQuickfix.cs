/*
 * Clears the fixed product of the components listed in the solution's "ids" parameter. Execute
 * collects the components of every section from the supplied getter and keeps those whose ObjectId
 * is listed. It then removes both product fixings from each and reports all changed components to
 * the DPNI UI in one call.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
    [ApplyQuickfixToAttribute("ResetComponentProduct", false)]
    internal class BauteileProduktFestsetzungAufhebenQuickfix : QuickFix
    {
        private readonly Func<Teilstrecke[]> _allSections;
        private readonly DpniUiBase _dpniUiBase;

        public override string Text => Properties.Resources.BauteileProduktFestsetzungAufhebenQuickfix_Aufheben;
        public override string Description => Properties.Resources.BauteileProduktFestsetzungAufhebenQuickfix_Hebt_die_Produkt_Fixierung_auf;

        public BauteileProduktFestsetzungAufhebenQuickfix(Func<Teilstrecke[]> allSections, DpniUiBase dpniUiBase)
        {
            _allSections = allSections;
            _dpniUiBase = dpniUiBase;
        }

        public override void Execute(object parameter)
        {
            var teilstreckenIds = Converter.IdsFromString(GetSolutionParameter("ids"));
            // Distinct runs before the filter, so a component shared by two sections is reset and
            // reported only once. The getter is called at execution time, so the current section
            // list is used.
            var invalidBauteile = _allSections()
                .SelectMany(ts => ts.Bauteile)
                .Distinct()
                .Where(bt => teilstreckenIds.Contains(bt.ObjectId))
                .ToArray();
            foreach (var bauteil in invalidBauteile)
            {
                bauteil.Merkmale.FestgelegterDatanormLink = null;
                bauteil.Merkmale.FestgelegteProduktfolgeId = null;
            }
            // Both flags are true here, while the merkmal quick fixes pass false as the last one.
            // HasProblemBeenSolved is set even when no component matched.
            _dpniUiBase.HandleBauteilPropertyChanged(invalidBauteile, true, true);
            HasProblemBeenSolved = true;
        }
    }
}

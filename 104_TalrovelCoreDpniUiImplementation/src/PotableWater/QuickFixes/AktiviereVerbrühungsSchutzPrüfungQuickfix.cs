/*
 * Quick fix that turns on the scald-protection check for the mixing consumers named in the
 * message's "ids" parameter, then reports the changed components to the UI layer.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.QuickFixes
{
    [ApplyQuickfixTo("AktiviereVerbrühungsschutzPrüfung", false)]
    internal class AktiviereVerbrühungsSchutzPrüfungQuickfix : QuickFix
    {
        private readonly Func<Teilstrecke[]> _allSections;
        private readonly DpniUiBase _dpniUiBase;

        public AktiviereVerbrühungsSchutzPrüfungQuickfix(
            Func<Teilstrecke[]> allSections,
            DpniUiBase dpniUiBase)
        {
            _allSections = allSections;
            _dpniUiBase = dpniUiBase;
        }

        public override string Description => Resources.AktiviereVerbrühungsSchutzPrüfungQuickfix_Aktiviert_die_Verbrühungsschutz_Prüfung;

        public override void Execute(object? parameter)
        {
            // Ids that match no component are skipped without notice, as are components that lack
            // mixing-consumer characteristics.
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));
            // Distinct removes components that appear in several sections, so each one is updated
            // and reported once.
            var bauteile = _allSections()
                .SelectMany(ts => ts.Bauteile)
                .Distinct()
                .Where(bt => handles.Contains(bt.ObjectId) && bt.Merkmale is MischVerbraucherMerkmale)
                .ToArray();

            foreach (var mischVerbraucherMerkmale in bauteile.Select(b => b.Merkmale).OfType<MischVerbraucherMerkmale>())
                mischVerbraucherMerkmale.AufVerbrühschutzPrüfen = true;

            _dpniUiBase.HandleBauteilPropertyChanged(bauteile, true, true);
            // The problem counts as solved even when no component matched.
            HasProblemBeenSolved = true;
        }
    }
}

/*
 * Registers one creator per potable-water quick fix type. Each creator builds a new instance on
 * demand from the delegates and the DpniUiBase captured here. The section and design-result
 * getters are called only when a fix executes, so they read the state current at that moment.
 */
using System;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.QuickFixes
{
    public class PotableWaterQuickFixFactory : QuickFixFactory
    {
        public PotableWaterQuickFixFactory(Func<IAuslegungsErgebnis>? getAuslegungsErgebnis, DpniUiBase dpniUiBase, Func<Teilstrecke[]>? teilstreckenGetter)
        {
            // PwhVerbraucherIgnorierenQuickFix works on the design result; the other two fixes
            // work on the pipe sections.
            RegisterQuickFixCreator(typeof(PwhVerbraucherIgnorierenQuickFix), () => new PwhVerbraucherIgnorierenQuickFix(getAuslegungsErgebnis, dpniUiBase));
            RegisterQuickFixCreator(typeof(AktiviereVerbrühungsSchutzPrüfungQuickfix), () => new AktiviereVerbrühungsSchutzPrüfungQuickfix(teilstreckenGetter, dpniUiBase));
            RegisterQuickFixCreator(typeof(SetzeNutzungsArtQuickfix), () => new SetzeNutzungsArtQuickfix(teilstreckenGetter, dpniUiBase));
        }
    }
}

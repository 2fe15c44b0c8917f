/*
 * Sorts the cold-water (PWC) sections of a design result for the hygiene view: circulating
 * sections, sections that the design marks as flushed, and all others, which stagnate.
 */
using System;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>PWC-Hygiene: zirkulierende, gespülte und stagnierende Teilstrecken</summary>
    internal class PwcHygieneAnalyseRegel : TeilstreckenAnalyseRegel
    {
        public PwcHygieneAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.PwcHygieneAnalyseRegel_PWC_Hygiene, Resources.PwcHygieneAnalyseRegel_PWC_Hygiene_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            if (teilstrecke.IstZirkulierend)
                return new AnalyseGruppe(Resources.PwcHygieneAnalyseRegel_Zirkulierend) { SortableValue = 0, Color = Colors.Green };

            // IstGespült is written by the flushed-sections rule of the design; unset counts as not flushed.
            if (teilstrecke.AuslegungsFall?.GetTrinkwasserDaten().IstGespült == true)
                return new AnalyseGruppe(Resources.PwcHygieneAnalyseRegel_Gespült) { SortableValue = 1, Color = Colors.Yellow };

            return new AnalyseGruppe(Resources.PwcHygieneAnalyseRegel_Stagnierend) { SortableValue = 2, Color = Colors.Red };
        }

        protected override bool ShowInResult(Teilstrecke teilstrecke)
        {
            return base.ShowInResult(teilstrecke) && (teilstrecke.Medium == Medium.PWC || teilstrecke.Medium == Medium.KaltwasserZirkulation);
        }
    }
}

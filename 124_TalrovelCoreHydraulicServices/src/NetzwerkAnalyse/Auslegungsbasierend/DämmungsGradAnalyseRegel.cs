/*
 * Sorts sections into five bands by their insulation degree in percent (DämmungsGradNachNorm),
 * coloured from red for the lowest band to green for the highest. CalculateGrouping builds the
 * band table before any TryGetGruppe call. TryGetGruppe then picks the first band whose UpperLimit
 * is at least the section's value. Only sections that pass the base filter and have a length above
 * zero are analysed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Properties;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    public class DämmungsGradAnalyseRegel : TeilstreckenAnalyseRegel
    {
        /// <summary>
        /// Set by CalculateGrouping; TryGetGruppe would throw NullReferenceException if it ran
        /// before that.
        /// </summary>
        private List<AnalyseGroupInfo> _groupInfos;

        public DämmungsGradAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.BauteilAnalyseRegelnName_Dämmungsgrade, Resources.BauteilAnalyseRegelnName_Dämmungsgrade_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        protected override void CalculateGrouping(IEnumerable<Teilstrecke> relevanteTeilstrecken)
        {
            // The bands must stay in rising order, because First picks the first limit that fits.
            // The double.MaxValue band catches any larger finite value.
            _groupInfos = new List<AnalyseGroupInfo>()
            {
                new AnalyseGroupInfo(){UpperLimit = 75, Farbe = Colors.Red, LegendenText = "< 75 %"},
                new AnalyseGroupInfo(){UpperLimit = 90, Farbe = Colors.Tomato, LegendenText = "< 90 %"},
                new AnalyseGroupInfo(){UpperLimit = 100,Farbe = Colors.Yellow, LegendenText = "90-100 %"},
                new AnalyseGroupInfo(){UpperLimit = 110,Farbe = Colors.GreenYellow, LegendenText = "100-110 %"},
                new AnalyseGroupInfo(){UpperLimit = double.MaxValue,Farbe = Colors.Green, LegendenText = "> 110 %"},
            };
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            // Example: 95 % fails 75 and 90 but fits 100, so it gets "90-100 %", index 2 and
            // yellow. Value throws InvalidOperationException when the section has no insulation
            // degree.
            AnalyseGroupInfo analyseGroupInfo = _groupInfos.First((dg) => dg.UpperLimit >= teilstrecke.Dämmung.DämmungsGradNachNorm.Value.InProzent);
            return new AnalyseGruppe(analyseGroupInfo.LegendenText)
            {
                SortableValue = _groupInfos.IndexOf(analyseGroupInfo),
                Color = analyseGroupInfo.Farbe
            };
        }

        protected override bool ShowInResult(Teilstrecke teilstrecke)
        {
            if (base.ShowInResult(teilstrecke))
            {
                return teilstrecke.Länge > Länge.Zero;
            }

            return false;
        }
    }
}

/*
 * Groups sections by the nominal diameter of their pipe. Each group is named "DN" followed by the
 * number, sorted by that number and coloured from a fixed table. Sections with no Rohr are left
 * out. For example, Nennweite 25 gives the group "DN25" with sort value 25 and the table entry for
 * 25.
 */
using System;
using System.Windows.Media;

using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Properties;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    public class NennweitenAnalyseRegel : TeilstreckenAnalyseRegel
    {
        public NennweitenAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) 
            : base(Resources.BauteilAnalyseRegelnName_Nennweiten, Resources.BauteilAnalyseRegelnName_Nennweiten_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            if (teilstrecke.Rohr == null)
            {
                return null;
            }

            int nennweite = teilstrecke.Rohr.Nennweite;
            // The sort value is the diameter itself, so groups come out in numeric order, with
            // DN100 after DN80, and not in text order.
            return new AnalyseGruppe("DN" + nennweite)
            {
                SortableValue = nennweite,
                Color = GetColor(nennweite)
            };
        }

        /// <summary>
        /// Returns null for any diameter not listed here, so such a group has no fixed colour of
        /// its own.
        /// </summary>
        private static Color? GetColor(int nennweite)
        {
            switch (nennweite)
            {
                case 10: return Color.FromRgb(255, 217, 102);
                case 12: return Color.FromRgb(0, 255, 0);
                case 15: return Color.FromRgb(0, 204, 0);
                case 20: return Color.FromRgb(0, 128, 0);
                case 25: return Color.FromRgb(0, 176, 240);
                case 32: return Colors.Blue;
                case 40: return Color.FromRgb(0, 0, 102);
                case 50: return Colors.Red;
                case 56: return Colors.PowderBlue;
                case 60: return Color.FromRgb(255, 51, 204);
                case 65: return Color.FromRgb(204, 0, 204);
                case 70: return Color.FromRgb(18, 10, 203);
                case 80: return Color.FromRgb(255, 102, 0);
                case 90: return Color.FromRgb(201, 243, 159);
                case 100: return Color.FromRgb(112, 48, 160);
                case 125: return Color.FromRgb(204, 204, 0);
                case 150: return Color.FromRgb(165, 0, 33);
                case 200: return Color.FromRgb(102, 0, 51);
                case 300: return Color.FromRgb(244, 224, 202);
                default: return null;
            }
        }
    }
}

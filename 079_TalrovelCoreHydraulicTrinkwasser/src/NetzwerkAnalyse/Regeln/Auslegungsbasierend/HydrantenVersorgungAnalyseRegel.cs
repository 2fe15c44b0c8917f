/*
 * Sorts each pipe section into one of three fixed analysis groups according to the hydrant flow
 * rates in its sizing result. Sections whose sizing case holds no volume-flow details get no
 * group. The base class receives a label, a tooltip, the sizing result and an options getter. The
 * three groups are built once in the constructor, and the same instances are handed out for every
 * section.
 */
using System;
using System.Windows.Media;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Analyse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    class HydrantenVersorgungAnalyseRegel
        : TeilstreckenAnalyseRegel
    {
        private readonly AnalyseGruppe _din14462;
        private readonly AnalyseGruppe _din1988;
        private readonly AnalyseGruppe _typS;

        public HydrantenVersorgungAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.HydrantenVersorgungAnalyseRegel_Hydrantenversorgung,
                   Resources.HydrantenVersorgungAnalyseRegel_Hydrantenversorgung_ToolTip,
                   auslegungsErgebnis, optionsGetter)

        {
            // SortableValue runs 0, 1, 2 in the same priority order that TryGetGruppe checks the
            // groups, so the order in which they are created here does not matter.
            _din14462 = new AnalyseGruppe("DIN 14462")
            {
                Color = Colors.Red,
                SortableValue = 0
            };


            _typS = new AnalyseGruppe("Typ S PWC")
            {
                Color = Colors.Orange,
                SortableValue = 1
            };


            _din1988 = new AnalyseGruppe("DIN 1988")
            {
                Color = Colors.ForestGreen,
                SortableValue = 2
            };

        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {

            // When the sizing case has no volume-flow details, the method returns null and the
            // section stays ungrouped.
            if (teilstrecke.AuslegungsFall.TryGetErgebnis(out ITeilstreckenVolumenstromDetails result))
            {
                // Type F or Type S hydrant flow takes precedence over Type S PWC flow. For
                // example, a section with both positive PWC flow and positive Type F flow lands in
                // DIN 14462.
                if (result.HydrantenVolumenstromTypF > Volumenstrom.Zero || result.HydrantenVolumenstromTypSHydr > Volumenstrom.Zero)
                {
                    return _din14462;
                }

                if (result.HydrantenVolumenstromTypSPwc > Volumenstrom.Zero)
                {
                    return _typS;
                }

                // A result whose three hydrant flows are all zero or below falls back to DIN 1988.
                return _din1988;
            }

            return null;
        }
    }
}

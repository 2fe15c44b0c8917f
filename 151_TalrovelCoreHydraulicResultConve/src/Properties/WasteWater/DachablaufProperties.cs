/*
 * Gathers roof-drain properties: flow figures for pressure-drainage sections, and the drained roof
 * area with its runoff coefficient. Flow figures are set only when the section is a
 * DruckentwässerungsTeilstrecke, and for any other section they stay null. The roof area is looked
 * up by the drain's area label in the drainage-area collection. The coefficient details are then
 * resolved from that area's coefficient id, with the custom coefficients passed to the lookup.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.WasteWater
{
    internal class DachablaufProperties
    {
        public DachablaufProperties(IEnumerable<CustomAbflussbeiwert> customAbflussbeiwerte,
            DachEntwässerungsObjekt dachEntwässerungsObjekt, IReadOnlyEntwässserungsflächenCollection entwässerungsflächenRepository, Teilstrecke teilstrecke)
        {
            //nur bei Druckentwässerung
            if (teilstrecke is DruckentwässerungsTeilstrecke druckEntwässerung)
            {
                // The start-up flow comes from the section's design case.
                AnlaufAbfluss = druckEntwässerung.AuslegungsFall.GetDruckentwässerungsAnlaufDaten().Volumenstrom;
                var istAbfluss = dachEntwässerungsObjekt.RegenwasserIstAbfluss;
                var sollAbfluss = dachEntwässerungsObjekt.RegenwasserSollAbfluss;

                // Deviation is actual minus target, for example 12 − 10 = 2, and it is null when
                // either value is missing.
                VolumenstromAbweichung = istAbfluss==null || sollAbfluss == null ? (Volumenstrom?)null : istAbfluss.Value - sollAbfluss.Value;

                if (istAbfluss != null && sollAbfluss != null)
                {
                    if (VolumenstromAbweichung != null)
                    {
                        // Ratio in percent of target: deviation / target * 100 + 100. Example:
                        // target 10, actual 12 gives 2 / 10 * 100 + 100 = 120 %. A zero target
                        // gives no finite ratio, so the ratio stays null.
                        var abweichung = VolumenstromAbweichung.Value / sollAbfluss.Value * 100 + 100;
                        if (!double.IsNaN(abweichung) && !double.IsInfinity(abweichung))
                            AnteilIstZuSollVolumenstrom = Verhältnis.FromProzent(abweichung);
                    }
                }
            }

            // The area lookup runs for every section type, unlike the flow figures above.
            Dachflächenbezeichung = dachEntwässerungsObjekt.DachablaufMerkmale.Entwässerungsflächenbezeichnung;
            if (!string.IsNullOrEmpty(Dachflächenbezeichung))
            {
                // The first roof area whose unique label equals the drain's label is taken, and
                // with no match the area and coefficient details stay null.
                Dachfläche = entwässerungsflächenRepository.Dachflächen.FirstOrDefault(df => df.EindeutigeBezeichnung == Dachflächenbezeichung);
                if (Dachfläche != null)
                {
                    // Details are set only when TryGet reports success, otherwise they are null.
                    AbflussbeiwertDetails = AbflussbeiwertUtils.TryGet(Dachfläche.AbflussBeiwertId, customAbflussbeiwerte, out var abflussBeiwert) ? abflussBeiwert : null;
                }
            }
        }
        public Volumenstrom? AnlaufAbfluss { get; }
        public Volumenstrom? VolumenstromAbweichung { get; }
        public Verhältnis? AnteilIstZuSollVolumenstrom { get; }
        public string Dachflächenbezeichung { get; }

        public Dachfläche Dachfläche { get; }

        public AbflussbeiwertDetails AbflussbeiwertDetails { get; }
    }
}

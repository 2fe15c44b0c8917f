/*
 * Resolves the open area drained by a yard drain and that area's runoff coefficient details. The
 * drain's area label selects the first free area with the same unique label. An empty or null
 * label, or no match, leaves both the area and the details null. Details are set only when the
 * coefficient lookup succeeds, and the custom coefficients are passed to it.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.WasteWater
{
    internal class HofablaufProperties
    {
        public HofablaufProperties(IEnumerable<CustomAbflussbeiwert> customAbflussbeiwerte, Hofablauf hofablauf, IReadOnlyEntwässserungsflächenCollection entwässerungsflächenRepository)
        {
            Entwässerungsflächenbezeichnung = hofablauf.Entwässerungsflächenbezeichnung;
            if (!string.IsNullOrEmpty(Entwässerungsflächenbezeichnung))
            {
                Freifläche = entwässerungsflächenRepository.Freiflächen.FirstOrDefault(df => df.EindeutigeBezeichnung == Entwässerungsflächenbezeichnung);
                if (Freifläche != null)
                {
                    AbflussbeiwertDetails = AbflussbeiwertUtils.TryGet(Freifläche.AbflussBeiwertId, customAbflussbeiwerte, out var abflussBeiwert) ? abflussBeiwert : null;
                }
            }
        }

        public string Entwässerungsflächenbezeichnung { get; }

        public Freifläche Freifläche { get; }

        public AbflussbeiwertDetails AbflussbeiwertDetails { get; }
    }
}

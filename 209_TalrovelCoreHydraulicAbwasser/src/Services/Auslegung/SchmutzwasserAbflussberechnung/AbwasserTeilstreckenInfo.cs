/*
 * Collects, for each simultaneity option, the drainage objects connected to a section, along with
 * the largest connection value seen for that option. Each call to
 * AddEntwässerungsObjectMitGleichzeitigkeit updates both dictionaries, so they always hold the
 * same keys. GetMaxAnschlusswertFürAbflusskennzahlId then reads that maximum back by the option's
 * AbflusskennzahlId, so at least one object must be added for an option before it is queried.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung
{
    public class AbwasserTeilstreckenInfo
    {
        public Teilstrecke Teilstrecke { get; set; }

        /// <summary>
        /// The field is readonly, but callers can still change its lists directly, and doing so
        /// does not update the stored maximum.
        /// </summary>
        public readonly Dictionary<GleichzeitigkeitOptionen, List<EntwässerungsObjekt>> GleichzeitigkeitsEntwässerungsObjekteDict;
        private readonly Dictionary<GleichzeitigkeitOptionen, Volumenstrom> _gleichzeitigkeitsMaxAnschlusswert;

        public AbwasserTeilstreckenInfo()
        {
            GleichzeitigkeitsEntwässerungsObjekteDict = new Dictionary<GleichzeitigkeitOptionen, List<EntwässerungsObjekt>>();
            _gleichzeitigkeitsMaxAnschlusswert = new Dictionary<GleichzeitigkeitOptionen, Volumenstrom>();
        }

        public Volumenstrom GetMaxAnschlusswertFürAbflusskennzahlId(string abflusskennzahlId)
        {
            // First throws InvalidOperationException when no added option has this id. If several
            // options share the id, the first in dictionary enumeration order wins.
            return _gleichzeitigkeitsMaxAnschlusswert.First(d => d.Key.AbflusskennzahlId == abflusskennzahlId).Value;
        }

        public void AddEntwässerungsObjectMitGleichzeitigkeit(EntwässerungsObjekt entwässerungsObjekt, GleichzeitigkeitOptionen gleichzeitigkeit)
        {
            Volumenstrom anschlusswert = entwässerungsObjekt.GetAnschlussWert();

            if (!GleichzeitigkeitsEntwässerungsObjekteDict.TryGetValue(gleichzeitigkeit, out List<EntwässerungsObjekt> entwässerungsObjekteListForGleichzeitigkeitsOption))
            {
                entwässerungsObjekteListForGleichzeitigkeitsOption = new List<EntwässerungsObjekt>();
                GleichzeitigkeitsEntwässerungsObjekteDict.Add(gleichzeitigkeit, entwässerungsObjekteListForGleichzeitigkeitsOption);
            }

            // The first object for an option sets the maximum, and later ones replace it only when
            // strictly greater. For example, values 0.5, 0.8 and 0.8 l/s leave 0.8.
            if (!_gleichzeitigkeitsMaxAnschlusswert.TryGetValue(gleichzeitigkeit, out Volumenstrom maxAnschlusswert))
            {
                _gleichzeitigkeitsMaxAnschlusswert.Add(gleichzeitigkeit, anschlusswert);
            }
            else
            {
                if (anschlusswert > maxAnschlusswert)
                {
                    _gleichzeitigkeitsMaxAnschlusswert[gleichzeitigkeit] = anschlusswert;
                }
            }

            // An object added twice appears once in the list, matched by its Equals. Its value has
            // still been compared against the maximum above.
            if (!entwässerungsObjekteListForGleichzeitigkeitsOption.Contains(entwässerungsObjekt))
            {
                entwässerungsObjekteListForGleichzeitigkeitsOption.Add(entwässerungsObjekt);
            }
        }
    }
}

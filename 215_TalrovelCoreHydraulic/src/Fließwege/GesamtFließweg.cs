using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fließwege
{
    /// <summary>
    /// Ein Gesamtfließweg besteht ausschließlich aus normalen Fließwegen,
    /// welche zusammen den kompletten Bauteilstrang zwischen Erzeuger und Verbraucher beschreiben.
    /// </summary>
    [Serializable]
    public class GesamtFließweg : BasisFließweg, IGesamtFließweg
    {
        private readonly Teilstrecke[] _teilstrecken;

        private static int ObjektZähler
        {
            get;
            set;
        }

        public GesamtFließweg(IEnumerable<Teilstrecke> teilstrecken, string suffix = null)
        {
            _teilstrecken = teilstrecken.ToArray();

            // This counter is separate from Fließweg's and has no reset, so numbers keep rising
            // for the life of the process.
            ObjektZähler++;
            LaufendeNummer = ObjektZähler;
            // The suffix is added after an underscore only when given, e.g. "gfw" + id + "_" +
            // suffix; without it the id has no trailing underscore.
            FließwegId = "gfw" + BerechneFließwegId() + (suffix != null ? "_" + suffix : "");
        }


        /// <summary>
        /// Dieser Bezeichner identifiziert diesen Fließweg im Vergleich zu allen anderen Fließwegen eines Teilsystems
        /// eindeutig und ändert sich nicht beim Auskommentieren von Fließwegen.
        /// </summary>
        public override string FließwegId
        {
            get;
        }

        public override IEnumerable<Teilstrecke> Teilstrecken => _teilstrecken;

        public override string ToString()
        {
            // Uses the invariant culture so the number is not formatted by the user's locale.
            return Medium + "-GFW" + LaufendeNummer.ToString(CultureInfo.InvariantCulture);
        }
    }
}

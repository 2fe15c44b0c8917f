/*
 * Holds one run of Fallleitungsverzug sections with the Fallleitung height above it and, once set
 * later, the height below it; ZuBerücksichtigendeFallleitungsHöhe adds the two.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten
{
    public class FallleitungsVerzugsInfo
    {
        public Länge HöheEingehendeFallleitungen { get; }
        public Länge HöheAbgehendeFallleitungen { get; set; }

        public Länge ZuBerücksichtigendeFallleitungsHöhe => HöheEingehendeFallleitungen + HöheAbgehendeFallleitungen;

        public IEnumerable<AbwasserTeilstrecke> VerzugsTeilstrecken { get; }

        public FallleitungsVerzugsInfo(IEnumerable<AbwasserTeilstrecke> verzugsTeilstrecken, Länge höheEingehendeFallleitungen)
        {
            HöheEingehendeFallleitungen = höheEingehendeFallleitungen;

            // A List is copied, so the caller may clear it afterwards; an array is kept as it is.
            VerzugsTeilstrecken = verzugsTeilstrecken as AbwasserTeilstrecke[] ?? verzugsTeilstrecken.ToArray();
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        /// <summary>
        /// Lage der Teilstrecke im Raum, von der Split-Regel aus den Einbauteilen bestimmt.
        /// </summary>
        public StreckenOrientierungsTyp OrientierungsTyp { get; set; } = StreckenOrientierungsTyp.Unbestimmt;

        /// <summary>
        /// Die Einbauteile, die im Netz mit einem anderen Einbauteil dieser Teilstrecke verbunden sind,
        /// in Auslegungsfließrichtung; eine Teilstrecke aus nur einem Einbauteil besteht aus diesem.
        /// </summary>
        public IEnumerable<Einbauteil> MiteinanderVerbundeneEinbauteile
        {
            get
            {
                if (_einbauteile.Count <= 1)
                    return _einbauteile.ToArray();

                return (AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? Enumerable.Reverse(_einbauteile) : _einbauteile).Where(e => e.Anschlüsse.Any(a => a.AngeschlosseneEinbauteile?.Any(andere => andere != e && _einbauteile.Contains(andere)) == true)).ToArray();
            }
        }
    }
}

using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        /// <summary>
        /// Der Anschluss, an dem das Medium in Auslegungsfließrichtung in die Teilstrecke eintritt.
        /// </summary>
        public Anschluss EingangsAnschluss => GetEingangsAnschluss(AuslegungsFließrichtung);

        /// <summary>
        /// Der Anschluss, an dem das Medium in Auslegungsfließrichtung die Teilstrecke verlässt.
        /// </summary>
        public Anschluss AusgangsAnschluss => GetAusgangsAnschluss(AuslegungsFließrichtung);
    }
}

using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        /// <summary>
        /// Das Verzweigungssegment, durch das das Medium in der gegebenen Fließrichtung in die
        /// Teilstrecke eintritt, sonst null.
        /// </summary>
        public VerzweigungsSegment TryGetEingangsSegment(Fließrichtung fließrichtung)
        {
            return fließrichtung == Fließrichtung.VonEndeNachStart ? EndNodeVerzweigungsSegment : StartNodeVerzweigungsSegment;
        }

        /// <summary>
        /// Das Verzweigungssegment, durch das das Medium in der gegebenen Fließrichtung die
        /// Teilstrecke verlässt, sonst null.
        /// </summary>
        public VerzweigungsSegment TryGetAusgangsSegment(Fließrichtung fließrichtung)
        {
            return fließrichtung == Fließrichtung.VonEndeNachStart ? StartNodeVerzweigungsSegment : EndNodeVerzweigungsSegment;
        }
    }
}

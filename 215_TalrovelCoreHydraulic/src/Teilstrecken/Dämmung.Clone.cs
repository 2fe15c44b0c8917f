/*
 * Creates a second insulation setting with the same medium and all seven settable values, so the
 * copy's properties can be reassigned without changing the original's.
 */
namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Dämmung
    {
        /// <summary>
        /// Eine eigene Kopie mit demselben Medium und denselben Werten.
        /// </summary>
        public Dämmung Clone()
        {
            // Medium has only a getter, so it can be passed only through the constructor; the
            // initializer sets the rest.
            return new Dämmung(Medium)
            {
                DämmstoffBerechnungsArt = DämmstoffBerechnungsArt,
                DämmschichtDicke = DämmschichtDicke,
                DämmschichtDickeInProzent = DämmschichtDickeInProzent,
                DämmungsGradNachNorm = DämmungsGradNachNorm,
                AusgelegterArtikel = AusgelegterArtikel,
                FestgelegteProduktfolgeId = FestgelegteProduktfolgeId,
                Wärmeleitfähigkeit = Wärmeleitfähigkeit
            };
        }
    }
}

/*
 * Lists the three available simultaneity rules as their shared instances and looks one up by its
 * Id.
 */
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten
{
    public static class GleichzeitigkeitsBerechnungsRegelnRepository
    {
        public static GleichzeitigkeitsBerechnungsRegel[] VerfügbareRegeln
        {
            get
            {
                return new GleichzeitigkeitsBerechnungsRegel[]
                {
                    GleichzeitigkeitNachTuDresden.TuDresden,
                    GleichzeitigkeitNachDin4708.Din4708,
                    GleichzeitigkeitNachVdi2072.Vdi2072
                };
            }
        }

        public static GleichzeitigkeitsBerechnungsRegel GetGleichzeitigkeitsBerechnungsRegel(string regelId)
        {
            // Single throws when no rule, or more than one, has the given Id; the array is rebuilt
            // on every access.
            return VerfügbareRegeln.Single(r => r.Id == regelId);
        }
    }
}

/*
 * Extension method that tells whether a design result has a pipe set on every section of every
 * flow path.
 */
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using System.Linq;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public static class AuslegungsErgebnisExtensions
    {
        public static bool MitDimensioniertenRohren(this IAuslegungsErgebnis auslegungsErgebnis)
        {
            if (auslegungsErgebnis is null)
            {
                return false;
            }

            // A null result or a null flow-path list gives false, and an empty flow-path list
            // gives true.
            return auslegungsErgebnis.Fließwege?.All(fw => 
            fw.Teilstrecken.All(ts => ts.Rohr is not null)) ?? false;           
        }
    }
}

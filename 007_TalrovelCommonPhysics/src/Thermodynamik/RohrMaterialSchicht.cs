/*
 * Plain settable data holder for one pipe layer: inner radius, thermal conductivity, wall
 * thickness, and whether it insulates.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.Thermodynamik
{
    public class RohrMaterialSchicht
    {
        public Länge InnenRadius { get; set; }
        public Wärmeleitfähigkeit Lambda { get; set; }
        public Länge Wanddicke { get; set; }
        public bool IstDämmSchicht { get; set; }
    }
}

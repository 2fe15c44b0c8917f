/*
 * Bundles the pipe sequence finder and the pipe bending check so both can be passed as one options
 * object; unlike its neighbours it is not marked serializable.
 */
using Talrovel.Core.Hydraulic.Contracts.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    public class RohrOptions
    {
        public IRohrfolgeErmittler RohrfolgeErmittler { get; }
        public IRohrBiegeCenter RohrBiegeCenter { get; }

        public RohrOptions(IRohrfolgeErmittler rohrfolgeErmittler, IRohrBiegeCenter rohrBiegeCenter)
        {
            RohrfolgeErmittler = rohrfolgeErmittler;
            RohrBiegeCenter = rohrBiegeCenter;
        }
    }
}

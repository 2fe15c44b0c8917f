/*
 * Contract for checking whether a given pipe, within a pipe sequence and its sequence group, is
 * bent.
 */
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Contracts.Auslegung.NennweitenErmittlung
{
    public interface IRohrBiegeCenter
    {
        bool IstGebogen(IRohr rohr, string rohrfolgeId, string rohrFolgenGruppenId);
    }
}

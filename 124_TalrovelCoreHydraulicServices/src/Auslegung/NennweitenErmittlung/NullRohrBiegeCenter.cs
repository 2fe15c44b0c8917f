/*
 * Implements IRohrBiegeCenter by reporting every pipe as not bent, whatever pipe and ids are
 * passed.
 */
namespace Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung {

    using Contracts.Auslegung.NennweitenErmittlung;
    using Talrovel.Material.TechnicalData.RohreFormstücke;


    public class NullRohrBiegeCenter : IRohrBiegeCenter {
        public bool IstGebogen(IRohr rohr, string rohrfolgeId, string rohrFolgenGruppenId) => false;
    }

}

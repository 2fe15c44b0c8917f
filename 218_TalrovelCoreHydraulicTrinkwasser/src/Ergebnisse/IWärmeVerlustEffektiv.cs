using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    /// <summary>
    /// Wärmeverluste Die adiabat erhitzt wurden. Diese gilt es bei er zirk-Auslegung nicht zu berücksichtigen
    /// da das Wasser nicht wirklich kälter wird.
    /// </summary>
    public interface IWärmeVerlustEffektiv : ITeilstreckenErgebnis
    {
        /// <summary>
        /// This loss comes from adiabatically heated sections, so circulation sizing must ignore
        /// it.
        /// </summary>
        Leistung WärmeVerlust { get; }
    }
}

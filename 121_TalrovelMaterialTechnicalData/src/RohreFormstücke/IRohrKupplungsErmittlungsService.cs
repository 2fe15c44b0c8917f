/*
 * Declares one service that picks a pipe coupling from a list of adapter links supplied by the
 * caller.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// The kraftschlüssig flag asks for a force-locking coupling, and the choice comes from
    /// availableAdapters.
    /// </summary>
    public interface IRohrKupplungsErmittlungsService
    {
        /// <summary>
        /// Ermittlung einer (Kraftschlüssigen) Rohrkupplung
        /// </summary>
        AdapterKombination GetRohrKupplung(IRohr rohr, IEnumerable<DatanormLink> availableAdapters, bool kraftschlüssig);
    }
}

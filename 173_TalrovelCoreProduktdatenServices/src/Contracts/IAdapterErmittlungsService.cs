/*
 * Contract for finding a chain of adapters between two connections that do not fit directly,
 * searching only among the available adapter links given.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;

namespace Talrovel.Core.Produktdaten.Services.Contracts
{
    /// <summary>
    /// The defaults are Nipp/Nipp and Muff/Muff off, nominal-size widening on and no widened range.
    /// Together with the two connections, these flags make up the fields of AdapterParameters, the
    /// key of the adapter cache.
    /// </summary>
    public interface IAdapterErmittlungsService
    {
        /// <summary>
        /// Die Methode versucht bei nicht passenden Anschlüssen über die vorhandenen Adapter eine passende Kombination zu finden
        /// </summary>
        /// <param name="anschluss1"> Der zu vermittelnde Anschluss 1 </param>
        /// <param name="anschluss2"> Der zu vermittelnde Anschluss 2 </param>
        /// <param name="kraftschlüssig">Gibt an ob die Anschlüsse kraftschlüssig zueinander passen müssen.</param>
        /// <param name="erlaubeDnErweiterung">Wenn das Flag gesetzt ist, werden auch Adapter akzeptiert wo die Anschlüsse ungleich dimensioniert sind.</param>
        /// <param name="erweiterterDnBereich">Wenn das Flag gesetzt ist, werden auch Adapter mit zu kleinen oder zu großen Nennweiten akzeptiert.</param>
        /// <returns> Die Methode liefert die Adapter zurück. Die Reihenfolge der Adapter richtet sich danach ob die Anschlüsse 1/2 gedreht wurden.
        /// d.h. wenn die Anschlüsse gedreht wurden, dann muss der Adapter an der 2. Stelle geflippt werden </returns>
        AdapterKombination GetAdapters(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2,
            IEnumerable<DatanormLink> availableAdapters, bool kraftschlüssig, bool erlaubeNippNipp = false,
            bool erlaubeMuffMuff = false, bool erlaubeDnErweiterung = true, int? erweiterterDnBereich = null);
    }
}

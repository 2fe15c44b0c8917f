/*
 * Declares lookups of the consumers supplied by a Ringleitung at two levels: all IVerbraucher, or
 * only IEinzelVerbraucher.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    /// <summary>
    /// Both methods take only the ring main and return an IEnumerable.
    /// </summary>
    public interface IRingleitungsVerbraucherErmittlung
    {
        /// <summary>Ermittelt vom Ring versorgten Verbraucher</summary>
        IEnumerable<IVerbraucher> ErmittleVomRingVersorgteVerbraucher(Ringleitung ringleitung);

        /// <summary>Ermittelt vom Ring versorgten Einzelverbraucher</summary>
        IEnumerable<IEinzelVerbraucher> ErmittleVomRingVersorgteEinzelVerbraucher(Ringleitung ringleitung);
    }
}

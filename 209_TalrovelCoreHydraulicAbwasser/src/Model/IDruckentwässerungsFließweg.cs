/*
 * Flow path of a pressure drainage system that starts at a roof drain. It exposes optional
 * available and start-up pressures, target and actual flow pressure, and its pressure loss split
 * into several parts.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    public interface IDruckentwässerungsFließweg : IAbwassersystemFließweg
    {
        /// <summary>
        /// The new keyword hides the inherited sequence, so a caller typed as the base interface
        /// reaches the base member instead.
        /// </summary>
        new IEnumerable<DruckentwässerungsTeilstrecke> Teilstrecken { get; }

        DachEntwässerungsObjekt DachAblauf { get; }
        Druck? VerfügbarerDruck { get; }
        Druck? AnlaufDruck { get; }
        Länge? AnlaufHöhenDifferenz { get; }
        Druck BerechneSollFließdruck();
        Druck BerechneIstFließdruck();
        DruckVerlust GetSollDruckverlust();
        DruckVerlust GetIstDruckverlust();
        Länge GetGeodätischeHöhendifferenz();
        DruckVerlust GetZDruckverlust();
        DruckVerlust GetRohrreibungsDruckverlust();
    }
}

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    /// <summary>
    /// Per flow path state used while sizing, with a pressure budget and a marker for flow paths
    /// that cannot be sized.
    /// </summary>
    internal interface IDimensionierungsFließweg
    {
        IFluidFließweg FluidFließweg { get; }
        DimensionierungsTeilstrecke[] Teilstrecken { get; }
        DruckVerlust ReservierterDruckVerlust { get; set; }
        /// <summary>
        /// Stays null until the component losses have been determined during sizing.
        /// </summary>
        Nullable<DruckVerlust> BauteileDruckverlustWährendDimensionierung { get; set; }
        bool IstNichtDimensionierbar { get; set; }
        RohrOptions RohrOptions { get; }

        /// <summary>Gibt den ersten Index der Teilstrecke an, die den maximalen Rohrdimensionierdruckverlust vor sich aufgebaut hat</summary>
        int StartTeilstreckenMitMaximalemRohr { get; set; }

        /// <summary>Gibt den letzten Index der Teilstrecke an, die den maximalen Rohrdruckverlust vor sich aufgebaut hat bzw. der Index der Teilstrecke dahinter</summary>        
        int EndeTeilstreckenMitMaximalemRohr { get; set; }

        /// <summary>
        /// Summiert alle Rohrdimensionierungsdruckverluste bis zu einer bestimmten Teilstrecke am Iterationsfließweg auf.
        /// Die Teilstrecke an sich wird nicht mitberücksichtigt.
        /// </summary>
        Druck SummiereRohrDimensionierungsDruckverlusteBisTeilstrecke(DimensionierungsTeilstrecke aktuelleDimensionierungsTeilstrecke);

        /// <summary>
        /// Text form of the same sum the exclusive summation method returns, for logging.
        /// </summary>
        string RohrDimensionierungsDruckverlusteBisTeilstreckeToString(DimensionierungsTeilstrecke aktuelleDimensionierungsTeilstrecke);

        /// <summary>
        /// Same as the exclusive sum, with the pipe loss of the given section added.
        /// </summary>
        Druck SummiereRohrDimensionierungsDruckverlusteInklusiveTeilstrecke(DimensionierungsTeilstrecke aktuelleDimensionierungsTeilstrecke);
    }
}

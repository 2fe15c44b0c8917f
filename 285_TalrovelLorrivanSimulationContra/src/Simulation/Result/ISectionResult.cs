/*
 * Reports the computed state of one section: pressures at each end and the pressure-loss
 * components LxR, Z, DeltaPApparate and DeltaPDruckmindererDea beside DeltaPGesamt. It also holds
 * flow direction and volume flow, Reynolds number and turbulence, temperature, flushing volumes
 * and water-exchange figures.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result
{
    public interface ISectionResult
    {
        Druck Ausgangsdruck { get; }
        Volumen CirculationSystemTakingOutVolume { get; }

       /// <summary>
        /// apparte: delta p
        /// </summary>
        DruckVerlust DeltaPApparate { get; }
        DruckVerlust DeltaPDruckmindererDea { get; }
        DruckVerlust DeltaPGesamt { get; }
        FlowDirection Direction { get; }
        Druck EingangsDruck { get; }
        bool FullyFlushed { get; }
        PartId Id { get; }
        bool IncludedInTheFlushingProcess { get; }

        /// <summary>
        /// Leistungsvolumen
        /// </summary>
        Volumen Inhalt { get; }
        bool IsCirculating { get; }
        DruckVerlust LxR { get; }
        Temperatur MediumTemperature { get; }
        Druck PressureReducerOutputPressure { get; }
        double Reynolds { get; }

        /// <summary>
        /// Flushing volume for flushing sequence
        /// </summary>
        Volumen Spülvolumen { get; }
        /// <summary>
        /// Unlike most members, this and the two SpülvolumenTotal volumes below have setters, so
        /// they can be changed after the result exists.
        /// </summary>
        Volumen Spülvolumen4Sequenz { get; set; }
        Volumen SpülvolumenInOut { get; }
        Volumen SpülvolumenOutIn { get; }
        Volumen SpülvolumenTotal { get; }
        Volumen SpülvolumenTotalInOut { get; set; }
        Volumen SpülvolumenTotalOutIn { get; set; }
        bool Turbulent { get; }
        Volumenstrom Volumenstrom { get; }
        double WasserAustausch { get; }
        double WasserAustauschTotal { get; }
        /// <summary>
        /// Nullable, so a section may have no change rate.
        /// </summary>
        double? Wasserwechselrate { get; }
        double? WasserwechselrateTotal { get; }
        DruckVerlust Z { get; }
    }
}

/*
 * Describes one pipe section between a starting and an ending part, with its geometry, medium,
 * temperatures and valve. A solver asks it whether flow can pass, whether the flow is turbulent,
 * and what pressure loss arises. The loss methods take a direction, a volume flow, the inlet and
 * outlet pressures and a calculation temperature. Only GetPressureLoss and GetPressureLossZ also
 * take the tee situations at both ends.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public interface INetworkSection
    {
        PartId EndingPart { get; }
        ITee EndingTee { get; }
        /// <summary>
        /// Null when the section has no fixed output temperature.
        /// </summary>
        Temperatur? FixOutputTemperature { get; }
        PartId Id { get; }
        Temperatur InitialMediumTemperature { get; }
        bool IsCirculating { get; }
        Länge Length { get; }
        Medium Medium { get; }
        SectionType SectionType { get; }
        ShutOffValve ShutOffValve { get; }
        PartId StartingPart { get; }
        ITee StartingTee { get; }
        Temperatur Tu { get; }
        /// <summary>
        /// May be null, while GetVolume always returns a value.
        /// </summary>
        Volumen? Volume { get; }

        /// <summary>
        /// Both pressures are inputs, so a caller must know them before asking whether flow can
        /// pass in that direction.
        /// </summary>
        bool CanFlowThrough(
            FlowDirection flowDirection,
            Druck inputPressure,
            Druck outputPressure);

        bool GetIsTurbulent(
            Volumenstrom volumenstrom,
            Temperatur mediumTemperature);

        Druck GetOutputSetting4DruckmindererDea(FlowDirection direction);

        /// <summary>
        /// Takes the flow situation at the start and end tees, which the Apparate, LxR and
        /// DruckmindererDea variants do not.
        /// </summary>
        DruckVerlust GetPressureLoss(
            FlowDirection direction,
            Volumenstrom volumeflow,
            TeeFlowSituation startSituation,
            TeeFlowSituation endSituation,
            Druck inputPressure,
            Druck outputPressure,
            Temperatur calculationTemperatur);

        DruckVerlust GetPressureLoss4DruckmindererDea(
            FlowDirection direction,
            Volumenstrom volumenstrom,
            Druck inputPressure,
            Druck outputPressure,
            Temperatur calculationTemperatur);

        DruckVerlust GetPressureLossApparte(
            FlowDirection direction,
            Volumenstrom volumenstrom,
            Druck inputPressure,
            Druck outputPressure,
            Temperatur calculationTemperatur);

        DruckVerlust GetPressureLossLxR(
            FlowDirection direction,
            Volumenstrom volumenstrom,
            Druck inputPressure,
            Druck outputPressure,
            Temperatur calculationTemperatur);

        DruckVerlust GetPressureLossZ(
            FlowDirection direction,
            Volumenstrom volumenstrom,
            TeeFlowSituation startSituation, TeeFlowSituation endSituation,
            Druck inputPressure,
            Druck outputPressure,
            Temperatur calculationTemperatur);

        /// <summary>
        /// The direction is optional and defaults to null, so a caller may ask for the reducer
        /// without giving a direction.
        /// </summary>
        IPressureReducer GetPressureReducerDea(FlowDirection? direction = null);

        Volumen GetVolume();
    }
}

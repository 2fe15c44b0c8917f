/*
 * Declares a contract for thermal calculations on a pipe section: heat losses, outlet temperatures
 * and heat transfer coefficients, mostly computed from section data and an inlet temperature, with
 * a mode value passed to the loss and temperature methods.
 */
using Talrovel.Common.BuildingServices.Model;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.BuildingServices.Thermodynamics
{
    /// <summary>
    /// Type of the last parameter of three methods of the interface below.
    /// </summary>
    public enum ThermalChangeComputationMode
    {
        Default,
        OnlyPositive,
        OnlyNegative
    }

    public interface IThermalChangeComputationService
    {
        Temperatur BerechneAusgangstemperatur(IFluid fluid,
            ThermalChangeInputData teilstrecke,
            Temperatur eingangsTemperatur,
            Volumenstrom volumenstrom,
            ThermalChangeComputationMode anzurechnendeWärmeVerluste);

        /// <summary>
        /// Unlike the method above, takes the losses as a known power instead of fluid and section
        /// data.
        /// </summary>
        Temperatur BerechneLeitungsAusgangsTemperatur(Volumenstrom volumenstrom, Leistung wärmeverluste, Temperatur eingangsTemperatur);

        Leistung BerechneWärmeVerluste(ThermalChangeInputData teilstrecke,
            Temperatur eingangsTemperatur,
            ThermalChangeComputationMode anzurechnendeWärmeVerluste);

        /// <summary>
        /// Overload that also receives the fluid and the volume flow.
        /// </summary>
        Leistung BerechneWärmeVerluste(IFluid fluid, ThermalChangeInputData teilstrecke,
            Temperatur eingangsTemperatur,
            Volumenstrom volumenstrom,
            ThermalChangeComputationMode anzurechnendeWärmeVerluste);

        WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizient(PipeData rohr, InsulationData dämmung);

        ThermischeVerlustDaten CreateThermischeVerlustDaten(ThermalChangeInputData teilstrecke, Temperatur eingangsTemperatur);

        /// <summary>
        /// Takes the insulation conductivity and layer thickness directly instead of an
        /// InsulationData value.
        /// </summary>
        WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(PipeData rohr, Wärmeleitfähigkeit lambdaDämmung,
            Länge dämmSchichtDicke);
    }
}

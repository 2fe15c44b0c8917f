/*
 * Adapts Teilstrecke, IRohr and Dämmung objects to the ThermalChangeComputationService by
 * converting them into its input types with the extension methods, then forwarding each call.
 * Every method creates its own service instance, so the class keeps no state between calls. Heat
 * losses can be computed from geometry and inlet temperature alone, or also from fluid and volume
 * flow. The outlet temperature is available as a static helper that takes an already computed
 * loss.
 */
using Talrovel.Common.BuildingServices.Model;
using Talrovel.Common.BuildingServices.Thermodynamics;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public class WärmeVerlusteBerechnungsService : IWärmeVerlusteBerechnungsService
    {
        public Leistung BerechneWärmeVerluste(Teilstrecke teilstrecke, Temperatur eingangsTemperatur, AnzurechnendeWärmeVerluste anzurechnendeWärmeVerluste)
        {
            var service = new ThermalChangeComputationService();
            // The conversion reads the section's Länge, UmgebungsTemperatur and Rohr, so these
            // must be set. The mode maps OnlyPositive and OnlyNegative directly and every other
            // value to Default.
            return service.BerechneWärmeVerluste(teilstrecke.ConvertToThermalChangeInputData(), eingangsTemperatur, anzurechnendeWärmeVerluste.ConvertToThermalChangeComputationMode());
        }

        public static Temperatur BerechneLeitungsAusgangsTemperatur(Volumenstrom volumenstrom, Leistung wärmeverluste, Temperatur eingangsTemperatur)
        {
            var service = new ThermalChangeComputationService();
            return service.BerechneLeitungsAusgangsTemperatur(volumenstrom, wärmeverluste, eingangsTemperatur);
        }

        public Leistung BerechneWärmeVerluste(IFluid fluid, Teilstrecke teilstrecke, Temperatur eingangsTemperatur, Volumenstrom volumenstrom, AnzurechnendeWärmeVerluste anzurechnendeWärmeVerluste)
        {
            var service = new ThermalChangeComputationService();
            return service.BerechneWärmeVerluste(fluid, teilstrecke.ConvertToThermalChangeInputData(), eingangsTemperatur, volumenstrom,
                anzurechnendeWärmeVerluste.ConvertToThermalChangeComputationMode());
        }

        public WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizient(IRohr rohr, Dämmung dämmung)
        {
            var service = new ThermalChangeComputationService();
            // A null Dämmung is allowed here because ConvertToInsulationData returns null for it.
            return service.BerechneWärmeDurchgangskoeffizient(rohr.ConvertToPipeData(), dämmung.ConvertToInsulationData());
        }

        public ThermischeVerlustDaten CreateThermischeVerlustDaten(Teilstrecke teilstrecke, Temperatur eingangsTemperatur)
        {
            var service = new ThermalChangeComputationService();
            return service.CreateThermischeVerlustDaten(teilstrecke.ConvertToThermalChangeInputData(), eingangsTemperatur);
        }

        public WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(IRohr rohr, Wärmeleitfähigkeit lambdaDämmung, Länge dämmSchichtDicke)
        {
            var service = new ThermalChangeComputationService();
            // The insulation is given only as a conductivity and a thickness rather than as a
            // Dämmung object, and is combined with the Rohr's own converted data.
            return service.BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(rohr.ConvertToPipeData(), lambdaDämmung, dämmSchichtDicke);
        }
    }
}

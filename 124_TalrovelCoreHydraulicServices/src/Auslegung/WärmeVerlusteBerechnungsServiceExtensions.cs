/*
 * Converts hydraulic domain objects into the input types of the thermal computation service. A
 * Teilstrecke becomes ThermalChangeInputData built from its length, ambient temperature, pipe and
 * optional insulation, while IRohr, Dämmung and the loss-mode enum each have their own mapping.
 */
using Talrovel.Common.BuildingServices.Thermodynamics;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.BuildingServices.Model;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    internal static class WärmeVerlusteBerechnungsServiceExtensions
    {
        public static ThermalChangeInputData ConvertToThermalChangeInputData(this Teilstrecke teilstrecke)
        {
            Länge rohrlänge = teilstrecke.Länge;
            Temperatur umgebungsTemperatur = teilstrecke.UmgebungsTemperatur.Value;
            PipeData pipe = teilstrecke.Rohr.ConvertToPipeData();
            // Dämmung is optional here: a missing one yields null insulation through the
            // null-conditional call.
            InsulationData insulation = teilstrecke.Dämmung?.ConvertToInsulationData();

            return new ThermalChangeInputData(rohrlänge, umgebungsTemperatur, pipe, insulation);
        }

        public static PipeData ConvertToPipeData(this IRohr rohr)
        {
            // Passes the pipe wall data together with the pre-insulation flag and the
            // pre-insulation conductivity and thickness taken from the IRohr.
            return new PipeData(rohr.Innendurchmesser, rohr.MittlereWärmeleitfähigkeitRohr, rohr.WanddickeRohr, rohr.IsVorgedämmt, rohr.MittlereWärmeleitfähigkeitDämmung, rohr.WanddickeDämmung);
        }

        public static InsulationData ConvertToInsulationData(this Dämmung dämmung)
        {
            // The null check lets callers pass an absent Dämmung straight through, as the
            // service's coefficient method does.
            if (dämmung is null)
                return null;

            return new InsulationData(dämmung.DämmschichtDicke, dämmung.Wärmeleitfähigkeit);
        }

        public static ThermalChangeComputationMode ConvertToThermalChangeComputationMode(this AnzurechnendeWärmeVerluste modus)
        {
            switch (modus)
            {
                case AnzurechnendeWärmeVerluste.OnlyPositive:
                    return ThermalChangeComputationMode.OnlyPositive;

                case AnzurechnendeWärmeVerluste.OnlyNegative:
                    return ThermalChangeComputationMode.OnlyNegative;
            }

            // Any value other than the two explicit ones, including future enum members, falls
            // back to Default (both directions).
            return ThermalChangeComputationMode.Default;
        }
    }
}

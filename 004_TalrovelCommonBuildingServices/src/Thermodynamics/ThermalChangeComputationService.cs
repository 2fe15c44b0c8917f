/*
 * Computes heat loss and outlet temperature for one pipe section. The section data becomes
 * ThermischeVerlustDaten: a pipe-wall layer and an optional insulation layer, plus length and
 * temperatures. ThermodynamikBerechnung turns that into a heat flow. The chosen mode then keeps
 * the whole flow or only its positive or negative part, and the outlet temperature follows from
 * the mass flow. The same layer building also gives the heat transfer coefficient per pipe, with
 * real or fictitious insulation. The service keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.BuildingServices.Model;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Thermodynamics
{
    public class ThermalChangeComputationService : IThermalChangeComputationService
    {
        /// <summary>
        /// First computes the loss with the fluid-aware overload, then turns that loss into a
        /// temperature drop along the section.
        /// </summary>
        public Temperatur BerechneAusgangstemperatur(IFluid fluid, ThermalChangeInputData teilstrecke,
                                                     Temperatur eingangsTemperatur, Volumenstrom volumenstrom,
                                                     ThermalChangeComputationMode anzurechnendeWärmeVerluste)
        {
            Leistung wärmeverluste = BerechneWärmeVerluste(fluid, teilstrecke, eingangsTemperatur, volumenstrom,
                                                           anzurechnendeWärmeVerluste);

            Temperatur ausgangsTemperatur = BerechneLeitungsAusgangsTemperatur(volumenstrom, wärmeverluste,
                                                                               eingangsTemperatur);
            return ausgangsTemperatur;
        }

        public Temperatur BerechneLeitungsAusgangsTemperatur(Volumenstrom volumenstrom, Leistung wärmeverluste,
                                                             Temperatur eingangsTemperatur)
        {
            // Mass flow and heat capacity here always come from water, since this method has no
            // fluid parameter. The volume flow is converted at the inlet temperature.
            var massenstrom = Wasser.Fluid.ConvertVolumenstromToMassenstrom(volumenstrom, eingangsTemperatur);
            TemperaturDifferenz diff = Wasser.Fluid.GetTemperaturErhöhung(massenstrom, wärmeverluste);
            // A positive loss lowers the temperature; a negative loss (heat gain) raises it.
            Temperatur ausgangsTemperatur = eingangsTemperatur - diff;
            return ausgangsTemperatur;
        }

        /// <summary>
        /// Uses the heat-flow calculation that takes neither fluid nor flow rate, so the result
        /// rests only on the layers, length and the two temperatures.
        /// </summary>
        public Leistung BerechneWärmeVerluste(ThermalChangeInputData teilstrecke, Temperatur eingangsTemperatur,
                                              ThermalChangeComputationMode anzurechnendeWärmeVerluste)
        {
            ThermischeVerlustDaten verlustDaten = CreateThermischeVerlustDaten(teilstrecke, eingangsTemperatur);

            Leistung verlustLeistung = ThermodynamikBerechnung.BerechneWärmestrom(verlustDaten);
            return BerechneAnzurechnendenWärmeverlust(verlustLeistung, anzurechnendeWärmeVerluste);
        }

        public Leistung BerechneWärmeVerluste(IFluid fluid, ThermalChangeInputData teilstrecke,
                                              Temperatur eingangsTemperatur, Volumenstrom volumenstrom,
                                              ThermalChangeComputationMode thermalChangeComputationMode)
        {
            ThermischeVerlustDaten verlustDaten = CreateThermischeVerlustDaten(teilstrecke, eingangsTemperatur);

            // The fluid's mass flow is evaluated at the inlet temperature and passed on with the
            // loss data.
            Leistung verlustLeistung =
                    ThermodynamikBerechnung.BerechneWärmestrom(fluid, verlustDaten,
                                                               fluid.ConvertVolumenstromToMassenstrom(volumenstrom,
                                                                   eingangsTemperatur));
            return BerechneAnzurechnendenWärmeverlust(verlustLeistung, thermalChangeComputationMode);
        }

        /// <summary>
        /// Example: a raw flow of -50 W stays -50 W in Default, becomes 0 in OnlyPositive and stays
        /// -50 W in OnlyNegative. A raw flow of 120 W becomes 0 only in OnlyNegative.
        /// </summary>
        private Leistung BerechneAnzurechnendenWärmeverlust(Leistung verlustLeistung,
                                                            ThermalChangeComputationMode
                                                                    thermalChangeComputationMode)
        {
            switch (thermalChangeComputationMode)
            {
                case ThermalChangeComputationMode.Default: return verlustLeistung;
                case ThermalChangeComputationMode.OnlyPositive:
                    return verlustLeistung < Leistung.Zero
                                   ? Leistung.Zero
                                   : verlustLeistung;
                case ThermalChangeComputationMode.OnlyNegative:
                    return verlustLeistung > Leistung.Zero
                                   ? Leistung.Zero
                                   : verlustLeistung;
                // Any mode value other than the three handled above throws.
                default: throw new Exception("Interner Fehler");
            }
        }

        public WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizient(PipeData rohr,
                                                                                 InsulationData dämmung)
        {
            var schichten = CreateRohrMaterialSchichten(rohr, dämmung);
            WärmeDurchgungskoeffizientRohr kWertLinie = ThermodynamikBerechnung.
                                                        BerechneWärmeDurchgangskoeffizient(schichten);
            return kWertLinie;
        }

        /// <summary>
        /// The pipe's own insulation takes precedence over the separate insulation data when the
        /// layers are built.
        /// </summary>
        public ThermischeVerlustDaten CreateThermischeVerlustDaten(ThermalChangeInputData teilstrecke,
                                                                   Temperatur eingangsTemperatur)
        {
            var verlustDaten = new ThermischeVerlustDaten
            {
                RohrMaterialSchichten =
                        CreateRohrMaterialSchichten(teilstrecke.PipeData, teilstrecke.InsulationData),
                RohrLänge = teilstrecke.SectionLength,
                EingangsTemperatur = eingangsTemperatur
            };
            verlustDaten.UmgebungsTemperatur = teilstrecke.EnironmentTemperature;
            return verlustDaten;
        }

        /// <summary>
        /// Layers are returned from the inside out, pipe wall first. The pipe's own insulation wins
        /// over the separate data. The separate data adds a layer only when present with a positive
        /// thickness; a null thickness makes the lifted comparison false, so no layer is added.
        /// </summary>
        private IEnumerable<RohrMaterialSchicht> CreateRohrMaterialSchichten(PipeData rohr, InsulationData dämmung)
        {
            RohrMaterialSchicht dämmschicht = null;
            if (rohr.HasInsulation)
            {
                // The insulation starts at the pipe's outer radius, so it sits directly on the
                // wall.
                dämmschicht = CreateRohrMaterialSchicht(
                                                        rohr.OuterDiameter.Radius,
                                                        rohr.MeanThermalConductivityOfInsulation.Value,
                                                        rohr.InsulationThickness.Value, true);
            }
            else if (dämmung != null && dämmung.InsulationThickness > Länge.Zero)
            {
                dämmschicht = CreateRohrMaterialSchicht(
                                                        rohr.OuterDiameter.Radius,
                                                        dämmung.ThermalConductivity.Value,
                                                        dämmung.InsulationThickness.Value,
                                                        true);
            }

            // The pipe wall starts at the inner radius and is as thick as the wall.
            RohrMaterialSchicht rohrSchicht = CreateRohrMaterialSchichtRohrOnly(rohr);
            if (dämmschicht == null)
            {
                return new[] { rohrSchicht };
            }

            return new[] { rohrSchicht, dämmschicht };
        }

        private RohrMaterialSchicht CreateRohrMaterialSchichtRohrOnly(PipeData rohr)
        {
            RohrMaterialSchicht rohrSchicht = CreateRohrMaterialSchicht(
                                                                        rohr.InnerDiameter.Radius,
                                                                        rohr.MeanThermalConductivityOfPipe,
                                                                        rohr.PipeThickness);
            return rohrSchicht;
        }

        /// <summary>
        /// The thickness becomes Wanddicke for both wall and insulation layers; the flag alone
        /// tells them apart.
        /// </summary>
        private RohrMaterialSchicht CreateRohrMaterialSchicht(Länge innenRadius, Wärmeleitfähigkeit lambda,
                                                              Länge dämmSchichtDicke, bool isDämmschicht = false)
        {
            return new RohrMaterialSchicht
            {
                InnenRadius = innenRadius,
                Lambda = lambda,
                Wanddicke = dämmSchichtDicke,
                IstDämmSchicht = isDämmschicht
            };
        }

        /// <summary>
        /// Ignores any insulation on the pipe and puts the given insulation layer directly on the
        /// pipe wall, for comparing hypothetical insulation.
        /// </summary>
        public WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(PipeData rohr,
            Wärmeleitfähigkeit
                    lambdaDämmung,
            Länge dämmSchichtDicke)
        {
            var rohrSchicht = CreateRohrMaterialSchichtRohrOnly(rohr);
            var dämmschicht = CreateRohrMaterialSchicht(rohr.OuterDiameter.Radius, lambdaDämmung, dämmSchichtDicke,
                                                        true);
            IEnumerable<RohrMaterialSchicht> schichten = new[] { rohrSchicht, dämmschicht };
            WärmeDurchgungskoeffizientRohr kWertLinie =
                    ThermodynamikBerechnung.BerechneWärmeDurchgangskoeffizient(schichten);
            return kWertLinie;
        }
    }
}

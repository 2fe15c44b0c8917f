/*
 * Converts core heating fittings (static thermostatic valves, valve blocks with a thermostatic
 * valve or a flow controller, balancing valves and termination fittings) into API components for
 * the hydraulic result. Each converter first builds the shared base data with GetComponentData and
 * the pipe-segment-to-pipe mapping. It then looks up the fitting's section with
 * TryGetTeilstreckeVonBauteil and takes the design-case heating volume flow from it. From that
 * flow and the fitting's own properties it derives actual and target pressure losses, Kv values
 * and limits, passing nullable readings through GetValue before handing them to the API
 * constructor.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Verbraucher;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        /// <summary>
        /// Erzeugt das statische Thermostatventil
        /// </summary>
        private Component GetComponentForStatischesThermostatventil(StatischesThermostatventil statischesThermostatventil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            // The base data comes first and goes into the constructor as its first argument.
            var baseComponentData = GetComponentData(statischesThermostatventil, pipeSement2RohrMapping);
            // The section lookup may find nothing. The null-conditional on the next line then
            // yields a null flow instead of throwing.
            var teilstrecke = TryGetTeilstreckeVonBauteil(statischesThermostatventil);
            var volumenstrom = teilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
            // The actual pressure loss is computed only when a flow is known. The cast to
            // DruckVerlust? gives both branches of the conditional the same nullable type.
            var valveDruckverlust = volumenstrom.HasValue ? statischesThermostatventil.BerechneDruckverlust(volumenstrom.Value) : (DruckVerlust?)null;

            // A valve without a setting reports an empty string rather than null.
            var istEinstellung = statischesThermostatventil.VentilEinstellung?.GetEinstellungAsString() ?? String.Empty;
            var solldifferenzdruck = GetValue(statischesThermostatventil.RegelDifferenz);
            var istDruckverlust = GetValue(valveDruckverlust?.InHPa);
            // The target pressure loss is derived from the same, possibly null, flow through
            // GetDruckverlustSoll.
            var sollDruckverlust = GetValue(GetDruckverlustSoll(statischesThermostatventil, volumenstrom)?.InHPa);
            var istKvWert = GetValue(statischesThermostatventil.KvIstWert?.InM3ProH);
            var sollKvWert = GetValue(statischesThermostatventil.KvSollWert?.InM3ProH);
            var ventilautoritaet = GetValue(statischesThermostatventil.Ventilautorität?.InProzent);
            // The four authority arguments are copies of the values read above. The actual and
            // target authority pressures equal the actual and target pressure losses in hPa, and
            // the two authority flow arguments carry the Kv values in m³/h.
            double istAutoritarDiffDruck = istDruckverlust;
            double sollAutoritarDiffDruck = sollDruckverlust;
            double istAutoritarVolumenstrom = istKvWert;
            double sollAutoritarVolumenstrom = sollKvWert;
			// KvMax and KvMin are read without a null-conditional, unlike the actual and target Kv
			// values, so the valve must always supply them.
			double kvMax = statischesThermostatventil.KvMax.InM3ProH;
			double kvMin = statischesThermostatventil.KvMin.InM3ProH;
            double maxDiffDruck = GetValue(statischesThermostatventil.MaximalerDifferenzDruck?.InHPa);
            return new Thermostatventil(baseComponentData, istEinstellung, solldifferenzdruck, ventilautoritaet,
                                        istAutoritarDiffDruck, sollAutoritarDiffDruck, istAutoritarVolumenstrom, sollAutoritarVolumenstrom,
                                        maxDiffDruck, kvMax, kvMin);
        }

        /// <summary>
        /// Erzeugt den Hahnblock mit Thermostatventil 
        /// </summary>
        private Component GetComponentForHahnBlockMitThermostatVentil(HahnBlockMitThermostatVentil hahnBlockMitThermostatVentil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var baseComponentData = GetComponentData(hahnBlockMitThermostatVentil, pipeSement2RohrMapping);
            var teilstrecke = TryGetTeilstreckeVonBauteil(hahnBlockMitThermostatVentil);
            var volumenstrom = teilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
            // The pressure loss is computed on the block's inner thermostatic valve, while the Kv
            // values and the Kv range below are read from the block as a whole.
            var valveDruckverlust = volumenstrom.HasValue ? hahnBlockMitThermostatVentil.Thermostatventil.BerechneDruckverlust(volumenstrom.Value) : (DruckVerlust?)null;

            var istEinstellung = hahnBlockMitThermostatVentil.Thermostatventil.VentilEinstellung?.GetEinstellungAsString() ?? String.Empty;
            var solldifferenzdruck = GetValue(hahnBlockMitThermostatVentil.Thermostatventil.RegelDifferenz);
            var istDruckverlust = GetValue(valveDruckverlust?.InHPa);
            // The target pressure loss is also based on the inner valve, using the block's flow.
            var sollDruckverlust = GetValue(GetDruckverlustSoll(hahnBlockMitThermostatVentil.Thermostatventil, volumenstrom)?.InHPa);
            // These Kv values belong to the complete block, not to its inner valve.
            var istKvWert = GetValue(hahnBlockMitThermostatVentil.KvIstWert?.InM3ProH);
            var sollKvWert = GetValue(hahnBlockMitThermostatVentil.KvSollWert?.InM3ProH);
            var ventilautoritaet = GetValue(hahnBlockMitThermostatVentil.Thermostatventil.Ventilautorität?.InProzent);
            // As with the standalone valve, the authority arguments repeat the pressure losses and
            // Kv values.
            double istAutoritarDiffDruck = istDruckverlust;
            double sollAutoritarDiffDruck = sollDruckverlust;
            double istAutoritarVolumenstrom = istKvWert;
            double sollAutoritarVolumenstrom = sollKvWert;
			double kvMax = hahnBlockMitThermostatVentil.KvMax.InM3ProH;
			double kvMin = hahnBlockMitThermostatVentil.KvMin.InM3ProH;
            double maxDiffDruck = GetValue(hahnBlockMitThermostatVentil.Thermostatventil.MaximalerDifferenzDruck?.InHPa);
            return new HahnblockMitThermostatventil(baseComponentData, istEinstellung, solldifferenzdruck, ventilautoritaet,
                                        istAutoritarDiffDruck, sollAutoritarDiffDruck, istAutoritarVolumenstrom, sollAutoritarVolumenstrom,
                                        maxDiffDruck, kvMax, kvMin);
        }

        /// <summary>
        /// Erzeugt den Hahnblock mit Volumenstrom Regler 
        /// </summary>
        private Component GetComponentForHahnBlockMitVolumenstromRegler(HahnBlockMitVolumenstromRegler hahnBlockMitVolumenstromRegler, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var baseComponentData = GetComponentData(hahnBlockMitVolumenstromRegler, pipeSement2RohrMapping);
            var teilstrecke = TryGetTeilstreckeVonBauteil(hahnBlockMitVolumenstromRegler);
            // Here the flow is used only for the effective pressure loss at the end of the method.
            var volumenstrom = teilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;

            var istEinstellung = hahnBlockMitVolumenstromRegler.VolumenstromRegler.VentilEinstellung?.GetEinstellungAsString() ?? String.Empty;
            var solldifferenzdruck = GetValue(hahnBlockMitVolumenstromRegler.VolumenstromRegler.RegelDifferenz);
            // The actual pressure loss is the controller's stored value, not one computed from the
            // section flow.
            var istDruckverlust = GetValue(hahnBlockMitVolumenstromRegler.VolumenstromRegler.IstDruckVerlust?.InHPa);
            var sollKvWert = GetValue(hahnBlockMitVolumenstromRegler.VolumenstromRegler.KvSollWert?.InM3ProH);
            var maxDiffDruck = GetValue(hahnBlockMitVolumenstromRegler.VolumenstromRegler.MaximalerDifferenzDruck?.InHPa);
            // The flow limits are given in litres per hour, whereas the Kv values elsewhere are in
            // m³/h. They are read without a null check.
            var maximalerVolumenstrom = hahnBlockMitVolumenstromRegler.VolumenstromRegler.MaximalerVolumenstrom.InLtrProH;
            var minimalerVolumenstrom = hahnBlockMitVolumenstromRegler.VolumenstromRegler.MinimalerVolumenstrom.InLtrProH;
            // A missing flow is replaced by Volumenstrom.Zero, so GetWirkDruckVerlust is always
            // called. Its result is then used without a null check when passed to the constructor.
            var autoDruckVerlust = hahnBlockMitVolumenstromRegler.VolumenstromRegler.GetWirkDruckVerlust(volumenstrom ?? Volumenstrom.Zero);

            return new HahnblockVolumenstromgeregelt(baseComponentData, istEinstellung, solldifferenzdruck, istDruckverlust,
                                        sollKvWert, maxDiffDruck, maximalerVolumenstrom, minimalerVolumenstrom, autoDruckVerlust.InHPa);
        }

        /// <summary>
        /// Erzeugt das Strangregulierventil
        /// </summary>
        private Component GetComponentForStrangregulierventil(Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile.Strangregulierventil strangregulierventil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            // The parameter type is fully qualified because both imported namespaces declare a
            // Strangregulierventil. The core type comes in and the API type of the same name is
            // returned.
            var baseComponentData = GetComponentData(strangregulierventil, pipeSement2RohrMapping);
            var teilstrecke = TryGetTeilstreckeVonBauteil(strangregulierventil);
            var volumenstrom = teilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
            // As for the thermostatic valve, the pressure loss is only computed when the section
            // yields a flow.
            var valveDruckverlust = volumenstrom.HasValue ? strangregulierventil.BerechneDruckverlust(volumenstrom.Value) : (DruckVerlust?)null;

            var istEinstellung = strangregulierventil.VentilEinstellung?.GetEinstellungAsString() ?? String.Empty;
            var istDruckverlust = GetValue(valveDruckverlust?.InHPa);
            var sollDruckverlust = GetValue(GetDruckverlustSoll(strangregulierventil, volumenstrom)?.InHPa);
            var istKvWert = GetValue(strangregulierventil.KvIstWert?.InM3ProH);
            var sollKvWert = GetValue(strangregulierventil.KvSollWert?.InM3ProH);
            // A balancing valve has no regulating difference or authority. Only its pressure
            // losses, Kv values, Kv range and maximum differential pressure are passed on.
            var maxKvWert = strangregulierventil.KvMax.InM3ProH;
            var minKvWert = strangregulierventil.KvMin.InM3ProH;
            var maxDiffDruck = GetValue(strangregulierventil.MaximalerDifferenzDruck?.InHPa);
            return new Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen.Strangregulierventil(baseComponentData, istEinstellung, istDruckverlust, sollDruckverlust,
                                            istKvWert, sollKvWert, maxDiffDruck, maxKvWert, minKvWert);
        }
        /// <summary>
        /// Erzeugt das Terminierungsbauteil.
        /// </summary>
        private Component GetComponentForTerminierungsbauteil(HeizungsTerminierungsArmatur heizungsTerminierungsArmatur, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            // A termination fitting carries nothing beyond the base data, so no section or flow
            // lookup is needed.
            return new Terminierungsbauteil(GetComponentData(heizungsTerminierungsArmatur, pipeSement2RohrMapping));
        }
    }
}

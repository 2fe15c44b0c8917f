/*
 * Builds result components for drinking-water parts: simple and grouped house connections, the
 * hygiene flushing valve, the chilled-water cooler, the chilled-water regulating valve and the
 * fire-water transfer station. Every builder first gets the shared component data for the part
 * from its pipe-segment-to-pipe mapping. It then reads the part's Merkmale, turns nullable
 * quantities into plain values with GetValue, and passes them to the matching API component
 * constructor. Missing temperatures, Kv values and picker values fall back to fixed defaults or to
 * the injected drinking-water options. The regulating-valve builder also reads live values from
 * the simulation model when one is given.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Spültechnik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Extensions;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Material;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        #region Hausanschluss

        /// <summary>
        /// Builds the simple house connection from a StartBauteil. Quantities are converted to
        /// meters, hPa and litres per second before they reach the constructor, so the component
        /// carries bare doubles with those units.
        /// </summary>
        private Component GetComponentForHausanschlussEinfach(StartBauteil startBauteil,
            IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(startBauteil, pipeSement2RohrMapping);

            // The flow comes from the Einbauteil-specific lookup; the group builder uses
            // GetVolumenstromFürBauteil instead, which also yields the Teilstrecke.
            var volumenstrom = GetVolumenstromFürEinbauteil(startBauteil);

            var geodätischeHöheIM = startBauteil.Merkmale.GeodätischeHöhe;
            double geodätischeHöhe = GetValue(geodätischeHöheIM?.InMeter);

            var mindestVersorgungsdruck = startBauteil.Merkmale.MindestVersorgungsdruck;
            double mindestVersorgungsdruckTmp = GetValue(mindestVersorgungsdruck?.InHPa);

            var mindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln =
                startBauteil.Merkmale.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln;

            // GetValueOrDefault maps an unset flag to false, so a connection without this setting
            // is treated as not determining the minimum supply pressure by the pressure-boosting
            // rules.
            bool mindestVersorgungsdruckNachRegelnDerDruckerhöhung =
                mindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln.GetValueOrDefault();

            // The calculated minimum supply pressure is passed as the minimum flow pressure
            // argument of the component, separate from the entered minimum supply pressure read
            // above.
            var mindestFließdruck = startBauteil.Merkmale.BerechneterMindestVersorgungsdruck;
            double mindestFließdruckTmp = GetValue(mindestFließdruck?.InHPa);

            double volumenstromTmp = GetValue(volumenstrom?.InLtrProSek);

            // The ?? picks the entered summer inlet temperature or the cold-water default before
            // the conversion to °C, so both cases give a value in degrees Celsius and never null.
            double temperaturSommer = (startBauteil.Merkmale.EintrittsTemperaturImSommer ??
                                      Trinkwasser.Bauteile.Ergebnisse.TrinkwasserTeilstreckenExtensions
                                          .KaltwasserDefaultTemperaturSommer).InGradC;
            double temperaturWinter = (startBauteil.Merkmale.EintrittsTemperaturImWinter ??
                                      Trinkwasser.Bauteile.Ergebnisse.TrinkwasserTeilstreckenExtensions
                                          .KaltwasserDefaultTemperaturWinter).InGradC;

            var component = new HausanschlussEinfach(componentData,
                geodätischeHöhe,
                mindestVersorgungsdruckTmp,
                mindestVersorgungsdruckNachRegelnDerDruckerhöhung,
                mindestFließdruckTmp,
                volumenstromTmp,
                temperaturSommer,
                temperaturWinter);

            return component;
        }

        /// <summary>
        /// Builds the grouped house connection. It follows the same steps as the simple one and
        /// adds the two pressure differences DeltaPHal and DeltaPWz of the group.
        /// </summary>
        private Component GetComponentForHausanschlussGruppe(HausanschlussGruppe hausanschlussGruppe,
            IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(hausanschlussGruppe, pipeSement2RohrMapping);

            Teilstrecke teilstrecke;
            var volumenstrom = GetVolumenstromFürBauteil(hausanschlussGruppe, out teilstrecke);

            var geodätischeHöheIM = hausanschlussGruppe.Merkmale.GeodätischeHöhe;
            double geodätischeHöhe = GetValue(geodätischeHöheIM?.InMeter);

            // DeltaPHal and DeltaPWz are read without a null-conditional guard and passed on in
            // hPa as they come, unlike the other optional quantities that go through GetValue.
            var deltaPHal = hausanschlussGruppe.Merkmale.DeltaPHal.InHPa;
            var deltaPWz = hausanschlussGruppe.Merkmale.DeltaPWz.InHPa;

            var mindestVersorgungsdruck = hausanschlussGruppe.Merkmale.MindestVersorgungsdruck;
            double mindestVersorgungsdruckTmp = GetValue(mindestVersorgungsdruck?.InHPa);

            // Here the flag goes through GetValue rather than GetValueOrDefault as in the simple
            // connection.
            bool mindestVersorgungsdruckNachRegelnDerDruckerhöhung =
                GetValue(hausanschlussGruppe.Merkmale.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln);

            var mindestFließdruck = hausanschlussGruppe.Merkmale.BerechneterMindestVersorgungsdruck;
            double mindestFließdruckTmp = GetValue(mindestFließdruck?.InHPa);

            double volumenstromTmp = GetValue(volumenstrom?.InLtrProSek);

            // Same fallback as for the simple connection: unset inlet temperatures become the
            // cold-water defaults in °C.
            double temperaturSommer = (hausanschlussGruppe.Merkmale.EintrittsTemperaturImSommer ??
                                      Trinkwasser.Bauteile.Ergebnisse.TrinkwasserTeilstreckenExtensions
                                          .KaltwasserDefaultTemperaturSommer).InGradC;
            double temperaturWinter = (hausanschlussGruppe.Merkmale.EintrittsTemperaturImWinter ??
                                      Trinkwasser.Bauteile.Ergebnisse.TrinkwasserTeilstreckenExtensions
                                          .KaltwasserDefaultTemperaturWinter).InGradC;

            var component = new Hausanschluss(componentData, geodätischeHöhe, deltaPHal, deltaPWz,
                mindestVersorgungsdruckTmp, mindestVersorgungsdruckNachRegelnDerDruckerhöhung, mindestFließdruckTmp,
                volumenstromTmp, temperaturSommer, temperaturWinter);

            return component;
        }

        #endregion

        #region Entnahmestellen

        /// <summary>
        /// Builds the hygiene flushing result for a tapping flush valve. It combines the valve's
        /// own data, its control settings and flow-path numbers with the simulation values returned
        /// by GetLorrivanSimulationProperties for the valve's labelled object id.
        /// </summary>
        private Component GetComponentForHygienespülung(EntnahmeSpülventil entnahmeSpülventil,
            IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(entnahmeSpülventil, pipeSement2RohrMapping);

            Teilstrecke teilstrecke;
            var volumenstrom = GetVolumenstromFürBauteil(entnahmeSpülventil, out teilstrecke);

            // With no Teilstrecke found for the valve, warm water is assumed. This medium decides
            // which minimum flow pressure TryGetMindestFließDruck returns further down.
            var medium = teilstrecke?.Medium ?? Medium.Warmwasser;
            var regelungsMerkmalsEigenschaften = entnahmeSpülventil.GetRegelungsMerkmale();
            var fliesswegNummer = GetFließwegNummern(entnahmeSpülventil.EinzelVerbraucherPw);
            (double? flowTime_s, double? flowLength_m, string errorMessage) lorrivanSimPropTuple = GetLorrivanSimulationProperties(entnahmeSpülventil.BeschriftetesObjektId);

            double volumenstromTmp = GetValue(volumenstrom?.InLtrProSek);

            // The geodetic height is taken from the valve's tapping point, not from the valve
            // itself.
            var geodätischeHöheIM = entnahmeSpülventil.Merkmale.ZapfStelle.GeodätischeHöhe;
            double geodätischeHöhe = GetValue(geodätischeHöheIM?.InMeter);

            var mindestFließdruck = entnahmeSpülventil.TryGetMindestFließDruck(medium);
            double mindestFließdruckTmp = GetValue(mindestFließdruck?.InHPa);

            var regelung = entnahmeSpülventil.GetRegelungsMerkmale().IsRegelungHinzugefügt;
            bool isRegelungHinzugefügt = GetValue(regelung);
            // The DMB text is derived from the assigned product.
            var dmb = BerechneDmbString(entnahmeSpülventil.Produkt);

            // The stored RegelungsTyp is a raw picker value. The picker data type id from the
            // control settings selects the picker list that translates it into the display name.
            var pickerDataTypeRegelung = regelungsMerkmalsEigenschaften.PickerDataTypeId;
            var regelungsTyp = PickerValueToDisplayName(pickerDataTypeRegelung,
                entnahmeSpülventil.Merkmale.SpülventilMerkmale.RegelungsTyp);

            var component = new Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Spültechnik.Hygienespülung(componentData,
                volumenstromTmp,
                geodätischeHöhe,
                mindestFließdruckTmp,
                isRegelungHinzugefügt,
                dmb,
                regelungsTyp,
                fliesswegNummer,
                lorrivanSimPropTuple.flowTime_s,
                lorrivanSimPropTuple.flowLength_m,
                lorrivanSimPropTuple.errorMessage);

            return component;
        }

        /// <summary>
        /// Flow-path numbers come from the design result; the second consumer is optional and
        /// passed through as null when omitted.
        /// </summary>
        private string GetFließwegNummern(IEinzelVerbraucher verbraucher1, IEinzelVerbraucher verbraucher2 = null) =>
            _trinkwasserAuslegungsErgebnis.GetFließwegNummern(verbraucher1, verbraucher2);

        #endregion

        #region Filter

        #endregion

        #region Aufbereitung

        #endregion

        #region Armaturen

        #region Ventile

        /// <summary>
        /// Builds the chilled-water cooler. Flow temperature and temperature spread fall back to
        /// the PWC circulation dimensioning options: the default flow temperature and the maximum
        /// allowed spread.
        /// </summary>
        private Component GetComponentForKaltwasserKühler(KaltwasserKühler kaltwasserKühler,
            IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(kaltwasserKühler, pipeSement2RohrMapping);

            double vorlaufTemperatur = kaltwasserKühler.Merkmale.VorlaufTemperatur?.InGradC ??
                                       _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen
                                           .PwcImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur.InGradC;
            double temperaturSpreizung = kaltwasserKühler.Merkmale.TemperaturSpreizung?.InKelvin ??
                                         _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen
                                             .PwcImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung
                                             .InKelvin;
            // Pump pressure difference and flow are read from the pump of the cooler's PWCC series
            // part, in hPa and litres per hour. They stay null when unset until GetValue converts
            // them at the constructor call.
            var pumpenDruckdifferenz = kaltwasserKühler.PwccReihenBauteil.Pumpe.PumpenDruckdifferenz?.InHPa;
            var volumenstrom = kaltwasserKühler.PwccReihenBauteil.Pumpe.Volumenstrom?.InLtrProH;
            var kaelteLeistung = kaltwasserKühler.BerechneteLeistung?.InWatt;
            // An unset cold generator id falls back to the picker value "klein", and the result is
            // the display name from the "KaelteErzeuger" picker.
            string kaeltErzeugerID =
                PickerValueToDisplayName("KaelteErzeuger", kaltwasserKühler.Merkmale.KaelteErzeugerId ?? "klein");
            // The circulation Kv value takes precedence; the part's own Kv value is used only when
            // no circulation Kv is entered.
            var kvWertZirkulation = kaltwasserKühler.Merkmale.KvWertZirkulation?.InM3ProH ??
                                    kaltwasserKühler.KvWert?.InM3ProH;


            var component = new Kaltwasserkühler(componentData,
                vorlaufTemperatur,
                temperaturSpreizung,
                GetValue(pumpenDruckdifferenz),
                GetValue(volumenstrom),
                GetValue(kaelteLeistung),
                kaeltErzeugerID,
                GetValue(kvWertZirkulation));
            return component;
        }

        /// <summary>
        /// Builds the chilled-water regulating valve from its settings plus two kinds of simulation
        /// values. Current Kv and adjustment come from GetSimulationThermValve. Flow and pressure
        /// drop come from the matching thermvalve in a simulated normal-mode boiler.
        /// </summary>
        private Component GetComponentForKaltwasserRegulierVentil(KaltwasserRegulierVentil kaltwasserRegulierVentil,
            IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping,
            Core.Simulation.Contracts.Model.dcs simulationData)
        {
            var componentData = GetComponentData(kaltwasserRegulierVentil, pipeSement2RohrMapping);

            var kaltwasserRegulierVentilSimProperty =
                GetSimulationThermValve(simulationData, kaltwasserRegulierVentil.ObjectId);

            // Both stay null when no simulation property was found for the valve's object id, and
            // are then passed to the component as null.
            var currKvWert = kaltwasserRegulierVentilSimProperty?.curr_kv;
            var currAdjustment = kaltwasserRegulierVentilSimProperty?.curr_adjustment;

            Simulation.Contracts.Model.thermvalve thermValve = null;
            // Flow and pressure drop are looked up only when simulation data exists and was
            // actually simulated. Otherwise thermValve stays null, and the component gets null for
            // both.
            if (simulationData != null)
            {
                if (simulationData.simulated)
                {
                    // SingleOrDefault throws if more than one section of the normal-mode boilers
                    // holds a thermvalve with this handle, and yields null when none does. Only
                    // normal-mode boilers are searched.
                    var boiler = simulationData.boiler.Where(b => b.mode == Simulation.Contracts.Model.simulationMode.Normal)
                        .SelectMany(b => b.sectionlist.Where(s => s.thermvalve.Any(v => v.handle == kaltwasserRegulierVentil.ObjectId)))
                        .SingleOrDefault();

                    // The section found above is searched again for the first thermvalve with the
                    // valve's handle, whose v and dp are passed on.
                    thermValve = boiler?.thermvalve.FirstOrDefault(v => v.handle == kaltwasserRegulierVentil.ObjectId);
                }
            }

            // Despite its name, this variable holds the "control added" flag of the flush-valve
            // settings, or its default when unset, and is passed as such to the component.
            var volumenstrom = kaltwasserRegulierVentil.Merkmale.SpülventilMerkmale.IsRegelungHinzugefügt ??
                               kaltwasserRegulierVentil.Merkmale.SpülventilMerkmale.IsRegelungHinzugefügtDefault;
            var kvWert = kaltwasserRegulierVentil.Merkmale.KvWert?.InM3ProH;
            // The control type or its default is translated into a display name via the
            // "Regelung_Kaltwasserregulierventil" picker.
            var regelungsType = PickerValueToDisplayName("Regelung_Kaltwasserregulierventil",
                kaltwasserRegulierVentil.Merkmale.SpülventilMerkmale.RegelungsTyp ??
                kaltwasserRegulierVentil.Merkmale.SpülventilMerkmale.RegelungsTypDefault);
            // The current adjustment is formatted without decimals, so 42.6 becomes "43". A
            // missing adjustment gives null.
            string stellungAdjustment = currAdjustment?.ToString("F0");

            return new Kaltwasserregulierventil(componentData, volumenstrom, GetValue(kvWert), regelungsType,
                stellungAdjustment, currKvWert, thermValve?.v, thermValve?.dp);
        }

        #endregion

        #region LWÜ

        /// <summary>
        /// Builds the fire-water transfer station. Almost all values come from a
        /// PwEinzelVerbraucherProperties built for the station's consumer. It reads the design
        /// result, technical and product data, standard flow data and the drinking-water options.
        /// </summary>
        private Component GetComponentForLwü(Löschwasserübergabestation lwü, IDictionary<PipeSegment,
            Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(lwü, pipeSement2RohrMapping);
            var pwEinzelVerbraucherProperties = new PwEinzelVerbraucherProperties(AuslegungsErgebnis,
                _technischeDatenRepository, DpniProductData, lwü.Verbraucher, _normVolumenstromRepository, _imTrinkwasserOptionen);

            // Empty flow-path id and flow-path numbers are replaced by fixed placeholder texts, so
            // the component always receives a non-empty string for both.
            string pwFliesswegId = !string.IsNullOrEmpty(pwEinzelVerbraucherProperties.PwFließwegId)
                ? pwEinzelVerbraucherProperties.PwFließwegId
                : "<FließwegId (Dbg)>";
            var pwFliesswegLänge = pwEinzelVerbraucherProperties.PwFließwegLänge?.InMeter;
            string pwFliesswegNummer = !string.IsNullOrEmpty(pwEinzelVerbraucherProperties.FließwegNummern)
                ? pwEinzelVerbraucherProperties.FließwegNummern
                : "<Fließweg-Nummern>";
            // Height difference and geodetic pressure loss come from the PW flow path, while flow
            // and static pressure below come from the PWC flow path. Each is null when its path is
            // absent.
            var pwCGeodätischeHöhe =
                pwEinzelVerbraucherProperties.PwFließweg?.GetGeodätischeHöhendifferenz().InMeter;
            var pwCGeodätischerDruckverlust =
                pwEinzelVerbraucherProperties.PwFließweg?.GetGeodätischenDruckverlust().InHPa;
            var pwcFließdruck = pwEinzelVerbraucherProperties.PwcFließweg?.GetFließdruck().InHPa;
            var pwcRuhedruck = pwEinzelVerbraucherProperties.PwcFließweg?.GetRuhedruck().InHPa;
            // The consumer flow falls back to the flow from product assignment. The value is taken
            // in litres per second, even though the variable name mentions minutes.
            var zapfvolumenstromLtrPerMinute = (pwEinzelVerbraucherProperties.Volumenstrom ??
                                                pwEinzelVerbraucherProperties.VolumenstromAusProduktZuweisung).InLtrProSek;
            var zapfGeodätischeHöhe = pwEinzelVerbraucherProperties.ZapfStellenMerkmale
                ?.GeodätischeHöhe?.InMeter;
            var minDruck = pwEinzelVerbraucherProperties.Fließdruck?.InHPa;
            // The tap flow is taken in litres per minute here, unlike the flow above.
            var zapfvolumenstromLtrPerMinute1 = pwEinzelVerbraucherProperties.ZapfVolumenstrom?.InLtrProMin;
            var dp1LtrP = lwü.Förderstrom?.InLtrProSek;
            // The calculated minimum supply pressure is read from the start part referenced in the
            // station's Merkmale.
            var berechneterMindestVersorgungsdruck =
                lwü.Merkmale.StartBauteil.BerechneterMindestVersorgungsdruck?.InHPa;
            // The storage volume is computed from the station and the tap flow and taken in cubic
            // meters. It is null when no volume results.
            var vorratsLitre = BerechneVorratsVolumen(lwü, pwEinzelVerbraucherProperties.ZapfVolumenstrom)?.InM3;

            // A missing storage volume is passed as 0; the other optional values go through
            // GetValue.
            var component = new LöschWasserÜbergabestation(componentData,
                pwFliesswegId,
                GetValue(pwFliesswegLänge),//fließwegLänge
                pwFliesswegNummer,
                GetValue(pwCGeodätischeHöhe),
                GetValue(pwCGeodätischerDruckverlust),
                GetValue(pwcFließdruck),
                GetValue(pwcRuhedruck),
                zapfvolumenstromLtrPerMinute,
                GetValue(zapfGeodätischeHöhe),
                GetValue(minDruck),
                GetValue(zapfvolumenstromLtrPerMinute1),
                GetValue(dp1LtrP),
                GetValue(berechneterMindestVersorgungsdruck),
                vorratsLitre.HasValue ? vorratsLitre.Value : 0d);
            return component;
        }

        #endregion

        #region Rest

        #endregion

        #endregion
    }
}

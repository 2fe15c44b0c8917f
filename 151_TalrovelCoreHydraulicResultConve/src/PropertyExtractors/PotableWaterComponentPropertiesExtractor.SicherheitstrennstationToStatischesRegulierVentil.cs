/*
 * Builds result components from potable-water model components: Sicherheitstrennstation, FK5,
 * FK5_2Zuläufe, Spülventil type A and StatischesRegulierVentil. Each method first gets the shared
 * component data from GetComponentData with the pipe-segment-to-Rohr mapping. It then reads
 * type-specific values from the component's Merkmale and, where an article was chosen, from the
 * product's technical data. Optional quantities are mostly passed through GetValue before they
 * reach the result type's constructor. The Spülventil and the regulating valve also take values
 * from simulation results, matched to the model object by its id.
 */
using System.Collections.Generic;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Spültechnik;
using Spülventil = Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile.Spülventil;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using DN = Talrovel.Common.Domaintypes.Geometrie;
using DV = Talrovel.Common.Domaintypes.Hydraulik;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        /// <summary>
        /// Reads flow limit and minimum flow pressure from the chosen product, and height, flushing
        /// relevance, second-inflow need and start supply pressure from the features.
        /// </summary>
        private Component GetComponentForSicherheitstrennstation(Sicherheitstrennstation sicherheitstrennstation, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(sicherheitstrennstation, pipeSement2RohrMapping);
            ISicherheitsTrennstation? sicherheitsTrennstation = null;
            // The product is looked up only when an article was chosen; the explicit cast throws
            // InvalidCastException if the repository returns an IArmatur that is not an
            // ISicherheitsTrennstation.
            if (sicherheitstrennstation.AusgelegterArtikel != null)
            {
                sicherheitsTrennstation = (ISicherheitsTrennstation)_productData.TechnischeDatenRepository.GetProdukt<IArmatur>(sicherheitstrennstation.AusgelegterArtikel);
            }
            // Without a chosen article, the null-conditional chain hands GetValue null here and
            // for the minimum flow pressure below.
            var durchflussMengenBegrenzung = GetValue(sicherheitsTrennstation?.DurchflussMengenBegrenzung?.InLtrProMin);
            // EinzelVerbraucher and ZapfStelle are dereferenced without a null check, so both must
            // be set or this throws NullReferenceException.
            var geodätischeHöhe =
                GetValue(sicherheitstrennstation.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe?.InMeter);
            var istSpülrelevant = sicherheitstrennstation.Merkmale.EinzelVerbraucher.IstSpülrelevant;
            var wirdZweiterZulaufBenötigt = sicherheitstrennstation.Merkmale.WirdZweiterZulaufBenötigt;
            // StartBauteil must be set; only its calculated minimum supply pressure may be null.
            var versorgungsDruckStart = GetValue(sicherheitstrennstation.Merkmale.StartBauteil.BerechneterMindestVersorgungsdruck?.InHPa);
            var planmässigerFörderstrom = GetValue(sicherheitstrennstation.Förderstrom?.InLtrProSek);
            var mindestFliessDruck = GetValue(sicherheitsTrennstation?.MindestFliessdruck.InHPa);
            var durchflussBerechnungsTyp =
                GetValue(sicherheitstrennstation.Merkmale.EinzelVerbraucher?.DurchflussBerechnungsTyp).ToString();
            return new SicherheitstrennstationTrinkwasser(
                componentData,
                durchflussMengenBegrenzung,
                geodätischeHöhe,
                istSpülrelevant,
                wirdZweiterZulaufBenötigt,
                versorgungsDruckStart,
                planmässigerFörderstrom,
                mindestFliessDruck,
                durchflussBerechnungsTyp);
        }

        /// <summary>
        /// Same product lookup as for the Sicherheitstrennstation, but it adds the outlet pressure,
        /// the calculated system pressure and the feed pressure after Dea instead of the
        /// second-inflow flag and start pressure.
        /// </summary>
        private Component GetComponentForFk5(FK5 fk5, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(fk5, pipeSement2RohrMapping);
            ISicherheitsTrennstation? sicherheitsTrennstation = null;
            if (fk5.AusgelegterArtikel != null)
            {
                sicherheitsTrennstation = (ISicherheitsTrennstation)_productData.TechnischeDatenRepository.GetProdukt<IArmatur>(fk5.AusgelegterArtikel);
            }
            var durchflussMengenBegrenzung = GetValue(sicherheitsTrennstation?.DurchflussMengenBegrenzung?.InLtrProMin);
            var geodätischeHöhe =
                GetValue(fk5.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe?.InMeter);
            var istSpülrelevant = fk5.Merkmale.EinzelVerbraucher.IstSpülrelevant;
            // AusgangsDruck is converted to hPa; a missing value reaches GetValue as null.
            var outletPressure = GetValue(fk5.AusgangsDruck?.InHPa);
            var planmässigerFörderstrom = GetValue(fk5.Förderstrom?.InLtrProSek);
            // AnlagenDruckBerechnet is passed on as it is, without GetValue.
            var anlagenDruckBerechnet = fk5.AnlagenDruckBerechnet;
            // Unlike the other pressures, a missing FörderDruckNachDea does not go through
            // GetValue: it becomes 0.0 hPa, so an unset value and a real zero cannot be told apart
            // in the result.
            var speisedruckNachDeaInHPa = fk5.FörderDruckNachDea?.InHPa ?? 0.0;
            var mindestFliessDruck = GetValue(sicherheitsTrennstation?.MindestFliessdruck.InHPa);
            var durchflussBerechnungsTyp =
                GetValue(fk5.Merkmale.EinzelVerbraucher?.DurchflussBerechnungsTyp).ToString();
            return new Fk5Trinkwasser(
                componentData,
                durchflussMengenBegrenzung,
                geodätischeHöhe,
                istSpülrelevant,
                outletPressure,
                planmässigerFörderstrom,
                anlagenDruckBerechnet,
                speisedruckNachDeaInHPa,
                mindestFliessDruck,
                durchflussBerechnungsTyp);
        }

        /// <summary>
        /// Gathers the same values as GetComponentForFk5, in the same order, plus the flow
        /// calculation type of the second inflow.
        /// </summary>
        private Component GetComponentForFk5_2Zuläufe(FK5_2Zuläufe fk5, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(fk5, pipeSement2RohrMapping);
            ISicherheitsTrennstation? sicherheitsTrennstation = null;
            if (fk5.AusgelegterArtikel != null)
            {
                sicherheitsTrennstation = (ISicherheitsTrennstation)_productData.TechnischeDatenRepository.GetProdukt<IArmatur>(fk5.AusgelegterArtikel);
            }
            var durchflussMengenBegrenzung = GetValue(sicherheitsTrennstation?.DurchflussMengenBegrenzung?.InLtrProMin);
            var geodätischeHöhe =
                GetValue(fk5.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe?.InMeter);
            var istSpülrelevant = fk5.Merkmale.EinzelVerbraucher.IstSpülrelevant;
            var outletPressure = GetValue(fk5.AusgangsDruck?.InHPa);
            var planmässigerFörderstrom = GetValue(fk5.Förderstrom?.InLtrProSek);
            var anlagenDruckBerechnet = fk5.AnlagenDruckBerechnet;
            // As for the single-inflow FK5, a missing feed pressure after Dea becomes 0.0 hPa.
            var speisedruckNachDeaInHPa = fk5.FörderDruckNachDea?.InHPa ?? 0.0;
            var mindestFliessDruck = GetValue(sicherheitsTrennstation?.MindestFliessdruck.InHPa);
            var durchflussBerechnungsTyp =
                GetValue(fk5.Merkmale.EinzelVerbraucher?.DurchflussBerechnungsTyp).ToString();
            // The second inflow's calculation type comes from the station's own Merkmale, not from
            // EinzelVerbraucher like the first.
            var durchflussBerechnungsTypZulauf2 =
                GetValue(fk5.Merkmale.DurchflussBerechnungsTypZulauf2).ToString();
            return new Fk5_2ZuläufeTrinkwasser(
                componentData,
                durchflussMengenBegrenzung,
                geodätischeHöhe,
                istSpülrelevant,
                outletPressure,
                planmässigerFörderstrom,
                anlagenDruckBerechnet,
                speisedruckNachDeaInHPa,
                mindestFliessDruck,
                durchflussBerechnungsTyp, 
                durchflussBerechnungsTypZulauf2);
        }

        /// <summary>
        /// Control data come from the features, with defaults used where the user set nothing;
        /// withdrawal time, volume and sequence come from the flushing simulation keyed by the
        /// labelled object id.
        /// </summary>
        private Component GetComponentForSpülVentilTypA(Spülventil spülventil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(spülventil, pipeSement2RohrMapping);
            // The regulation features are needed only for their picker data type id, which tells
            // PickerValueToDisplayName how to turn the chosen regulation type into a display name.
            var regelungsMerkmale = spülventil.GetRegelungsMerkmale();

            // The tuple is deconstructed in order: withdrawal duration in seconds, volume in
            // litres, then sequence, matching the constructor arguments below.
            var (entnahmedauer, entnahmeVolumen, entnahmeSequenz) = GetLorrivanSimulationProperties(spülventil.BeschriftetesObjektId);

            return new SpülventilTypA(
                componentdata: componentData,
                isregelunghinzugefügt: spülventil.Merkmale.IsRegelungHinzugefügt ?? spülventil.Merkmale.IsRegelungHinzugefügtDefault,
                spülregelungstyp:  PickerValueToDisplayName(regelungsMerkmale.PickerDataTypeId, spülventil.Merkmale.RegelungsTyp ?? spülventil.Merkmale.RegelungsTypDefault),
                simSpültechnikEntnahmedauerInSekunden: entnahmedauer,
                simSpültechnikEntnahmeVolumenInLiter: entnahmeVolumen,
                simSpültechnikEntnahmeSequenz: entnahmeSequenz);
        }

        /// <summary>
        /// Combines the configured setting and Kv value from the features with simulated Kv,
        /// setting, flow rate and pressure loss; any simulated value is null when no matching
        /// simulation entry exists.
        /// </summary>
        private Component GetComponentForStatischesRegulierVentil(
            StatischesRegulierVentil statischesRegulierVentil, 
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping, 
            dcs? simulationData)
        {
            var componentData = GetComponentData(statischesRegulierVentil, pipeSement2RohrMapping);

            // The valve is looked up by ObjectId; with no data or no match, both the current Kv
            // and the current setting below stay null.
            var simulationValve = GetSimulationValve(simulationData, statischesRegulierVentil.ObjectId);
            
            var currentKv = simulationValve?.curr_kv;
            var currentAdjustment = simulationValve?.curr_adjustment;

            // Only a simulated run is searched, and only boilers of the normal mode count;
            // SingleOrDefault throws if more than one section in those boilers holds a valve with
            // this handle, and yields null when none does.
            var sourceSection = simulationData?.simulated == true
                ? simulationData
                    .boiler
                    .Where(b => b.mode == simulationMode.Normal)
                    .SelectMany(b => b.sectionlist)
                    .Where(s => s.valve.Any(v => v.handle == statischesRegulierVentil.ObjectId))
                    .SingleOrDefault()
                : null;

            // The valve of the matched section whose handle matches is read; v and dp come from
            // that entry.
            var sourceValve = sourceSection?.valve.FirstOrDefault(valve => valve.handle == statischesRegulierVentil.ObjectId);
            // v and dp stay null when the data is not marked simulated, no section of a
            // normal-mode boiler holds this handle, or no valve matches.
            var v = sourceValve?.v;
            var dp = sourceValve?.dp;

            // This Kv value is the one configured in the features, in m³/h; the simulated Kv comes
            // separately from the simulation valve.
            var kvWert = GetValue(statischesRegulierVentil.Merkmale.KvWert?.InM3ProH);
            return new StatischesRegulierventil(
                componentdata: componentData, 
                einstellwert: statischesRegulierVentil.Merkmale.Einstellwert,
                kvwert: kvWert,
                einstellwertSimualtion: currentAdjustment?.ToString("F1"),
                kvwertSimulation: currentKv,
                volumenstromSimulationInLtrProS: v,
                druckverlustSimulationInHpa: dp);
        }
    }
}

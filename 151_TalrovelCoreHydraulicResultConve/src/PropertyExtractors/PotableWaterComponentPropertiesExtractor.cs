/*
 * Turns potable-water pipe-network components into result Component objects, picking the
 * conversion by each component's runtime type. GetComponent is the entry point: a type switch
 * sends each component, with the mapping from pipe segments to pipes, to a dedicated builder, and
 * hands every unmatched type to the base extractor. The simulation data given to the constructor
 * is kept and forwarded to the builders for WCs with hygiene flushing, pumps and regulating
 * valves. Private helpers look up simulated valves by handle, compute hydrant reserve volumes from
 * the configured supply minutes, and resolve ThermoBox device counts and equipment display names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.WzStrecke;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        /// <summary>
        /// Supplies HydrantenOptionen.VersorgungssicherheitAnzahlMinuten, which
        /// BerechneVorratsVolumen needs to turn a flow into a reserve volume.
        /// </summary>
        private readonly TrinkwasserOptionen _imTrinkwasserOptionen;
        private readonly INormVolumenstromRepository _normVolumenstromRepository;
        /// <summary>
        /// Used by the ThermoBox helper through its own TechnischeDatenRepository property, not
        /// through the separate _technischeDatenRepository field.
        /// </summary>
        private readonly IProductData _productData;
        /// <summary>
        /// Forwarded by GetComponent to the WC, pump and regulating-valve builders. It may be null:
        /// the static valve lookups below then return null, as they do when it is not marked as
        /// simulated.
        /// </summary>
        private readonly dcs _simulationData;
        private readonly ISimulationResult _lorrivanSimulationResult;
        private readonly ITechnischeDatenRepository _technischeDatenRepository;
        private readonly ITrinkwasserAuslegungsErgebnis _trinkwasserAuslegungsErgebnis;

        /// <summary>
        /// Of the ten dependencies, six go to the base extractor and seven are kept in fields here.
        /// The material, active product-line and picker repositories reach only the base. The norm
        /// flow repository, the options, the simulation data and the simulation result are kept
        /// only in this class.
        /// </summary>
        public PotableWaterComponentPropertiesExtractor(ITrinkwasserAuslegungsErgebnis trinkwasserErgebnis, IProductData productData, ITechnischeDatenRepository technischeDatenRepository,
            Material.Contracts.IMaterialRepository materialRepository, INormVolumenstromRepository normVolumenstromRepository, TrinkwasserOptionen trinkwasserOptionen,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository, dcs simulationData, ISimulationResult lorrivanSimulationResult,
            IGefiltertesPickerDataRepository gefiltertesPickerDataRepository)
            : base(trinkwasserErgebnis, technischeDatenRepository, materialRepository, productData, aktiveProduktfolgenRepository, gefiltertesPickerDataRepository)
        {
            _trinkwasserAuslegungsErgebnis = trinkwasserErgebnis;
            _productData = productData;
            _technischeDatenRepository = technischeDatenRepository;
            _normVolumenstromRepository = normVolumenstromRepository;
            _imTrinkwasserOptionen = trinkwasserOptionen;
            _simulationData = simulationData;
            _lorrivanSimulationResult = lorrivanSimulationResult;
        }

        /// <summary>
        /// Returns whatever the selected builder returns. Types that no case matches are converted
        /// by the base extractor.
        /// </summary>
        public override Component GetComponent(IRohrnetzBauteil bauteil, IDictionary<PipeSegment, IRohr> pipeSegment2RohrMapping)
        {
            // Cases are tested from top to bottom and the first pattern that matches wins. An
            // object that fits more than one pattern, such as a ThermoStationMitZirkulation that
            // is also a ThermoStation, reaches only the earlier builder. C# rejects a case that an
            // earlier one fully covers, so moving a broader type above a narrower one stops the
            // code from compiling.
            switch (bauteil)
            {
                // Only the two WC cases, the pump and the three regulating-valve cases pass
                // _simulationData as well. All other builders get just the component and the
                // segment mapping.
                case WcMitHygieneSpülung wcMitHygieneSpülung:
                    return GetComponentForWcMitHygieneSpülung(wcMitHygieneSpülung, pipeSegment2RohrMapping, _simulationData);
                case WcMitHygieneSpülungPwc wcMitHygieneSpülungPwc:
                    return GetComponentForWcMitHygieneSpülungPwc(wcMitHygieneSpülungPwc, pipeSegment2RohrMapping, _simulationData);
                case PipeSegment pipeSegment:
                    return GetPipeSegment(pipeSegment, pipeSegment2RohrMapping);
                case MischVerbraucher mischVerbraucher:
                    return GetComponentForMischverbraucher(mischVerbraucher, pipeSegment2RohrMapping);
                case Anschlussteil anschlussteil:
                    return GetComponentForAnschlussteil(anschlussteil, pipeSegment2RohrMapping);
                case EinzelVerbraucherPw einzelVerbraucherPw:
                    return GetComponentForEinzelverbraucherPw(einzelVerbraucherPw, pipeSegment2RohrMapping);
                case Strömungsteiler strömungsteiler:
                    return GetComponentForStrömungsteiler(strömungsteiler, pipeSegment2RohrMapping);
                case DurchlaufTrinkwasserErwärmerMitSchaltDruck durchlaufErwärmerMitSchaltDruck:
                    return GetComponentForDurchlaufTrinkwasserErwärmerMitSchaltDruck(durchlaufErwärmerMitSchaltDruck, pipeSegment2RohrMapping);
                case DurchlaufTrinkwasserErwärmerMitKvsWert durchlaufErwärmerMitKvsWert:
                    // Instantaneous heaters with a Kvs value and storage heaters with circulation
                    // share one builder, so both produce the same base property set.
                    return GetBasePropertiesForTrinkwasserErwärmerMitZirkulation(durchlaufErwärmerMitKvsWert, pipeSegment2RohrMapping);
                case SpeicherTrinkwasserErwärmerMitZirkulation speicherErwärmer:
                    return GetBasePropertiesForTrinkwasserErwärmerMitZirkulation(speicherErwärmer, pipeSegment2RohrMapping);
                case ThermoStationMitZirkulation thermoStationMitZirkulation:
                    return GetComponentForThermoStationMitZirkulation(thermoStationMitZirkulation, pipeSegment2RohrMapping);
                case ThermoStation thermoStation:
                    return GetComponentForThermoStation(thermoStation, pipeSegment2RohrMapping);
                case WohnungsÜbergabeStationMitZirkulation wohnungsÜbergabeStationMitZirkulation:
                    return GetComponentForWohnungsÜbergabeStationMitZirkulation(wohnungsÜbergabeStationMitZirkulation, pipeSegment2RohrMapping);
                case WohnungsÜbergabeStation wohnungsÜbergabeStation:
                    return GetComponentForWohnungsÜbergabeStation(wohnungsÜbergabeStation, pipeSegment2RohrMapping);
                case ThermoBox thermoBox:
                    return GetComponentForThermoBox(thermoBox, pipeSegment2RohrMapping);
                case HausanschlussGruppe hausanschlussGruppe:
                    return GetComponentForHausanschlussGruppe(hausanschlussGruppe, pipeSegment2RohrMapping);
                // Only reached for start components that no earlier case, such as
                // HausanschlussGruppe, has matched. These are built as a simple house connection.
                case StartBauteil startBauteil:
                    return GetComponentForHausanschlussEinfach(startBauteil, pipeSegment2RohrMapping);
                case AbsperrVentil absperrVentil:
                    return GetComponentForAbsperrVentil(absperrVentil, pipeSegment2RohrMapping);
                case Rückflussverhinderer rückflussverhinderer:
                    return GetComponentForRückflussverhinderer(rückflussverhinderer, pipeSegment2RohrMapping);
                // A meter section is converted through its SegmentWasserzähler, so it yields the
                // same result as a bare Wasserzähler.
                case WasserzählerStrecke wasserzählerStrecke:
                    return GetComponentForWasserzähler(wasserzählerStrecke.SegmentWasserzähler, pipeSegment2RohrMapping);
                case Wasserzähler wasserzähler:
                    return GetComponentForWasserzähler(wasserzähler, pipeSegment2RohrMapping);
                case Enthärtungsanlage enthärtungsanlage:
                    return GetComponentForEnthärtungsanlage(enthärtungsanlage, pipeSegment2RohrMapping);
                case Apparat apparat:
                    return GetComponentForApparat(apparat, pipeSegment2RohrMapping);
                case EntnahmeSpülventilC entnahmeSpülventilC:
                    return GetComponentForEntnahmeSpülventilC(entnahmeSpülventilC, pipeSegment2RohrMapping);
                case EntnahmeSpülventilB entnahmeSpülventilB:
                    return GetComponentForEntnahmeSpülventilB(entnahmeSpülventilB, pipeSegment2RohrMapping);
                case Hygienespülung hygienespülung:
                    return GetComponentForHygienespülung(hygienespülung, pipeSegment2RohrMapping);
                case Sicherheitstrennstation sicherheitstrennstation:
                    return GetComponentForSicherheitstrennstation(sicherheitstrennstation, pipeSegment2RohrMapping);
                case FK5 fk5:
                    return GetComponentForFk5(fk5, pipeSegment2RohrMapping);
                case FK5_2Zuläufe fk5ZweiZuläufe:
                    return GetComponentForFk5_2Zuläufe(fk5ZweiZuläufe, pipeSegment2RohrMapping);
                case Löschwasserübergabestation löschwasserübergabestation:
                    return GetComponentForLwü(löschwasserübergabestation, pipeSegment2RohrMapping);
                case DruckErhöhungsAnlage druckErhöhungsAnlage:
                    return GetComponentForDruckErhöhungsAnlage(druckErhöhungsAnlage, pipeSegment2RohrMapping);
                case DruckMinderer druckMinderer:
                    return GetComponentForDruckMinderer(druckMinderer, pipeSegment2RohrMapping);
                case TrinkwasserVerteiler trinkwasserVerteiler:
                    return GetComponentForTrinkwasserVerteiler(trinkwasserVerteiler, pipeSegment2RohrMapping);
                case EntnahmeSpülventilMitDoppelAnschluss entnahmeSpülventilMitDoppelAnschluss:
                    return GetComponentForEntnahmeSpülventilMitDoppelAnschluss(entnahmeSpülventilMitDoppelAnschluss, pipeSegment2RohrMapping);
                case KaltwasserKühler kaltwasserKühler:
                    return GetComponentForKaltwasserKühler(kaltwasserKühler, pipeSegment2RohrMapping);
                case Messarmatur messarmatur:
                    return GetComponentForMessarmatur(messarmatur, pipeSegment2RohrMapping);
                case BrandSchutzManschette brandSchutzManschette:
                    return GetComponentForBrandschutzManschette(brandSchutzManschette, pipeSegment2RohrMapping);
                case TrinkwasserPumpe trinkwasserPumpe:
                    return GetComponentForPumpe(trinkwasserPumpe, pipeSegment2RohrMapping, _simulationData);
                case TerminierungsBauteil terminierungsBauteil:
                    return GetComponentForTerminierungsBauteil(terminierungsBauteil, pipeSegment2RohrMapping);
                case KaltwasserRegulierVentil kaltwasserRegulierVentil:
                    return GetComponentForKaltwasserRegulierVentil(kaltwasserRegulierVentil, pipeSegment2RohrMapping, _simulationData);
                case AutomatischesRegulierVentil automatischesRegulierVentil:
                    return GetComponentForAutomatischesRegulierVentil(automatischesRegulierVentil, pipeSegment2RohrMapping, _simulationData);
                case Spülventil spülventil:
                    return GetComponentForSpülVentilTypA(spülventil, pipeSegment2RohrMapping);
                case StatischesRegulierVentil statischesRegulierVentil:
                    return GetComponentForStatischesRegulierVentil(statischesRegulierVentil, pipeSegment2RohrMapping, _simulationData);
                // Anything not listed above, including types the base class handles itself, falls
                // through to the base implementation.
                default:
                    return base.GetComponent(bauteil, pipeSegment2RohrMapping);
            }
        }

        /// <summary>
        /// Composite components are resolved through their Repräsentant before the section lookup,
        /// so every sub-part maps to the section of that representative.
        /// </summary>
        protected Teilstrecke TryGetTeilstreckeVonBauteil(IRohrnetzBauteil bauteil)
        {
            // The direct cast throws InvalidCastException for a component that is neither
            // composite nor an Einbauteil, so callers must pass only those kinds.
            Einbauteil einbauteil = bauteil is IBauteilMitUnterbauteilen bauteilMitUnterbauteilen
                ? bauteilMitUnterbauteilen.Repräsentant
                : (Einbauteil)bauteil;
            return TryGetTeilstreckeVonEinbauteil(einbauteil);
        }

        /// <summary>
        /// Returns null when there is no simulation data, when it is not marked as simulated, or
        /// when the boiler list is null. Otherwise it returns the first thermostatic valve with
        /// that handle across all sections of all Normal-mode boilers.
        /// </summary>
        private static thermvalve GetSimulationThermValve(dcs simulationData, string handle)
        {
            thermvalve thermValve = null;
            // Checking simulated first means results from a calculation that never ran are not
            // used, even if the lists are filled.
            if (simulationData != null && simulationData.simulated)
            {
                // Handles are compared case-insensitively. For example, handle "V1" finds a
                // thermostatic valve stored as "v1".
                thermValve = simulationData.boiler?
                    .Where(b => b.mode == simulationMode.Normal)
                    .SelectMany(b => b.sectionlist.SelectMany(s => s.thermvalve))
                    .FirstOrDefault(v => string.Equals(v.handle, handle, StringComparison.OrdinalIgnoreCase));
            }
            return thermValve;
        }

        /// <summary>
        /// Works like GetSimulationThermValve, but over each section's valve list instead of its
        /// thermvalve list.
        /// </summary>
        private static valve GetSimulationValve(dcs simulationData, string handle)
        {
            valve simulationValve = null;
            if (simulationData != null && simulationData.simulated)
            {
                // The handle is matched with ==, which is ordinal and case-sensitive. So "V1" does
                // not find a valve stored as "v1", unlike the thermostatic lookup.
                simulationValve = simulationData.boiler?
                    .Where(b => b.mode == simulationMode.Normal)
                    .SelectMany(b => b.sectionlist.SelectMany(s => s.valve))
                    .FirstOrDefault(v => v.handle == handle);
            }
            return simulationValve;
        }

        /// <summary>
        /// Gives the water reserve a fire-water transfer station must hold to cover the tapping
        /// flow for the configured number of minutes.
        /// </summary>
        private Volumen? BerechneVorratsVolumen(Löschwasserübergabestation lwü, Volumenstrom? zapfVolumenstrom)
        {
            // Without a tapping flow no reserve can be derived, so the result is null rather than
            // zero.
            if (!zapfVolumenstrom.HasValue)
            {
                return null;
            }
            // The minutes come from the hydrant options. The station's own
            // TryBerechneVorratsVolumen does the calculation, and its nullable result is returned
            // unchanged.
            int versorgungssicherheitMinuten = _imTrinkwasserOptionen.HydrantenOptionen.VersorgungssicherheitAnzahlMinuten;
            return lwü.TryBerechneVorratsVolumen(versorgungssicherheitMinuten, zapfVolumenstrom.Value);
        }

        /// <summary>
        /// Resolves in priority order: a fixed count on the ThermoBox features wins; otherwise the
        /// device count of the fresh-water station product named by the fixed Datanorm link is
        /// used. Null comes back when neither is available.
        /// </summary>
        private int? GetAnzahlGeräteSpitzenlastForThermoBox(ThermoBoxMerkmale thermoBoxMerkmale)
        {
            // A user-fixed count short-circuits the product lookup, so it applies even when the
            // link points to a missing product.
            if (thermoBoxMerkmale.FestgelegteAnzahlGeräteSpitzenlast.HasValue)
            {
                return thermoBoxMerkmale.FestgelegteAnzahlGeräteSpitzenlast.Value;
            }
            try
            {
                // No link means there is nothing to look up, and the method ends with null.
                if (thermoBoxMerkmale.FestgelegterDatanormLink != null)
                {
                    IFrischwasserStation frischwasserStation = _productData.TechnischeDatenRepository.GetProdukt<IFrischwasserStation>(thermoBoxMerkmale.FestgelegterDatanormLink);
                    if (frischwasserStation != null)
                    {
                        return frischwasserStation.AnzahlGeräte;
                    }
                }
            }
            catch
            {
                // Any exception from the product lookup is swallowed and reported as an unknown
                // count (null), so a failing repository never stops the component conversion.
                return null;
            }
            // Reached when no link is set or the repository returns no fresh-water station for it.
            return null;
        }

        /// <summary>
        /// Turns an equipment pattern id into its display text by looking up its value under the
        /// picker key "Ausstattung".
        /// </summary>
        private string GetAusstattungsMuster(AusstattungsMusterId musterId)
        {
            return PickerValueToDisplayName("Ausstattung", musterId.Value);
        }
    }
}

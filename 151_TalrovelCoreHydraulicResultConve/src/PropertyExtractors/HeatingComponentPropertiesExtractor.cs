/*
 * Turns heating-network bauteile into API Component objects for result conversion, as one part of
 * a partial extractor class built on ComponentPropertiesExtractor. GetComponent picks a builder
 * for each bauteil by its runtime type and passes anything it does not match to the base
 * extractor. Every builder starts from GetComponentData with the shared pipe-segment-to-pipe
 * mapping. The valve builders also find the bauteil's Teilstrecke and compute a pressure loss from
 * the design case's flow, design temperature, inner diameter and flow direction. If flow or
 * temperature is missing, the loss is reported as zero instead of being computed.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.Repositories;
using System.Collections.Generic;
using System.Linq;
using IArmatur = Talrovel.Material.TechnicalData.IArmatur;
using IRohr = Talrovel.Material.TechnicalData.RohreFormstücke.IRohr;
using PipeSegment = Talrovel.Core.Hydraulic.Bauteile.Einbauteile.PipeSegment;
using PipeSegmentComponent = Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken.PipeSegment;
using EinrohrVentilComponent = Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen.EinrohrVentil;
using MessarmaturHeizung = Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen.MessarmaturHeizung;
using VentilComponent = Talrovel.Api.Hydraulic.Common.Components.Allgemein.Armaturen.Ventil;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors {
    public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor {
        /// <summary>
        /// Heating calculation options exactly as they were passed to the constructor.
        /// </summary>
        private readonly HeizungsBerechnungsOptionen _heizungBerechnungsOptions;
        /// <summary>
        /// The design result cast to the heating interface with "as", so it is null when the result
        /// given to the constructor does not implement IHeizungsAuslegungsErgebnis.
        /// </summary>
        private readonly IHeizungsAuslegungsErgebnis _heizungsAuslegungsErgebnis;
        /// <summary>
        /// Kept here as well as in the base class because GetProduktFolgenId reads its
        /// ProduktfolgenGruppenRepository.
        /// </summary>
        private readonly Products.IProductData _productData;

        /// <summary>
        /// The same design result is handed to the base class and to
        /// HeatingSectionAndFlowpathFactory. The factory reads AktiveProduktfolgenRepository, which
        /// the base constructor has already set at that point, so the factory gets the repository
        /// passed in here.
        /// </summary>
        public HeatingComponentPropertiesExtractor(IAuslegungsErgebnis abwasserErgebnis, Products.IProductData productData, ITechnischeDatenRepository technischeDatenRepository, Material.Contracts.IMaterialRepository materialRepository, IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository, HeizungsBerechnungsOptionen heizungBerechnungsOptions, IGefiltertesPickerDataRepository gefiltertesPickerDataRepository) : base(abwasserErgebnis, technischeDatenRepository, materialRepository, productData, aktiveProduktfolgenRepository, gefiltertesPickerDataRepository) {
            _productData = productData;
            _heizungBerechnungsOptions = heizungBerechnungsOptions;
            _heizungsAuslegungsErgebnis = abwasserErgebnis as IHeizungsAuslegungsErgebnis;
            SectionAndFlowpathFactory = new HeatingSectionAndFlowpathFactory(abwasserErgebnis, materialRepository, productData, AktiveProduktfolgenRepository);
        }

        /// <summary>
        /// Cases are tested from top to bottom, and a bauteil matching more than one pattern goes
        /// to the first one. For example, VentilHeizkörper is checked before HeizKörper, the
        /// MitHeizungsAnbindung stations before their plain variants, and
        /// FußbodenHeizungsVerteilerEndBauteil before ThermischerVerteiler. If these types are
        /// related by inheritance, moving a case changes which builder a bauteil reaches.
        /// </summary>
        public override Component GetComponent(IRohrnetzBauteil bauteil, IDictionary<PipeSegment, IRohr> pipeSegment2RohrMapping) {
            switch (bauteil) {
                case PipeSegment pipeSegment:
                    // A plain pipe segment needs only its component data and its length converted
                    // to metres.
                    return new PipeSegmentComponent(GetComponentData(pipeSegment, pipeSegment2RohrMapping), pipeSegment.Länge.InMeter);

                case HeizungsSicherheitsVentil heizungsSicherheitsVentil:
                    return GetComponentForHeizungsSicherheitsVentil(heizungsSicherheitsVentil, pipeSegment2RohrMapping);

                case HeizungsTerminierungsArmatur terminierungsbauteil:
                    return GetComponentForTerminierungsbauteil(terminierungsbauteil, pipeSegment2RohrMapping);

                case HeizungsMembranAusdehnungsGefäß membranAusdehnungsGefäß:
                    return GetComponentForMembranAusdehnungsGefäß(membranAusdehnungsGefäß, pipeSegment2RohrMapping);

                case VentilHeizkörper ventilHeizkörper:
                    return GetComponentForVentilHeizkörper(ventilHeizkörper, pipeSegment2RohrMapping);

                case FußbodenHeizung fußbodenHeizung:
                    return GetComponentForFußbodenHeizung(fußbodenHeizung, pipeSegment2RohrMapping);

                case HeizKörper heizKörper:
                    return GetComponentForHeizkörper(heizKörper, pipeSegment2RohrMapping);

                case ThermoStationHeizungMitHeizungsAnbindung thermoStationMitHeizungsAnbindung:
                    return GetComponentForThermoStationHeizungMitHeizungsAnbindung(thermoStationMitHeizungsAnbindung, pipeSegment2RohrMapping);

                case ThermoStationHeizung thermoStationHeizung:
                    return GetComponentForThermoStationHeizung(thermoStationHeizung, pipeSegment2RohrMapping);

                case WohnungsÜbergabeStationHeizungMitHeizungsAnbindung wohnungsÜbergabeStationHeizungMitHeizungsAnbindung:
                    return GetComponentForWohnungsÜbergabeStationHeizungMitHeizungsAnbindung(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung, pipeSegment2RohrMapping);

                case WohnungsÜbergabeStationHeizung wohnungsÜbergabeStationHeizung:
                    return GetComponentForWohnungsÜbergabeStationHeizung(wohnungsÜbergabeStationHeizung, pipeSegment2RohrMapping);

                case WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz:
                    return GetComponentForWohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz, pipeSegment2RohrMapping);

                case PufferspeicherNichtDurchflossen pufferspeicherNichtDurchflossen:
                    return GetComponentForPufferspeicherNichtDurchflossen(pufferspeicherNichtDurchflossen, pipeSegment2RohrMapping);

                case TrinkwasserErwärmerHeizung trinkwasserErwärmer:
                    return GetComponentForTrinkwasserErwärmerHeizung(trinkwasserErwärmer, pipeSegment2RohrMapping);

                case ThermischerVerbraucherMitKvOderZetaWert thermischerVerbraucherMitKvWert:
                    return GetComponentForThermischerVerbraucherMitKvOderZetaWert(thermischerVerbraucherMitKvWert, pipeSegment2RohrMapping);

                case Einspritzventil einspritzventil:
                    return GetComponentForEinspritzventil(einspritzventil, pipeSegment2RohrMapping);

                // Heating and cooling flow-through buffer tanks are both sent to the same
                // GetComponentForPufferspeicherDurchflossen method name.
                case HeizungsPufferspeicherDurchflossen heizungsPufferspeicherDurchflossen:
                    return GetComponentForPufferspeicherDurchflossen(heizungsPufferspeicherDurchflossen, pipeSegment2RohrMapping);

                case KältePufferspeicherDurchflossen kältePufferspeicherDurchflossen:
                    return GetComponentForPufferspeicherDurchflossen(kältePufferspeicherDurchflossen, pipeSegment2RohrMapping);

                case HydraulischeWeiche hydraulischeWeiche:
                    return GetComponentForHydraulicheWeiche(hydraulischeWeiche, pipeSegment2RohrMapping);

                case FußbodenHeizungsVerteilerEndBauteil fußbodenHeizungsVerteilerEndBauteil:
                    return GetComponentForHeizungsVerteilerEndBauteil(fußbodenHeizungsVerteilerEndBauteil, pipeSegment2RohrMapping);

                case ThermischerVerteiler thermischerVerteiler:
                    return GetComponentForHeizungsVerteiler(thermischerVerteiler, pipeSegment2RohrMapping);

                case DreiWegeMischer dreiWegeMischer:
                    return GetComponentForDreiWegeMischer(dreiWegeMischer, pipeSegment2RohrMapping);

                case ThermischerErzeuger thermischerErzeuger:
                    return GetComponentForThermischerErzeuger(thermischerErzeuger, pipeSegment2RohrMapping);

                case WärmeTauscher wärmeTauscher:
                    return GetComponentForWärmeTauscher(wärmeTauscher, pipeSegment2RohrMapping);

                case KälteTauscher kälteTauscher:
                    return GetComponentForKälteTauscher(kälteTauscher, pipeSegment2RohrMapping);

                case DifferenzdruckRegler differenzdruckRegler:
                    return GetComponentForDifferenzdruckRegler(differenzdruckRegler, pipeSegment2RohrMapping);

                case FußbodenheizungsRücklaufverschraubung fußbodenheizungsRücklaufverschraubung:
                    return GetComponentForFußbodenheizungsRücklaufverschraubung(fußbodenheizungsRücklaufverschraubung, pipeSegment2RohrMapping);

                case FußbodenheizungsThermostatventil fußbodenheizungsThermostatventil:
                    return GetComponentForFußbodenheizungsThermostatventil(fußbodenheizungsThermostatventil, pipeSegment2RohrMapping);

                case HeizungsBrandSchutzManschette hydaulischeBrandSchutzManschette:
                    return GetComponentForHeizungsBrandSchutzManschette(hydaulischeBrandSchutzManschette, pipeSegment2RohrMapping);

                case HeizungsErsatzBauteil heizungsErsatzBauteil:
                    return GetComponentForHeizungsErsatzBauteil(heizungsErsatzBauteil, pipeSegment2RohrMapping);

                case HeizungsMessarmatur messarmatur:
                    return GetComponentForHeizungsMessarmatur(messarmatur, pipeSegment2RohrMapping);

                case HeizungsPumpe pumpe:
                    return GetComponentForPumpe(pumpe, pipeSegment2RohrMapping);

                case ThermostatventilMitVolumenstromRegler thermostatventilMitVolumenstromRegler:
                    return GetComponentForThermostatventilMitVolumenstromRegler(thermostatventilMitVolumenstromRegler, pipeSegment2RohrMapping);

                case WärmeMengenZähler wärmeMengenZähler:
                    return GetComponentForWärmeMengenZähler(wärmeMengenZähler, pipeSegment2RohrMapping);

                case ZonenRegulierVentil zonenRegulierVentil:
                    return GetComponentForZonenRegulierVentil(zonenRegulierVentil, pipeSegment2RohrMapping);

                case HeizungsFilter filter:
                    return GetComponentForHeizungsFilter(filter, pipeSegment2RohrMapping);

                case Rücklaufverschraubung rücklaufverschraubung:
                    return GetComponentForRücklaufverschraubung(rücklaufverschraubung, pipeSegment2RohrMapping);

                case Strangregulierventil strangregulierventil:
                    return GetComponentForStrangregulierventil(strangregulierventil, pipeSegment2RohrMapping);

                case StatischesThermostatventil statischesThermostatventil:
                    return GetComponentForStatischesThermostatventil(statischesThermostatventil, pipeSegment2RohrMapping);

                case VolumenstromRegler volumenstromRegler:
                    return GetComponentForVolumenstromRegler(volumenstromRegler, pipeSegment2RohrMapping);

                case EinrohrVolumenstromRegler einrohrVolumenstromRegler:
                    return GetComponentForEinrohrVolumenstromRegler(einrohrVolumenstromRegler, pipeSegment2RohrMapping);

                case AbsperrVentilTeilstreckentrennend ventil:
                    return GetComponentForAbsperrVentilTeilstreckentrennend(ventil, pipeSegment2RohrMapping);

                case HahnBlockMitThermostatVentil hahnBlockMitThermostatVentil:
                    return GetComponentForHahnBlockMitThermostatVentil(hahnBlockMitThermostatVentil, pipeSegment2RohrMapping);

                case HahnBlockMitVolumenstromRegler hahnBlockMitVolumenstromRegler:
                    return GetComponentForHahnBlockMitVolumenstromRegler(hahnBlockMitVolumenstromRegler, pipeSegment2RohrMapping);

                case EinrohrVentil einrohrVentil:
                    return GetComponentForEinrohrVentil(einrohrVentil, pipeSegment2RohrMapping);
            }

            // Any bauteil type not listed above falls through to the general base-class
            // conversion.
            return base.GetComponent(bauteil, pipeSegment2RohrMapping);
        }

        /// <summary>
        /// Builds the one-pipe valve result from the valve's own settings plus a pressure loss
        /// computed over its bypass segment, not over the valve as a whole.
        /// </summary>
        private Component GetComponentForEinrohrVentil(EinrohrVentil einrohrVentil, IDictionary<PipeSegment, IRohr> pipeSegment2RohrMapping) {
            var componentData = GetComponentData(einrohrVentil, pipeSegment2RohrMapping);
            var teilstrecke = TryGetTeilstreckeVonBauteil(einrohrVentil);
            // The fluid comes from the design case's heating data.
            // GetComponentForAbsperrVentilTeilstreckentrennend instead takes it from the hydraulic
            // data.
            var fluid = teilstrecke.AuslegungsFall.GetHeizungsDaten().Fluid;
            var fließrichtung = teilstrecke.AuslegungsFall.Fließrichtung;
            var durchmesser = teilstrecke.Rohr.Innendurchmesser;
            // The null-conditional makes the flow null when the design case has no hydraulic data,
            // and that null sends the method down the zero-loss branch below.
            var volumenstrom = teilstrecke.AuslegungsFall.TryGetHydraulikDaten()?.Volumenstrom;
            var temperatur = teilstrecke.AuslegungsTemperatur;
            var kvWertInitial = einrohrVentil.KvWert;
            var bypassWert = einrohrVentil.BypassWert;

            DruckVerlust druckVerlust;
            // A loss is computed only when both flow and design temperature are known. For
            // example, a case with a flow of 0.2 m³/h but no design temperature reports 0 hPa.
            if (volumenstrom.HasValue && temperatur.HasValue) {
                druckVerlust = einrohrVentil.EinrohrBypassSegment.BerechneDruckverlust(fluid, volumenstrom.Value, temperatur.Value, durchmesser, fließrichtung);
            }
            else {
                druckVerlust = DruckVerlust.Zero;
            }

            // A null bypass value or Kv value is reported as 0. The pressure loss is converted to
            // hPa.
            return new EinrohrVentilComponent(componentData, einrohrVentil.VentilEinstellung, bypassWert?.InProzent ?? 0, kvWertInitial?.InM3ProH ?? 0, druckVerlust.InHPa);
        }

        /// <summary>
        /// A measuring fitting carries only its common component data. No hydraulic values are
        /// added.
        /// </summary>
        protected Component GetComponentForHeizungsMessarmatur(HeizungsMessarmatur messarmatur, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping) {
            var componentData = GetComponentData(messarmatur, pipeSement2RohrMapping);
            var messarmatur1 = new MessarmaturHeizung(componentData);
            return messarmatur1;
        }

        /// <summary>
        /// Returns the active product line id for a symbol only if that id also exists in the
        /// symbol's product line group. Otherwise it returns an empty string. SingleOrDefault
        /// throws if the group holds the same id more than once.
        /// </summary>
        protected string GetProduktFolgenId(string bauteilSymbolId) {
            var aktiveProduktFolgeId = AktiveProduktfolgenRepository.GetAktiveProduktFolgeId(bauteilSymbolId);
            // Matching on Id means the returned value equals aktiveProduktFolgeId. The lookup only
            // checks that the id belongs to the group.
            var produktfolge = _productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe(bauteilSymbolId).Produktfolgen.SingleOrDefault(p => p.Id == aktiveProduktFolgeId);
            return produktfolge != null ? produktfolge.Id : string.Empty;
        }

        /// <summary>
        /// Composite bauteile have no section of their own, so their Repräsentant stands in for the
        /// whole group when the Teilstrecke is looked up.
        /// </summary>
        protected Teilstrecke TryGetTeilstreckeVonBauteil(IRohrnetzBauteil bauteil) {
            Einbauteil einbauteil;
            if (bauteil is IBauteilMitUnterbauteilen bauteilMitUnterbauteilen) {
                einbauteil = bauteilMitUnterbauteilen.Repräsentant;
            }
            else {
                // Precondition: any bauteil that is not composite must be an Einbauteil. Any other
                // type makes this cast throw InvalidCastException.
                einbauteil = (Einbauteil)bauteil;
            }

            return TryGetTeilstreckeVonEinbauteil(einbauteil);
        }

        /// <summary>
        /// Builds a section-separating shut-off valve result from the computed pressure loss, the
        /// Kvs value of the designed article and a zeta value.
        /// </summary>
        private Component GetComponentForAbsperrVentilTeilstreckentrennend(AbsperrVentilTeilstreckentrennend ventil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping) {
            var ventilKomponente = GetComponentData(ventil, pipeSement2RohrMapping);
            // The designed article is looked up as an IArmatur. If none is found, the
            // null-conditionals below pass a null Kvs value into GetValue.
            var technischesModell = TryGetProdukt<IArmatur>(ventil.AusgelegterArtikel);
            var teilstrecke = TryGetTeilstreckeVonBauteil(ventil);
            var betriebsfallDaten = teilstrecke.AuslegungsFall.TryGetHydraulikDaten();
            DruckVerlust druckVerlust;

            // Both flow and design temperature must be present. When the design case has no
            // hydraulic data, betriebsfallDaten is null, the condition is false, and the loss
            // becomes zero.
            if (betriebsfallDaten?.Volumenstrom != null && teilstrecke.AuslegungsTemperatur != null) {
                // The loss follows the design case's own flow direction, so a case flowing from
                // end to start is computed in that direction.
                druckVerlust = ventil.BerechneDruckverlust(betriebsfallDaten.Fluid, betriebsfallDaten.Volumenstrom.Value, teilstrecke.AuslegungsTemperatur.Value,
                    teilstrecke.Rohr.Innendurchmesser,
                    teilstrecke.AuslegungsFall.Fließrichtung);
            }
            else {
                druckVerlust = DruckVerlust.Zero;
            }

            // The zeta value is always taken for the section's own direction
            // (VonStartNachEnde), while the pressure loss above uses the design case's actual
            // flow direction, so the two can refer to opposite directions.
            return new VentilComponent(ventilKomponente, druckVerlust.InHPa, GetValue(technischesModell?.KvsWert?.InM3ProH), ventil.GetZetaWert(Fließrichtung.VonStartNachEnde).InSiBasisEinheiten);
        }
    }
}

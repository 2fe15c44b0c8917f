/*
 * Converts heating-model elements (membrane expansion vessel, flowed-through and
 * non-flowed-through buffer storage, pump, return screw fitting) into API component objects for
 * the hydraulic result. Each method first builds the shared component data from the element and
 * the pipe-segment-to-pipe mapping, then gathers optional quantities from the element and, where a
 * designed article link exists, from the technical-data repository through TryGetProdukt. Every
 * quantity is converted to a fixed unit (hPa, litres, m³/h, kg/h, watts, °C, metres) and passed
 * through GetValue before going positionally into the API constructor. Null-conditional access
 * means an absent source value reaches GetValue as null instead of throwing.
 */
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.DruckhalteEinrichtungen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Verteiler;
using System;
using System.Collections.Generic;
using System.Linq;
using ApiArmaturen = Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;
using ApiVerbraucher = Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        #region getComponent Methoden

        /// <summary>
        /// Mixes two sources: maximum operating pressure, nominal content and factory pre-pressure
        /// come from the designed product, the other values from the element's own calculated
        /// results.
        /// </summary>
        private Component GetComponentForMembranAusdehnungsGefäß(HeizungsMembranAusdehnungsGefäß heizungsMembranAusdehnungsGefäß, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = this.GetComponentData(heizungsMembranAusdehnungsGefäß, pipeSement2RohrMapping);
            var ausgelegtesAusdehnungsGefäß = this.TryGetProdukt<IMembranAusdehnungsGefäß>(heizungsMembranAusdehnungsGefäß.AusgelegterArtikel);
            // If no product is found, the whole chain yields null, so all three product values are
            // missing together.
            var maximalerBetriebsDruck = this.GetValue(ausgelegtesAusdehnungsGefäß?.MaximalzulässigerBetriebsdruck.InHPa);
            var nennInhalt = this.GetValue(ausgelegtesAusdehnungsGefäß?.NennInhalt.InLtr);
            // The factory pre-pressure from the product is kept apart from the calculated
            // pre-pressure read below; the constructor receives both, product value first.
            var vordruck = this.GetValue(ausgelegtesAusdehnungsGefäß?.WerksseitigerVorDruck.InHPa);

            var anlagenVolumen = this.GetValue(heizungsMembranAusdehnungsGefäß.AnlagenVolumen?.InLtr);
            var ausdehnungsVolumen = this.GetValue(heizungsMembranAusdehnungsGefäß.AusdehnungsVolumen?.InLtr);

            var endDruck = this.GetValue(heizungsMembranAusdehnungsGefäß.EndDruck?.InHPa);
            var maximalerFüllDruck = this.GetValue(heizungsMembranAusdehnungsGefäß.MaximalFüllDruck?.InHPa);
            var mindestFüllDruck = this.GetValue(heizungsMembranAusdehnungsGefäß.MindestFüllDruck?.InHPa);
            var mindestNennVolumen = this.GetValue(heizungsMembranAusdehnungsGefäß.MindestNennVolumen?.InLtr);
            var statischerDruck = this.GetValue(heizungsMembranAusdehnungsGefäß.StatischerDruck?.InHPa);
            var verdampfungsDruck = this.GetValue(heizungsMembranAusdehnungsGefäß.VerdampfungsDruck?.InHPa);
            var vorDruck = this.GetValue(heizungsMembranAusdehnungsGefäß.VorDruck?.InHPa);
            var wasserVorlage = this.GetValue(heizungsMembranAusdehnungsGefäß.Wasservorlage?.InLtr);

            var component = new ApiArmaturen.Membranausdehnungsgefäß(componentData,
                maximalerBetriebsDruck, nennInhalt, vordruck, anlagenVolumen, ausdehnungsVolumen, endDruck, maximalerFüllDruck, mindestFüllDruck, mindestNennVolumen, statischerDruck, verdampfungsDruck, vorDruck, wasserVorlage);

            return component;
        }

        private Component GetComponentForPufferspeicherDurchflossen(
            HydraulischeWeiche pufferspeicherDurchflossen, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = this.GetComponentData(pufferspeicherDurchflossen, pipeSement2RohrMapping);
            // The 'as' cast yields null when the switch does not implement
            // IPufferspeicherDurchflossen, and then every interface-based value below becomes
            // null.
            var iPufferspeicherDurchflossenHeizung = pufferspeicherDurchflossen as IPufferspeicherDurchflossen;

            var armaturMantanschluss = this.TryGetProdukt<IVerteiler>(pufferspeicherDurchflossen.AusgelegterArtikel);
            // Selects the medium used to compute the jacket connection's content: a cold buffer
            // storage uses water with glycol, every other type uses plain water.
            var medium = pufferspeicherDurchflossen is KältePufferspeicherDurchflossen ?
                Medium.WasserMitGlykol :
                Medium.Wasser;
            var internMassenstrom = this.GetValue(pufferspeicherDurchflossen.InternerMassenstrom?.InKgProH);
            var inhaltMantanschluss = this.GetValue(armaturMantanschluss?.GetInhalt(medium).InLtr);
            var kvWertMantanschluss = this.GetValue(armaturMantanschluss?.KvWert.InM3ProH);
            var querschnittMantanschluss = this.GetValue(armaturMantanschluss?.Querschnitt.InQuadratMillimeter);
            var berechneteNachladeLeistung = this.GetValue(iPufferspeicherDurchflossenHeizung?.BerechneteNachladeLeistung?.InWatt);
            var ueberbrueckungsZeit = this.GetValue(iPufferspeicherDurchflossenHeizung?.ÜberbrückungsZeit);
            var volumenMin = this.GetValue(iPufferspeicherDurchflossenHeizung?.VolumenMin?.InLtr);
            var iPufferspeicherDurchflossenUeberbrueckungsZeitIstInMin = this.GetValue(iPufferspeicherDurchflossenHeizung?.ÜberbrückungsZeitIstInMin);
            var ladeZeitBeiSpitzeInMin = this.GetValue(iPufferspeicherDurchflossenHeizung?.LadezeitBeiSpitzeInMin);
            var ladezeitOhneLastInMin = this.GetValue(iPufferspeicherDurchflossenHeizung?.LadezeitOhneLastInMin);

            var pufferspeicherDurchflossenComponent = new ApiArmaturen.PufferspeicherDurchflossen(componentData, internMassenstrom,
                inhaltMantanschluss, kvWertMantanschluss, querschnittMantanschluss,
                berechneteNachladeLeistung, ueberbrueckungsZeit, volumenMin,
                iPufferspeicherDurchflossenUeberbrueckungsZeitIstInMin, ladeZeitBeiSpitzeInMin, ladezeitOhneLastInMin);
            return pufferspeicherDurchflossenComponent;
        }

        private Component GetComponentForPufferspeicherNichtDurchflossen(
             PufferspeicherNichtDurchflossen pufferspeicherNichtDurchflossen, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = this.GetComponentData(pufferspeicherNichtDurchflossen, pipeSement2RohrMapping);

            // Either flow path may be missing; a missing path counts as zero length below.
            var vorlaufFließweg = this.TryGetVorlaufFließweg(pufferspeicherNichtDurchflossen);

            var rücklaufFließweg = this.TryGetRücklaufFließweg(pufferspeicherNichtDurchflossen);
            var laengeDesVorlaufs = vorlaufFließweg?.Länge ?? Länge.Zero;
            var laengeDesRuecklaufs = rücklaufFließweg?.Länge ?? Länge.Zero;
            // Total connection length, e.g. 3.5 m supply and no return path gives 3.5 m total with
            // 0 m return.
            var länge = laengeDesVorlaufs + laengeDesRuecklaufs;

            var armatur = this.TryGetProdukt<IVerteiler>(pufferspeicherNichtDurchflossen.AusgelegterArtikel);

            // An explicitly set content takes precedence; otherwise the product's content for
            // water is used, and without either the value stays null.
            var festgelegterInhalt = pufferspeicherNichtDurchflossen.Merkmale.FestgelegterInhalt
                ?? armatur?.GetInhalt(Medium.Wasser);

            // Design-case heating data come from the last section of the supply path, and the
            // nominal mass flow below is read from it.
            var letztesVorlaufSegment = vorlaufFließweg?.Teilstrecken.Last();
            var teilstrecke = letztesVorlaufSegment?.AuslegungsFall.GetHeizungsDaten();

            // The supply length is reused as the supply-side recharge readiness length, and the
            // return length as the return-side one.
            var laengeDerNachladeberitschaftAmMaßgeblichenPufferspeicherAnteileBei = laengeDesVorlaufs.InMeter;
            var laengeDerNachladeberitschaftInMetern = laengeDesRuecklaufs.InMeter;
            var summedLength = länge.InMeter;

            var nachladeberitschaftVorlauflaengeInMeter = laengeDerNachladeberitschaftAmMaßgeblichenPufferspeicherAnteileBei;
            var nachladeberitschaftRuecklaufInMeter = laengeDerNachladeberitschaftInMetern;

            var inhaltFestgelegteInhalt = this.GetValue(festgelegterInhalt?.InLtr);
            var heizleistung = this.GetValue(pufferspeicherNichtDurchflossen.Merkmale.Leistung?.InWatt);

            var nennMassenstrom = this.GetValue(teilstrecke?.Massenstrom.InKgProH);

            var rücklaufTemperatur = this.GetValue(pufferspeicherNichtDurchflossen.Merkmale.FestgelegteRücklaufTemperatur?.InGradC);
            var vorlaufTemperatur = this.GetValue(pufferspeicherNichtDurchflossen.Merkmale.FestgelegteVorlaufTemperatur?.InGradC);

            // Actual pressure loss is computed through the local function, so a failure during
            // calculation leaves the value empty instead of aborting the conversion.
            var istKvWert = TrySafeGetDruckverlust();
            var druckverlustIST = this.GetValue(istKvWert?.InHPa);

            var kvWertSoll = this.GetValue(pufferspeicherNichtDurchflossen.KvWert?.InM3ProH);

            // Argument order matters: the return length comes before the supply length here.
            var pufferspeicherNichtDurchflossenComponent = new ApiVerbraucher.PufferspeicherNichtDurchflossen(componentData, summedLength, nachladeberitschaftRuecklaufInMeter, nachladeberitschaftVorlauflaengeInMeter, heizleistung, nennMassenstrom, rücklaufTemperatur, vorlaufTemperatur, druckverlustIST, kvWertSoll, inhaltFestgelegteInhalt);
            return pufferspeicherNichtDurchflossenComponent;

            // Captures the storage element and passes TryGetTeilstreckeVonBauteil as the lookup
            // for the section that holds the component; any exception is turned into null.
            DruckVerlust? TrySafeGetDruckverlust()
            {
                try
                {
                    return DruckverlustUtils.TryGetDruckverlust(pufferspeicherNichtDurchflossen, this.TryGetTeilstreckeVonBauteil);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns default for a missing article link without querying the repository; otherwise
        /// the product is looked up by the link and requested as TProdukt.
        /// </summary>
        private TProdukt TryGetProdukt<TProdukt>(DatanormLink datanormLink)
            where TProdukt : IProdukt
        {
            if (datanormLink == null)
                return default;

            return this._productData.TechnischeDatenRepository.GetProdukt<TProdukt>(datanormLink);
        }
        /// <summary>
        /// Pumps contribute only the pump pressure difference in hPa and the volume flow in litres
        /// per hour.
        /// </summary>
        private Component GetComponentForPumpe(HeizungsPumpe pumpe, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = this.GetComponentData(pumpe, pipeSement2RohrMapping);

            var druckdifferenz = this.GetValue(pumpe.PumpenDruckdifferenz?.InHPa);

            var volumenstrom = this.GetValue(pumpe.Volumenstrom?.InLtrProH);

            var component = new ApiArmaturen.HeizungsPumpe(componentData, druckdifferenz, volumenstrom);
            return component;
        }

        /// <summary>
        /// Return screw fitting: actual pressure loss is computed from the section's volume flow,
        /// the target value comes from GetDruckverlustSoll, and Kv limits are read directly from
        /// the fitting.
        /// </summary>
        private Component GetComponentForRücklaufverschraubung(Rücklaufverschraubung rücklaufverschraubung, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = this.GetComponentData(rücklaufverschraubung, pipeSement2RohrMapping);
            var teilstreckeBauteil = this.TryGetTeilstreckeVonBauteil(rücklaufverschraubung);
            // Volume flow stays null when no section is found for the fitting.
            var iVolumenstrom = teilstreckeBauteil?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
            // The pattern match unwraps a non-null volume flow; only then is the actual pressure
            // loss computed, otherwise it stays null.
            var berechneterDruckverlust = iVolumenstrom is { } volumenstrom
                ? rücklaufverschraubung.BerechneDruckverlust(volumenstrom)
                : (DruckVerlust?)null;

            // The valve setting is rendered as a string with the format "F1"; with no setting an
            // empty string is passed instead of null.
            var einstellung = rücklaufverschraubung.VentilEinstellung?.GetEinstellungAsString("F1") ?? string.Empty;
            var druckverlustIst = this.GetValue(berechneterDruckverlust?.InHPa);
            // The possibly null volume flow is passed on unchanged to the target pressure loss
            // calculation.
            var druckVerlustSoll = this.GetValue(this.GetDruckverlustSoll(rücklaufverschraubung, iVolumenstrom)?.InHPa);
            var kvIstWert = this.GetValue(rücklaufverschraubung.KvIstWert?.InM3ProH);
            var kvSollWert = this.GetValue(rücklaufverschraubung.KvSollWert?.InM3ProH);
            var istVoreinzustellenDefault = this._heizungBerechnungsOptions.AbgleichOptions.SindRücklaufverschraubungenVoreinstellbar;
            // A per-fitting choice, when present, overrides the global balancing option for
            // whether return fittings can be preset.
            var istVoreinzustellen = rücklaufverschraubung.Merkmale.FestgelegtIstVoreinzustellen ?? istVoreinzustellenDefault;
            // KvMax and KvMin are taken without GetValue, as plain m³/h numbers.
            var kvMax = rücklaufverschraubung.KvMax.InM3ProH;
            var kvMin = rücklaufverschraubung.KvMin.InM3ProH;

            var component = new ApiArmaturen.Rücklaufverschraubung(componentData,
                einstellung, druckverlustIst, druckVerlustSoll, kvIstWert, kvSollWert, istVoreinzustellen, kvMax, kvMin);

            return component;
        }

        #endregion
    }
}

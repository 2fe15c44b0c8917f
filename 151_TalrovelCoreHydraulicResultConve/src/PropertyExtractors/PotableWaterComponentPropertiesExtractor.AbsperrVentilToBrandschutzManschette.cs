/*
 * Turns potable-water installation parts into API component records: water heaters with
 * circulation, shut-off valves, outlets, water softeners, other apparatus, automatic regulating
 * valves and fire-protection collars. Every method starts from GetComponentData with the
 * pipe-segment mapping. Most then read pressure loss from the design case of the section that
 * holds the part, and fall back to option defaults where the part's own attributes are null.
 * Regulating valves also take flow and pressure loss from simulation data, but only when it is
 * marked as simulated.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using ApparateTyp = Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.ApparateTyp;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors;

public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
{
    private Component GetBasePropertiesForTrinkwasserErwärmerMitZirkulation(ITrinkwasserErwärmerMitZirkulation twe, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        var cd = GetComponentData(twe, pipeSement2RohrMapping);
        var twsTeilstrecke = TryGetTeilstreckeVonEinbauteil(twe.PwcEingangsBauteil);
        var pwhTeilstrecke = TryGetTeilstreckeVonEinbauteil(twe.PwhAusgangsBauteil);
        // The total is the cold-water inlet loss plus the hot-water outlet loss. Both are computed
        // for water, each on the design case of its own section and for its own connection part.
        var druckVerlust = twsTeilstrecke.AuslegungsFall.BerechneDruckverlust(Wasser.Fluid, twe.PwcEingangsBauteil) + pwhTeilstrecke.AuslegungsFall.BerechneDruckverlust(Wasser.Fluid, twe.PwhAusgangsBauteil);
        var pwhAusLegungsfall = pwhTeilstrecke.AuslegungsFall;
        var twsAusLegungsfall = twsTeilstrecke.AuslegungsFall;
        var pwhDruckverlust = pwhAusLegungsfall.TryBerechneDruckverlust(Wasser.Fluid, twe.PwhAusgangsBauteil);
        var twsDruckverlust = twsAusLegungsfall.TryBerechneDruckverlust(Wasser.Fluid, twe.PwcEingangsBauteil);
        // A flow temperature set on the part wins; when it is unset, the default flow temperature
        // from the circulation dimensioning options is used.
        var vorlaufTemperatur = twe.Merkmale.VorlaufTemperatur ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;

        DruckVerlust? druckverlustProAnschluss;

        // The per-connection loss uses the Try variants and stays null unless both succeed. For
        // example, 12 hPa at the outlet plus 8 hPa at the inlet gives 20 hPa; if either call has
        // no value, null goes to GetValue.
        if (pwhDruckverlust.HasValue && twsDruckverlust.HasValue)
        {
            var pwhDv = pwhDruckverlust;
            var twsDv = twsDruckverlust;
            druckverlustProAnschluss = pwhDv.HasValue & twsDv.HasValue ? pwhDv.GetValueOrDefault() + twsDv.GetValueOrDefault() : null;
        }
        else
        {
            druckverlustProAnschluss = null;
        }

        // Only a storage heater supplies inlet and outlet zeta values and a product volume. For
        // any other heater the cast gives null, both zetas reach GetValue as null, and the volume
        // becomes 0.
        var speicherErwärmer = twe as SpeicherTrinkwasserErwärmer;


        // A temperature spread set on the part wins; otherwise the maximum allowed spread from the
        // circulation options is used.
        return new TrinkwassererwärmerMitZirkulation(cd,
            druckVerlust.InHPa,
            GetValue(druckverlustProAnschluss?.InHPa),
            vorlaufTemperatur.InGradC,
            GetValue(speicherErwärmer?.EingangsZetawert?.Value),
            GetValue(speicherErwärmer?.AusgangsZetawert?.Value),
            twe.Merkmale.TemperaturSpreizung?.InKelvin ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung.InKelvin,
            speicherErwärmer?.Produkt?.GetInhalt(Medium.Wasser).InLtr ?? 0);
    }

    private Component GetComponentForAbsperrVentil(AbsperrVentil absperrVentil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        var cd = GetComponentData(absperrVentil, pipeSement2RohrMapping);
        var druckverlust = GetDruckverlustFürEinbauteil(absperrVentil).InHPa;
        var absperrventilProdukt = absperrVentil.DruckverlustBerechnung;
        // The Kvs value comes from the valve's pressure-loss calculation object. If that object or
        // its Kvs is null, a null kv reaches GetValue.
        double? kvWert = absperrventilProdukt?.KvsWert?.InM3ProH;
        var kvWertNotNull = GetValue(kvWert);

        // The zeta value is read for default(Fließrichtung), the enum's zero value.
        var zetaWert = absperrVentil.GetZetaWert(default(Fließrichtung)).Value;
        return new Ventil(cd, druckverlust, kvWertNotNull, zetaWert);
    }

    private Component GetComponentForAnschlussteil(Anschlussteil anschlussteil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        var cd = GetComponentData(anschlussteil, pipeSement2RohrMapping);

        // Flow rate, flow pressure, usage type and usage unit all come from this helper, built
        // from the design result, the repositories and the options.
        var einzelverbraucherProperties = new PwEinzelVerbraucherProperties(AuslegungsErgebnis, _technischeDatenRepository, DpniProductData, anschlussteil, _normVolumenstromRepository, _imTrinkwasserOptionen);

        // Simulation number, id and type are looked up by the outlet's labelled-object id.
        var (apparatNr, simulationId, typ) = GetLorrivanSimulationProperties(anschlussteil.BeschriftetesObjektId);

        var geoHoeheNotNull = GetValue(anschlussteil.Merkmale.ZapfStelle.GeodätischeHöhe?.InMeter);
        var volumenstromNotNull = GetValue(einzelverbraucherProperties.Volumenstrom?.InLtrProSek);
        var fließdruckNotNull = GetValue(einzelverbraucherProperties.Fließdruck?.InHPa);
        var summenVolumenstromNotNull = GetValue(anschlussteil.Merkmale.SummenVolumenstrom?.InLtrProSek);
        var istSpülrelevant = anschlussteil.Merkmale.IstSpülrelevant;
        // The set calculation type wins, else its default; the value from GetValue is stored as a
        // string.
        var durchflussBerechnungstypNotNull = GetValue(anschlussteil.Merkmale?.DurchflussBerechnungsTyp ?? anschlussteil.Merkmale?.DurchflussBerechnungsTypDefault).ToString();

        // A missing usage type or usage unit becomes an empty string.
        return new AnschlussteilTrinkwasser(cd, geoHoeheNotNull, volumenstromNotNull, fließdruckNotNull, summenVolumenstromNotNull, istSpülrelevant, durchflussBerechnungstypNotNull, einzelverbraucherProperties.Nutzungsart?.ToString() ?? "", einzelverbraucherProperties.Nutzungseinheit?.ToString() ?? "", apparatNr, simulationId, typ);
    }


    private Component GetComponentForEnthärtungsanlage(Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate.Enthärtungsanlage apparat, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        var cd = GetComponentData(apparat, pipeSement2RohrMapping);

        var teilstrecke = TryGetTeilstreckeVonEinbauteil(apparat);
        // The lambda ignores its argument and always returns the section found above. A null
        // result becomes 0 hPa two lines below.
        var druckVerlust = DruckverlustUtils.TryGetDruckverlust(apparat, _ => teilstrecke);

        // A fixed maximum loss on the part wins; otherwise the options' maximum for the
        // water-softener type is used.
        var maxDruckverlust = apparat.Merkmale.FestgelegterMaxDruckverlust?.InHPa ?? _imTrinkwasserOptionen.ApparateDimensionierungsOptionen.GetMaximalerDruckerverlust(ApparateTyp.Wasserenthärter).InHPa;
        var druckverlustNotNull = druckVerlust?.InHPa ?? 0;
        var zielWasserhaerte = apparat.Merkmale.ZielWasserhärte.InGradDeutscherHärte;
        var wasserdurchfluss = apparat.Spitzendurchfluss?.InLtrProSek;
        var verschnitt = apparat.WasserhärteVerschnitt?.InProzent;
        var wasserbedarf = apparat.Wasserbedarf?.InLtrProSek;

        return new Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Enthärtungsanlage(cd, maxDruckverlust, druckverlustNotNull, zielWasserhaerte, wasserdurchfluss, verschnitt, wasserbedarf);
    }


    private Component GetComponentForApparat(Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate.Apparat apparat, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        var cd = GetComponentData(apparat, pipeSement2RohrMapping);

        var teilstrecke = TryGetTeilstreckeVonEinbauteil(apparat);
        var druckVerlust = DruckverlustUtils.TryGetDruckverlust(apparat, _ => teilstrecke);

        // The apparatus type picks the option maximum: Filter maps to Filter, RohrTrenner to
        // Rohrtrenner, and anything else to Sonstige. A fixed maximum on the part still overrides
        // this.
        var maxDruckverlust = apparat.Merkmale.FestgelegterMaxDruckverlust?.InHPa ?? _imTrinkwasserOptionen.ApparateDimensionierungsOptionen.GetMaximalerDruckerverlust(apparat switch { Filter => ApparateTyp.Filter, RohrTrenner => ApparateTyp.Rohrtrenner, _ => ApparateTyp.Sonstige }).InHPa;

        // An unresolved pressure loss is reported as 0 hPa.
        return new Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Apparat(cd, maxDruckverlust, druckVerlust?.InHPa ?? 0);
    }

    private Component GetComponentForAutomatischesRegulierVentil(AutomatischesRegulierVentilBase automatischesRegulierVentil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping, dcs? simulationData)
    {
        var cd = GetComponentData(automatischesRegulierVentil, pipeSement2RohrMapping);
        // Measured kv and current adjustment come from the simulated thermal-valve properties;
        // without them both stay null.
        var simulationProperties = GetSimulationThermValve(simulationData, automatischesRegulierVentil.ObjectId);

        var kvIst = simulationProperties?.kv_ist;
        var currAdjustment = simulationProperties?.curr_adjustment;

        thermvalve? thermvalve = null;
        electronicvalve? electronicValve = null;
        // Simulated flow and pressure loss are taken only when simulation data exists and is
        // flagged as simulated; otherwise both valve variables stay null.
        if (simulationData is { simulated: true })
        {
            // SingleOrDefault throws if more than one normal-mode section holds a thermal valve with this
            // handle. No match gives null, and so no simulated flow or pressure loss. Only the
            // section's thermal valve with this handle is read.
            thermvalve = simulationData.boiler?
                .Where(b => b.mode == simulationMode.Normal)
                .SelectMany(b => b.sectionlist)
                .Where(s => s.thermvalve.Any(v => v.handle == automatischesRegulierVentil.ObjectId))
                .SingleOrDefault()?.thermvalve.FirstOrDefault(v => v.handle == automatischesRegulierVentil.ObjectId);

            // The same search as for thermal valves, run over the sections' electronic valves.
            electronicValve = simulationData.boiler?
                .Where(b => b.mode == simulationMode.Normal)
                .SelectMany(b => b.sectionlist)
                .Where(s => s.electronicvalve.Any(v => v.handle == automatischesRegulierVentil.ObjectId))
                .SingleOrDefault()?.electronicvalve.FirstOrDefault(v => v.handle == automatischesRegulierVentil.ObjectId);
        }

        var kvWert = automatischesRegulierVentil.Merkmale.KvWert?.InM3ProH;


        // The adjustment is formatted with one decimal in the current culture, so 2.46 becomes
        // "2.5". For flow and pressure loss the thermal valve's value is used first, and the
        // electronic valve's value fills in where it is null.
        return new ThermischesRegulierventil(cd, GetValue(kvWert), currAdjustment?.ToString("F1"), kvIst, thermvalve?.v ?? electronicValve?.v, thermvalve?.dp ?? electronicValve?.dp);
    }


    private Component GetComponentForBrandschutzManschette(BrandSchutzManschette brandSchutzManschette, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        // A fire-protection collar carries nothing beyond its component data.
        return new Brandschutzmanschette(GetComponentData(brandSchutzManschette, pipeSement2RohrMapping));
    }
}

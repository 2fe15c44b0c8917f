/*
 * Turns potable-water consumers and three kinds of flush valve into result components. Each method
 * first gets shared component data from GetComponentData using the pipe-segment mapping, then
 * gathers flows, heights, pressures, picker display names and Fließweg numbers. It also reads the
 * Lorrivan simulation tuple (two pressure losses and a branch id) by the object's
 * BeschriftetesObjektId. Everything is passed positionally into the matching component
 * constructor, so the argument order must match each constructor's parameter list.
 */
using System.Collections.Generic;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Spültechnik;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Einzelverbraucher = Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher.Einzelverbraucher;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors;

public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
{
    /// <summary>
    /// Combines three sources: product-simulation values from PwEinzelVerbraucherProperties,
    /// supply-line settings that fall back to the potable-water options, and the Lorrivan values.
    /// </summary>
    private Component GetComponentForEinzelverbraucherPw(
        EinzelVerbraucherPw einzelVerbraucherPw,
        IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        var componentData = GetComponentData(einzelVerbraucherPw, pipeSement2RohrMapping);
        #region Prozesswerte aus Produkt Simulation
        // Holds the derived flow-path, pressure and volume values read below; it is built from the
        // design result, the repositories, the product data and the options.
        var pwProperties = new PwEinzelVerbraucherProperties(
            AuslegungsErgebnis,
            _technischeDatenRepository,
            DpniProductData,
            einzelVerbraucherPw,
            _normVolumenstromRepository,
            _imTrinkwasserOptionen);

        #endregion Prozesswerte aus Produkt Simulation

        #region Zuleitung

        // When Merkmale or its pattern id is null, the id from the options'
        // BauteilEigenschaftenOptionen is wrapped in a new AusstattungsMusterId, so
        // GetAusstattungsMuster always receives a value.
        var ausstattungsMusterId = GetAusstattungsMuster(einzelVerbraucherPw.Merkmale?.AusstattungsMusterId
                                                         ?? new AusstattungsMusterId(
                                                             _imTrinkwasserOptionen.BauteilEigenschaftenOptionen
                                                                 .AusstattungsMusterId));

        // An explicitly set type wins over the default. If Merkmale itself is null, both are null
        // and the later `?.ToString()` passes null to the constructor.
        var durchflussBerechnungsTyp =
            einzelVerbraucherPw.Merkmale?.DurchflussBerechnungsTyp ??
            einzelVerbraucherPw.Merkmale?.DurchflussBerechnungsTypDefault;

        // Uses the same fallback to the options as above, then maps the id to its display text for
        // the "Vorwandsystem" picker.
        var vorwandSystemId = PickerValueToDisplayName("Vorwandsystem",
            einzelVerbraucherPw.Merkmale?.VorwandSystemId ??
            _imTrinkwasserOptionen.BauteilEigenschaftenOptionen.VorwandSystemId);

        #endregion Zuleitung

        #region Lorrivan

        // The deconstruction order (building network loss, installation loss, branch id) must stay
        // in step with the last three constructor arguments.
        var (druckverlustDpGebaeuderohrnetz, druckverlustDpinstallation, zweigId) =
            GetLorrivanSimulationProperties(einzelVerbraucherPw.BeschriftetesObjektId);

        #endregion Lorrivan

        // Fließweg id and numbers that are null or empty are replaced by fixed placeholder texts.
        // The volume flow prefers the computed Volumenstrom and falls back to
        // VolumenstromAusProduktZuweisung. IstSpülrelevant becomes false when Merkmale is null.
        // Nutzungseinheit becomes an empty string when absent.
        return new Einzelverbraucher(componentData,
            pwProperties.PwcFließweg?.Austoßzeit?.TotalSeconds,
            pwProperties.PwhFließweg?.Austoßzeit?.TotalSeconds,
            !string.IsNullOrEmpty(pwProperties.PwFließwegId) ? pwProperties.PwFließwegId : "<FließwegId (Dbg)>",
            GetValue(pwProperties.PwFließwegLänge?.InMeter),
            !string.IsNullOrEmpty(pwProperties.FließwegNummern)
                ? pwProperties.FließwegNummern
                : "<Fließweg-Nummern>",
            GetValue(pwProperties.PwFließweg?.GetGeodätischeHöhendifferenz().InMeter),
            GetValue(pwProperties.PwFließweg?.GetGeodätischenDruckverlust().InHPa),
            GetValue(pwProperties.PwcFließweg?.NichtZirkulierendesPwcPwhVolumen?.InLtr),
            GetValue(pwProperties.PwcFließweg?.GetFließdruck().InHPa),
            GetValue(pwProperties.PwhFließweg?.GetFließdruck().InHPa),
            GetValue(pwProperties.PwcFließweg?.GetRuhedruck().InHPa),
            GetValue(pwProperties.PwhFließweg?.GetRuhedruck().InHPa),
            (pwProperties.Volumenstrom ?? pwProperties.VolumenstromAusProduktZuweisung).InLtrProSek,
            GetValue(pwProperties.BerechnungsdurchflussNachDin?.InLtrProSek),
            pwProperties.BerechnungsMethode,
            GetValue(pwProperties.ZapfStellenMerkmale?.GeodätischeHöhe?.InMeter),
            GetValue(pwProperties.Fließdruck?.InHPa),
            GetValue(pwProperties.Entnahmearmatur?.DurchflussMengenBegrenzung?.InLtrProMin),
            einzelVerbraucherPw.Merkmale != null && einzelVerbraucherPw.Merkmale.IstSpülrelevant,
            GetValue(pwProperties.ZapfVolumenstrom?.InLtrProMin),
            pwProperties.Komfortklasse?.ToString(),
            GetValue(pwProperties.MaximalerDifferenzdruckPwcPwh?.InHPa),
            ausstattungsMusterId,
            durchflussBerechnungsTyp?.ToString(),
            pwProperties.Nutzungsart.ToString(),
            pwProperties.Nutzungseinheit?.ToString() ?? string.Empty,
            vorwandSystemId,
            druckverlustDpGebaeuderohrnetz,
            druckverlustDpinstallation,
            zweigId);
    }

    /// <summary>
    /// Takes its volume flow and medium from the section the valve sits in, rather than from its
    /// own properties.
    /// </summary>
    private Component GetComponentForEntnahmeSpülventilB(EntnahmeSpülventil entnahmeSpülventil,
        IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        var componentData = GetComponentData(entnahmeSpülventil, pipeSement2RohrMapping);
        // The out parameter is the section (Teilstrecke) carrying the flow; it can be null, which
        // the next line handles.
        var volumenstrom = GetVolumenstromFürBauteil(entnahmeSpülventil, out var teilstrecke);

        // Without a section, the minimum flow pressure is looked up for Medium.Trinkwasser.
        var medium = teilstrecke?.Medium ?? Medium.Trinkwasser;
        // Supplies the picker type id for turning RegelungsTyp into its display name.
        var regelungsMerkmale = entnahmeSpülventil.GetRegelungsMerkmale();

        var (druckverlustDpGebaeuderohrnetz, druckverlustDpinstallation, zweigId) =
            GetLorrivanSimulationProperties(entnahmeSpülventil.BeschriftetesObjektId);

        return new Entnahmespülventilb(componentData,
            GetValue(volumenstrom?.InLtrProSek),
            GetValue(entnahmeSpülventil.Merkmale.ZapfStelle.GeodätischeHöhe?.InMeter),
            GetValue(entnahmeSpülventil.TryGetMindestFließDruck(medium)?.InHPa),
            GetValue(entnahmeSpülventil.GetRegelungsMerkmale().IsRegelungHinzugefügt),
            BerechneDmbString(entnahmeSpülventil.Produkt),
            PickerValueToDisplayName(regelungsMerkmale.PickerDataTypeId,
                entnahmeSpülventil.Merkmale.SpülventilMerkmale.RegelungsTyp),
            druckverlustDpGebaeuderohrnetz,
            druckverlustDpinstallation,
            zweigId);
    }

    /// <summary>
    /// Formats a product's flow-rate limit (DurchflussMengenBegrenzung) with the global l/min
    /// globalizer. Returns an empty string, never null, when there is no product or no limit.
    /// </summary>
    private string BerechneDmbString(IEntnahmeArmatur entnahmeArmatur)
    {
        if (entnahmeArmatur != null
            && entnahmeArmatur.DurchflussMengenBegrenzung.HasValue)
        {
            var dmbString = VolumenstromLminGlobalizer.Global.GetDisplayString(
                entnahmeArmatur.DurchflussMengenBegrenzung.Value);

            return dmbString;
        }

        return string.Empty;
    }

    /// <summary>
    /// Follows the same steps as the B variant, and also passes the Fließweg numbers of the
    /// consumer attached to this valve.
    /// </summary>
    private Component GetComponentForEntnahmeSpülventilC(
        EntnahmeSpülventilC entnahmeSpülventil,
        IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        var componentData = GetComponentData(entnahmeSpülventil, pipeSement2RohrMapping);
        var volumenstrom = GetVolumenstromFürBauteil(entnahmeSpülventil, out var teilstrecke);

        // As in the B variant, a missing section means the lookup uses Medium.Trinkwasser.
        var medium = teilstrecke?.Medium ?? Medium.Trinkwasser;

        var regelungsMerkmale = entnahmeSpülventil.GetRegelungsMerkmale();

        // Only the single EinzelVerbraucherPw belonging to this valve contributes numbers here.
        var fließwegNummern =
            GetFließwegNummern(entnahmeSpülventil.EinzelVerbraucherPw);

        var (druckverlustDpGebaeuderohrnetz, druckverlustDpinstallation, zweigId) =
            GetLorrivanSimulationProperties(entnahmeSpülventil.BeschriftetesObjektId);

        return new Entnahmespülventilc(componentData,
            GetValue(volumenstrom?.InLtrProSek),
            GetValue(entnahmeSpülventil.Merkmale.ZapfStelle.GeodätischeHöhe?.InMeter),
            GetValue(entnahmeSpülventil.TryGetMindestFließDruck(medium)?.InHPa),
            GetValue(entnahmeSpülventil.GetRegelungsMerkmale().IsRegelungHinzugefügt),
            BerechneDmbString(entnahmeSpülventil.Produkt),
            PickerValueToDisplayName(regelungsMerkmale.PickerDataTypeId,
                entnahmeSpülventil.Merkmale.SpülventilMerkmale.RegelungsTyp),
            fließwegNummern,
            druckverlustDpGebaeuderohrnetz,
            druckverlustDpinstallation,
            zweigId);
    }

    /// <summary>
    /// Has two connections, so it does not use a section-based flow. Each connection's volume flow
    /// comes from the ZapfStelle in its own Merkmale.
    /// </summary>
    private Component GetComponentForEntnahmeSpülventilMitDoppelAnschluss(
        EntnahmeSpülventilMitDoppelAnschluss entnahmeSpülventil,
        IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        var componentData = GetComponentData(entnahmeSpülventil, pipeSement2RohrMapping);

        var regelungsMerkmale =
            entnahmeSpülventil.GetRegelungsMerkmale();

        // Collects Fließweg numbers from the consumers of both sub-valves in a single call, in the
        // order EntnahmeSpülventil1 then EntnahmeSpülventil2.
        var fließwegNummern =
            GetFließwegNummern(entnahmeSpülventil.EntnahmeSpülventil1.EinzelVerbraucherPw,
                entnahmeSpülventil.EntnahmeSpülventil2.EinzelVerbraucherPw);

        var (druckverlustDpGebaeuderohrnetz, druckverlustDpinstallation, zweigId) =
            GetLorrivanSimulationProperties(entnahmeSpülventil.BeschriftetesObjektId);

        // The geodetic height is taken from the first connection only. Minimum flow pressure is
        // queried separately for Medium.Kaltwasser and Medium.Warmwasser. Unlike the single
        // valves, both the regulation flag and the regulation type fall back to their Default
        // values when unset.
        return new Entnahmespülventilmitdoppelanschluss(componentData,
            GetValue(entnahmeSpülventil.Merkmale.EntnahmeSpülventilMerkmale1.ZapfStelle.Volumenstrom
                ?.InLtrProSek),
            GetValue(entnahmeSpülventil.Merkmale.EntnahmeSpülventilMerkmale2.ZapfStelle.Volumenstrom
                ?.InLtrProSek),
            GetValue(entnahmeSpülventil.Merkmale.EntnahmeSpülventilMerkmale1.ZapfStelle.GeodätischeHöhe?.InMeter),
            GetValue(entnahmeSpülventil.TryGetMindestFließDruck(Medium.Kaltwasser)?.InHPa),
            GetValue(entnahmeSpülventil.TryGetMindestFließDruck(Medium.Warmwasser)?.InHPa),
            entnahmeSpülventil.GetRegelungsMerkmale().IsRegelungHinzugefügt ??
            entnahmeSpülventil.GetRegelungsMerkmale().IsRegelungHinzugefügtDefault,
            BerechneDmbString(entnahmeSpülventil.Produkt),
            BerechneDmbString(entnahmeSpülventil.Produkt),
            PickerValueToDisplayName(regelungsMerkmale.PickerDataTypeId,
                entnahmeSpülventil.GetRegelungsMerkmale().RegelungsTyp ??
                entnahmeSpülventil.GetRegelungsMerkmale().RegelungsTypDefault),
            fließwegNummern,
            druckverlustDpGebaeuderohrnetz,
            druckverlustDpinstallation,
            zweigId);
    }
}

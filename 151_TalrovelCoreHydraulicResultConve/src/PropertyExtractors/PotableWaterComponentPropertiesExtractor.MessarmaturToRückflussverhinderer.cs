/*
 * Converts potable-water installation parts (measuring fitting, mixing consumer, pump, backflow
 * preventer) into API component objects. Each converter starts from GetComponentData with the
 * pipe-segment-to-pipe mapping and then adds values specific to its type. The mixing consumer path
 * reads most of its values from a PwMischVerbraucherProperties instance. That instance is built
 * from the design result, repositories and options held by the class, and flushing figures from
 * the optional simulation result are added to it. The pump path takes pressure and flow from a
 * simulation model only when that model is marked as simulated.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Simulation.Contracts;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors;

public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
{
    /// <summary>
    /// The control type falls back to RegelungsTypDefault when RegelungsTyp is null, and the chosen
    /// value is turned into a display name under the picker data type id carried by the same
    /// features.
    /// </summary>
    private Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component GetComponentForMessarmatur(
        Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Messarmatur messarmatur,
        IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        return new MessarmaturTrinkwasser(GetComponentData(messarmatur, pipeSement2RohrMapping),
            PickerValueToDisplayName(messarmatur.Merkmale.PickerDataTypeId,
                messarmatur.Merkmale.RegelungsTyp ?? messarmatur.Merkmale.RegelungsTypDefault));
    }

    private Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component GetComponentForMischverbraucher(
        Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.MischVerbraucher mischVerbraucher,
        IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        // The mixing consumer has a cold (PWC) and a hot (PWH) side, and most arguments below come
        // in matching PWC/PWH pairs taken from the properties object.
        var componentData = GetComponentData(mischVerbraucher, pipeSement2RohrMapping);
        // All derived hydraulic values, such as flow paths, pressures, volume flows and comfort
        // class, are computed through this object from the design result, repositories, product
        // data and options.
        var pwMischVerbraucherProperties =
            new Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw.PwMischVerbraucherProperties(
                AuslegungsErgebnis,
                _technischeDatenRepository, DpniProductData, mischVerbraucher,
                _normVolumenstromRepository, _imTrinkwasserOptionen);

        // The direct cast throws if Merkmale is a non-null object of another type. When Merkmale
        // is null or has no pattern id, the default id from the options is wrapped in a new
        // AusstattungsMusterId.
        var ausstattungsMusterId = GetAusstattungsMuster(
            ((VerbraucherMerkmale)mischVerbraucher.Merkmale)?.AusstattungsMusterId ??
            new Talrovel.Core.Hydraulic.Contracts.AusstattungsMusterId(_imTrinkwasserOptionen.BauteilEigenschaftenOptionen
                .AusstattungsMusterId));

        // An explicit calculation type wins over the default; with null features the result is
        // null and the argument below becomes null through ?.ToString().
        var durchflussBerechnungsTyp =
            ((VerbraucherMerkmale)mischVerbraucher.Merkmale)?.DurchflussBerechnungsTyp ??
            ((VerbraucherMerkmale)mischVerbraucher.Merkmale)?.DurchflussBerechnungsTypDefault;
        // The wall-system id falls back to the options' VorwandSystemId and is mapped to a display
        // name under the fixed picker type "Vorwandsystem".
        var vorwandSystem = PickerValueToDisplayName("Vorwandsystem",
            ((VerbraucherMerkmale)mischVerbraucher.Merkmale)?.VorwandSystemId ??
            _imTrinkwasserOptionen.BauteilEigenschaftenOptionen.VorwandSystemId);
        // Flushing simulation values are matched by the labelled object id, not by the part's
        // ObjectId; all three are null when nothing matches.
        var (lorrivanSimEntnahmeAustoßzeit, lorrivanSimEntnahmeVolumen, lorrivanSimMasterNumber) =
            GetLorrivanSimulationProperties(mischVerbraucher.BeschriftetesObjektId);

        // Empty or null flow-path ids and numbers are replaced by placeholder strings, so these
        // arguments are never empty. A null PWC or PWH volume flow falls back to the value from
        // the product assignment. Both sides receive the same BerechnungsdurchflussNachDin value,
        // and HatWandarmatur yields false when Merkmale is null.
        return new Mischverbraucher(componentData,
            pwMischVerbraucherProperties.PwcFließwegId is { Length: > 0 } pwcFließwegId
                ? pwcFließwegId
                : "<FließwegId PWC (Dbg)>",
            pwMischVerbraucherProperties.PwhFließwegId is { Length: > 0 } pwhFließwegId
                ? pwhFließwegId
                : "<FließwegId PWH (Dbg)>",
            GetValue<double>(pwMischVerbraucherProperties.Entnahmearmatur?.DurchflussMengenBegrenzung?.InLtrProMin),
            mischVerbraucher.Merkmale?.IstSpülrelevant ?? false,
            GetVerbrühungsschutzÜberprüfen(mischVerbraucher),
            pwMischVerbraucherProperties.PwcFließweg?.Austoßzeit?.TotalSeconds,
            pwMischVerbraucherProperties.FließwegNummern is { Length: > 0 } fließwegNummern
                ? fließwegNummern
                : "<FließwegNummern>",
            GetValue<double>(pwMischVerbraucherProperties.PwcFließweg?.NichtZirkulierendesPwcPwhVolumen?.InLtr),
            GetValue<double>(pwMischVerbraucherProperties.PwcFließweg?.GetFließdruck().InHPa),
            GetValue<double>(pwMischVerbraucherProperties.PwcFließweg?.GetRuhedruck().InHPa),
            GetValue<double>(pwMischVerbraucherProperties.PwcFließwegLänge?.InMeter),
            GetValue<double>(pwMischVerbraucherProperties.PwcFließweg?.GetGeodätischeHöhendifferenz().InMeter),
            GetValue<double>(pwMischVerbraucherProperties.PwcFließweg?.GetGeodätischenDruckverlust().InHPa),
            pwMischVerbraucherProperties.PwcVolumenstrom?.InLtrProSek ??
            pwMischVerbraucherProperties.PwcVolumenstromAusProduktZuweisung.InLtrProSek,
            GetValue<double>(pwMischVerbraucherProperties.BerechnungsdurchflussNachDin?.InLtrProSek),
            pwMischVerbraucherProperties.PwcBerechnungsMethode,
            GetValue<double>(pwMischVerbraucherProperties.PwcZapfStellenMerkmale?.GeodätischeHöhe?.InMeter),
            GetValue<double>(pwMischVerbraucherProperties.PwcFließdruck?.InHPa),
            pwMischVerbraucherProperties.PwhFließweg?.Austoßzeit?.TotalSeconds,
            GetValue<double>(pwMischVerbraucherProperties.PwhFließweg?.NichtZirkulierendesPwcPwhVolumen?.InLtr),
            GetValue<double>(pwMischVerbraucherProperties.PwhFließweg?.GetFließdruck().InHPa),
            GetValue<double>(pwMischVerbraucherProperties.PwhFließweg?.GetRuhedruck().InHPa),
            GetValue<double>(pwMischVerbraucherProperties.PwhFließwegLänge?.InMeter),
            GetValue<double>(pwMischVerbraucherProperties.PwhFließweg?.GetGeodätischeHöhendifferenz().InMeter),
            GetValue<double>(pwMischVerbraucherProperties.PwhFließweg?.GetGeodätischenDruckverlust().InHPa),
            pwMischVerbraucherProperties.PwhVolumenstrom?.InLtrProSek ??
            pwMischVerbraucherProperties.PwhVolumenstromAusProduktZuweisung.InLtrProSek,
            GetValue<double>(pwMischVerbraucherProperties.BerechnungsdurchflussNachDin?.InLtrProSek),
            pwMischVerbraucherProperties.PwhBerechnungsMethode,
            GetValue<double>(pwMischVerbraucherProperties.PwhZapfStellenMerkmale?.GeodätischeHöhe?.InMeter),
            GetValue<double>(pwMischVerbraucherProperties.PwhFließdruck?.InHPa),
            GetValue<double>(pwMischVerbraucherProperties.PwcZapfVolumenstrom?.InLtrProMin),
            GetValue<double>(pwMischVerbraucherProperties.PwhZapfVolumenstrom?.InLtrProMin),
            pwMischVerbraucherProperties.Komfortklasse
                .ToString(),
            GetValue<double>(pwMischVerbraucherProperties.MaximalerDifferenzdruckPwcPwh?.InHPa),
            ausstattungsMusterId,
            durchflussBerechnungsTyp
                ?.ToString(),
            pwMischVerbraucherProperties.Nutzungsart?.ToString(),
            pwMischVerbraucherProperties.Nutzungseinheit?.ToString(),
            vorwandSystem,
            mischVerbraucher.Merkmale is { HatWandarmatur: true },
            mischVerbraucher.Merkmale
                ?.VerbraucherVariante.ToString(),
            mischVerbraucher.Merkmale?.HatVerbrühschutz ?? false,
            lorrivanSimEntnahmeAustoßzeit,
            lorrivanSimEntnahmeVolumen,
            lorrivanSimMasterNumber);
    }

    /// <summary>
    /// Finds the first flushing result whose end points include one with the given id, then takes
    /// the duration in seconds from that flushing result, the volume in litres from the matching
    /// end point and the flushing number as text. Example: flushing number 3 lasting 90 s with a
    /// matching end point of 12 L gives (90, 12, "3"). A null simulation result or no match leaves
    /// all three null.
    /// </summary>
    private (double? lorrivanSimEntnahmeAustoßzeit, double? lorrivanSimEntnahmeVolumen, string lorrivanSimMasterNumber)
        GetLorrivanSimulationProperties(string objectId)
    {
        double? lorrivanSimEntnahmeAustoßzeit = null;
        double? lorrivanSimEntnahmeVolumen = null;
        string lorrivanSimMasterNumber = null;

        var mischVerbraucherBauteilId = objectId;
        var flushingResult = _lorrivanSimulationResult?.FlushingResults.FirstOrDefault(fr =>
            fr.EndPointResults.Any(endPointResult => endPointResult.Id.Value == mischVerbraucherBauteilId));
        if (flushingResult is not null)
        {
            lorrivanSimEntnahmeAustoßzeit = flushingResult.Duration.TotalSeconds;
            // The end point is searched again in the same flushing result that matched, so it is
            // found here; if several end points share the id, the first one supplies the volume.
            lorrivanSimEntnahmeVolumen = flushingResult.EndPointResults
                .FirstOrDefault(er => er.Id.Value == mischVerbraucherBauteilId)?.Volume
                .InLtr;
            lorrivanSimMasterNumber = flushingResult.Number.ToString();
        }

        return (lorrivanSimEntnahmeAustoßzeit, lorrivanSimEntnahmeVolumen, lorrivanSimMasterNumber);
    }

    private Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component GetComponentForPumpe(
        Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.TrinkwasserPumpe pumpe,
        IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping,
        Talrovel.Core.Simulation.Contracts.Model.dcs simulationData)
    {
        // Static pump values always come from the part itself, while simulated pressure and flow
        // are optional.
        var componentData = GetComponentData(pumpe, pipeSement2RohrMapping);
        Talrovel.Core.Simulation.Contracts.Model.pump pump1 = null;
        // A null simulation model, or one not marked as simulated, leaves pump1 null, so the
        // simulated p and v are passed on as null.
        if (simulationData is { simulated: true })
        {
            // Only boilers in normal mode are searched, and the first pump whose handle equals
            // the pump's object ID is used.
            pump1 = simulationData.boiler
                .Where(b => b.mode == Talrovel.Core.Simulation.Contracts.Model.simulationMode.Normal)
                .SelectMany(b => b.sectionlist.SelectMany(s => s.pump)).FirstOrDefault(p => p.handle == pumpe.ObjectId);
        }

        return new Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.TrinkwasserPumpe(componentData,
            GetValue<double>(pumpe.PumpenDruckdifferenz?.InHPa),
            GetValue<double>(pumpe.Volumenstrom?.InLtrProH), pump1?.p, pump1?.v);
    }

    private Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component GetComponentForRückflussverhinderer(
        Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile.Rückflussverhinderer rückflussverhinderer,
        IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
        // The pressure loss is computed at the design volume flow of the section that holds the
        // valve.
        var componentData = GetComponentData(rückflussverhinderer, pipeSement2RohrMapping);
        var res = rückflussverhinderer.DruckverlustBerechnung;
        var teilstrecke =
            TryGetTeilstreckeVonEinbauteil(rückflussverhinderer);
        // Stays 0 when the valve has no pressure loss calculation, so the component then reports
        // zero loss.
        var dpni = 0d;
        if (res is not null)
        {
            // Needs the valve to be found in a section whose design case carries drinking-water
            // data with a volume flow; otherwise the dereference or .Value throws.
            var flow = teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom;
            dpni = res.BerechneDruckverlust(flow!.Value).InHPa;
        }

        return new Rückflussverhinderer(componentData, dpni);
    }
}

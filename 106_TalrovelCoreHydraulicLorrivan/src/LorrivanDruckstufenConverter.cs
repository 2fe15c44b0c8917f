using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium;
using LorrivanMedium = Talrovel.Lorrivan.Simulation.Contract.Network.Medium;

namespace Talrovel.Core.Hydraulic.Lorrivan;

internal class LorrivanDruckstufenConverter
{
    private readonly IMaterialRepository _dpniProductData;

    private readonly TrinkwasserOptionen _imTrinkwasserOptionen;

    private readonly INormVolumenstromRepository _normVolumenstromRepository;

    private readonly ITechnischeDatenRepository _technischeDatenRepository;

    private readonly HashSet<string> _usedVerbraucherToSectionBauteile = [];

    // Stellt sicher, dass jedes Bauteil nur einmal exportiert wird
    private readonly HashSet<PartId> _usedComponentRepository = [];

    private readonly HashSet<string> _usedSectionRepository = [];

    private readonly Dictionary<Anschluss, PartId> _connectionRepository = [];

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="LorrivanDruckstufenConverter" /> Klasse.
    /// </summary>
    /// <param name="technischeDatenRepository">Das Repository für technischen Daten</param>
    /// <param name="dpniProductData">Die Produktdatenbank für Datanorm-Produkte.</param>
    /// <param name="normVolumenstromRepository">Repository für Normvolumenströme (z.B. für Armaturen mit variablem Durchfluss).</param>
    /// <param name="imTrinkwasserOptionen">Konfigurationsoptionen für den Export.</param>
    public LorrivanDruckstufenConverter(
        ITechnischeDatenRepository technischeDatenRepository,
        IMaterialRepository dpniProductData,
        INormVolumenstromRepository normVolumenstromRepository,
        TrinkwasserOptionen imTrinkwasserOptionen)
    {
        _technischeDatenRepository = technischeDatenRepository;
        _dpniProductData = dpniProductData;
        _normVolumenstromRepository = normVolumenstromRepository;
        _imTrinkwasserOptionen = imTrinkwasserOptionen;
    }

    /// <summary>
    /// Exportiert eine Druckstufe in eine strukturierte Netzwerkdarstellung.
    /// Die Methode wertet die <see cref="IDruckstufe"/> aus und baut ein
    /// transportfähiges Netzwerkobjekt, das alle relevanten Komponenten und Rohrleitungen enthält.
    /// </summary>
    /// <param name="druckstufe">Die zu exportierende Druckstufe.</param>
    /// <returns>Eine <see cref="NetworkRoot"/>-Instanz, die das Netzwerk für den Export repräsentiert.</returns>
    public NetworkRoot Export(IDruckstufe druckstufe)
    {
        var startBauteil = druckstufe.StartBauteil;
        // Erstelle die NetworkSections  
        List<NetworkSection> networkSections = [];
        networkSections.AddRange(druckstufe.Teilstrecken.Select(ts => TryExportSection(ts, druckstufe)).Where(ts => ts != null).ToArray()!);

        // Medien je Bauteil aus den Teilstrecken sammeln. Verbraucher mit unbestimmtem Anschlussmedium
        // übernehmen daraus das Medium der ersten Teilstrecke.
        Dictionary<IRohrnetzBauteil, List<Medium>> bauteileMitMedienDict = [];
        foreach (var ts in druckstufe.Teilstrecken)
        {
            foreach (var bauteil in ts.Bauteile)
            {
                if (!bauteileMitMedienDict.TryGetValue(bauteil, out var medien))
                {
                    medien = [];
                    bauteileMitMedienDict.Add(bauteil, medien);
                }

                medien.Add(ts.Medium);
            }
        }

        var bauteileMitBauteileMitMedienDict = bauteileMitMedienDict.Keys.ToArray();
        // Mixer sections must be created before the endpoints. The endpoint ids then reuse the
        // node ids those sections create.
        foreach (var mvh in bauteileMitBauteileMitMedienDict.OfType<MischVerbraucher>())
        {
            networkSections.AddRange(Mischverbraucher2Section(mvh, druckstufe));
        }

        List<NetworkEndpoint> networkEndpoints = [];
        // Only consumers get the media map. It is used to infer the medium when their connection
        // medium is unknown.
        networkEndpoints.AddRange(
            bauteileMitBauteileMitMedienDict.OfType<IVerbraucher>().SelectMany(bt => ExportEndbauteil(bt, druckstufe, bauteileMitMedienDict)));
        networkEndpoints.AddRange(bauteileMitBauteileMitMedienDict.OfType<EntnahmeSpülventilB>()
            .SelectMany(bt => ExportEndbauteil(bt, druckstufe)));
        networkEndpoints.AddRange(bauteileMitBauteileMitMedienDict.OfType<MischVerbraucher>()
            .SelectMany(bt => ExportMischverbraucher(bt, druckstufe)));
        networkEndpoints.AddRange(bauteileMitBauteileMitMedienDict.OfType<EntnahmeSpülventilMitDoppelAnschluss>()
            .SelectMany(bt => ExportHygienespülung(bt, druckstufe)));
        networkEndpoints.AddRange(bauteileMitBauteileMitMedienDict.OfType<WcMitHygieneSpülung>()
            .SelectMany(bt => ExportWcMitHygieneSpülung(bt, druckstufe)));

        // The start point is exported last, after all sections have assigned node ids.
        var networkStartpoint = ExportStartbauteil(startBauteil, druckstufe);

        // Und am Ende, exportiere das gesamte Netzwerk
        return new NetworkRoot(networkStartpoint, networkEndpoints.ToArray(), networkSections.ToArray());
    }

    /// <summary>
    /// Konvertiert Rohr- und Dämmungsdaten in ein netzwerktechnisches Rohr-Modell.
    /// </summary>
    /// <param name="rohr">Das verwendete Rohrobjekt aus der Datenbank.</param>
    /// <param name="dämmung">Die ggf. angebrachte Dämmung des Rohrs.</param>
    /// <param name="länge">Die Länge des Rohrsegments.</param>
    /// <returns>Ein konvertierte <see cref="NetworkPipe"/>-Instanz, die das Rohr im Netzwerk repräsentiert.</returns>
    private static NetworkPipe ExportPipe(IRohr rohr, Dämmung? dämmung, Länge länge)
    {
        return new NetworkPipe(länge, rohr.Aussendurchmesser, rohr.WanddickeRohr, rohr.Nennweite, (dämmung?.DämmschichtDicke).GetValueOrDefault(), (dämmung?.Wärmeleitfähigkeit).GetValueOrDefault(), rohr.MittlereWärmeleitfähigkeitRohr, rohr.Rohrrauhigkeit);
    }

    /// <summary>
    /// Exportiert einen Endverbraucher (z.B. Armaturen, Zapfstellen) in ein netzwerkfähiges Endpoint.
    /// Diese Methode verarbeitet verschiedene Verbrauchertypen und extrahiert relevante
    /// Informationen wie Kennlinien und Mediumtyp, um sie für die Simulation nutzbar zu machen.
    /// </summary>
    /// <param name="rohrnetzBauteil">Das zu exportierende Rohrnetz-Bauteil.</param>
    /// <param name="druckstufe">Die Druckstufe, in der sich das Bauteil befindet (für Geodätische-Höhenbestimmung).</param>
    /// <param name="bauteileMitMedienDict">Optional: Mapping von Bauteilen zu Medienlisten für korrekte Medienerkennung.</param>
    /// <returns>Eine enumerierbare Sammlung von <see cref="NetworkEndpoint"/>-Instanzen, die das Bauteil repräsentieren.</returns>
    private IEnumerable<NetworkEndpoint> ExportEndbauteil(IRohrnetzBauteil rohrnetzBauteil, IDruckstufe druckstufe, Dictionary<IRohrnetzBauteil, List<Medium>>? bauteileMitMedienDict = null)
    {
        switch (rohrnetzBauteil)
        {
            case EinzelVerbraucherPw verbraucher:
                var characteristicLine = GetOutletCharacteristicLine(verbraucher);

                var endPointMedium = default(EndPointMedium?);
                if (bauteileMitMedienDict != null && verbraucher.Anschluss1.Medium == Medium.Unbestimmt)
                {
                    // An unknown connection medium takes the first collected section medium. It
                    // becomes warm only if that medium is warm water.
                    if (bauteileMitMedienDict.TryGetValue(rohrnetzBauteil, out var medien))
                    {
                        var erstesMedium = medien.FirstOrDefault();
                        endPointMedium = erstesMedium == Medium.PWH ? EndPointMedium.PWH : EndPointMedium.PWC;
                    }
                }

                endPointMedium ??= verbraucher.Anschluss1.Medium == Medium.PWH ? EndPointMedium.PWH : EndPointMedium.PWC;
                foreach (var anschluss in verbraucher.HauptBauteil.Anschlüsse)
                {
                    yield return new NetworkEndpoint(
                        GetAnschlussId(anschluss),
                        characteristicLine,
                        GetVerbraucherType(verbraucher),
                        endPointMedium.Value,
                        GetVolumenstrom(verbraucher, verbraucher.Merkmale.ZapfStelle),
                        GetGeodHöhe4EndBauteil(rohrnetzBauteil, druckstufe),
                        verbraucher.Produkt?.DurchflussMengenBegrenzung,
                        verbraucher.DisplayName);
                }

                break;


            case EntnahmeSpülventilB entnahmeSpülventilB:
                var entnahmeId = new PartId(rohrnetzBauteil.ObjectId);
                // B flushing valves are exported once. Their flow is always zero and their medium
                // is always cold water.
                if (_usedComponentRepository.Add(entnahmeId))
                {
                    characteristicLine = GetOutletCharacteristicLine(entnahmeSpülventilB);
                    foreach (var anschluss in entnahmeSpülventilB.HauptBauteil.Anschlüsse)
                    {
                        yield return new NetworkEndpoint(
                            GetAnschlussId(anschluss),
                            characteristicLine,
                            GetVerbraucherType(entnahmeSpülventilB),
                            EndPointMedium.PWC, // Alle Entnahmespülventile haben im LORRIVAN trinkwasserKaltwasser
                            Volumenstrom.Zero,
                            GetGeodHöhe4EndBauteil(rohrnetzBauteil, druckstufe),
                            GetBerechnungsDurchfluss(entnahmeSpülventilB),
                            entnahmeSpülventilB.DisplayName);
                    }
                }

                break;

            case EntnahmeSpülventilC entnahmeSpülventilC:
                characteristicLine = GetOutletCharacteristicLine(entnahmeSpülventilC);
                foreach (var anschluss in entnahmeSpülventilC.HauptBauteil.Anschlüsse)
                {
                    yield return new NetworkEndpoint(
                        GetAnschlussId(anschluss),
                        characteristicLine,
                        GetVerbraucherType(entnahmeSpülventilC),
                        entnahmeSpülventilC.Anschlüsse[0].Medium == Medium.PWH
                            ? EndPointMedium.PWH
                            : EndPointMedium.PWC,
                        GetVolumenstrom(entnahmeSpülventilC, entnahmeSpülventilC.Merkmale.ZapfStelle),
                        GetGeodHöhe4EndBauteil(rohrnetzBauteil, druckstufe),
                        GetBerechnungsDurchfluss(entnahmeSpülventilC),
                        entnahmeSpülventilC.DisplayName);
                }

                break;

            case Hygienespülung hygienespülung:
                characteristicLine = GetOutletCharacteristicLine(hygienespülung);
                foreach (var anschluss in hygienespülung.HauptBauteil.Anschlüsse)
                {
                    yield return new NetworkEndpoint(
                        GetAnschlussId(anschluss),
                        characteristicLine,
                        GetVerbraucherType(hygienespülung),
                        hygienespülung.Anschlüsse[0].Medium == Medium.PWH
                            ? EndPointMedium.PWH
                            : EndPointMedium.PWC,
                        Volumenstrom.Zero,
                        GetGeodHöhe4EndBauteil(rohrnetzBauteil, druckstufe),
                        GetBerechnungsDurchfluss(hygienespülung),
                        hygienespülung.DisplayName);
                }

                break;


        }
    }

    /// <summary>
    /// Bestimmt den Berechnungsdurchfluss für einen Spülventil.
    /// </summary>
    /// <param name="entnahmeSpülventil">Das Spülventil für die Durchflussbestimmung.</param>
    /// <returns>Der Berechnungsdurchfluss in Volumenstrom oder null.</returns>
    private Volumenstrom? GetBerechnungsDurchfluss(EntnahmeSpülventil entnahmeSpülventil)
    {
        return GetBerechnungsDurchfluss(entnahmeSpülventil, entnahmeSpülventil.Merkmale);
    }

    /// <summary>
    /// Bestimmt den Berechnungsdurchfluss für ein Bauteil mit gegebenen Merkmalen.
    /// </summary>
    /// <param name="entnahmeSpülventil">Das Rohrnetz-Bauteil.</param>
    /// <param name="merkmale">Die Merkmale des Spülventils.</param>
    /// <returns>Der Berechnungsdurchfluss in Volumenstrom oder null.</returns>
    private Volumenstrom? GetBerechnungsDurchfluss(IRohrnetzBauteil entnahmeSpülventil, EntnahmeSpülventilMerkmale merkmale)
    {
        var vdResult = merkmale.ZapfStelle.Volumenstrom;
        // An explicit tapping flow is used first. Otherwise the flow limit of the looked-up
        // product is used, or null if no product is found.
        if (vdResult.HasValue)
        {
            return merkmale.ZapfStelle.Volumenstrom;
        }

        var entnahmeArmatur = TryGetEntnahmeArmatur(_technischeDatenRepository, _dpniProductData, entnahmeSpülventil);
        return entnahmeArmatur?.DurchflussMengenBegrenzung;
    }

    /// <summary>
    /// Exportiert ein WC mit integrierter Hygienespülung in netzwerkfähige Endpunkte.
    /// </summary>
    /// <param name="wcMitHygieneSpülung">Das zu exportierende WC mit Hygienespülung.</param>
    /// <param name="druckstufe">Die Druckstufe des Bauteils (für geodätische Höhe).</param>
    /// <returns>Eine enumerierbare Sammlung von <see cref="NetworkEndpoint"/>-Instanzen für Kalt- und Warmwasseranschluss.</returns>
    private IEnumerable<NetworkEndpoint> ExportWcMitHygieneSpülung(
        WcMitHygieneSpülung wcMitHygieneSpülung, IDruckstufe druckstufe)
    {
        var id = new PartId(wcMitHygieneSpülung.ObjectId);
        if (_usedComponentRepository.Add(id))
        {
            var characteristicLine = GetOutletCharacteristicLine(wcMitHygieneSpülung);

            var ersterAnschluss = wcMitHygieneSpülung.Anschlüsse[0];
            yield return new NetworkEndpoint(
                GetAnschlussId(ersterAnschluss),
                characteristicLine,
                EndpointType.OutletFittingFlushRelevant,
                GetEndPointMediumFromAnschluss(ersterAnschluss),
                GetVolumenstrom(wcMitHygieneSpülung, wcMitHygieneSpülung.Merkmale.ZapfStelle),
                GetGeodHöhe4EndBauteil(wcMitHygieneSpülung, druckstufe),
                wcMitHygieneSpülung.Produkt?.DurchflussMengenBegrenzung,
                wcMitHygieneSpülung.DisplayName);

            var zweiterAnschluss = wcMitHygieneSpülung.Anschlüsse[1];
            yield return new NetworkEndpoint(
                GetAnschlussId(zweiterAnschluss),
                characteristicLine,
                EndpointType.OutletFittingFlushRelevant,
                GetEndPointMediumFromAnschluss(zweiterAnschluss),
                GetVolumenstrom(wcMitHygieneSpülung, wcMitHygieneSpülung.Merkmale.ZapfStelle),
                GetGeodHöhe4EndBauteil(wcMitHygieneSpülung, druckstufe),
                wcMitHygieneSpülung.Produkt?.DurchflussMengenBegrenzung,
                wcMitHygieneSpülung.DisplayName);
        }
    }

    /// <summary>
    /// Exportiert Hygienespülung mit Doppelanschluss in netzwerkfähige Endpunkte.
    /// </summary>
    /// <param name="hygienespülung">Die zu exportierende Hygienespülung mit Doppelanschluss.</param>
    /// <param name="druckstufe">Die Druckstufe des Bauteils (für geodätische Höhe).</param>
    /// <returns>Eine enumerierbare Sammlung von <see cref="NetworkEndpoint"/>-Instanzen für Kalt- und Warmwasseranschluss.</returns>
    private IEnumerable<NetworkEndpoint> ExportHygienespülung(
        EntnahmeSpülventilMitDoppelAnschluss hygienespülung, IDruckstufe druckstufe)
    {
        var id = new PartId(hygienespülung.ObjectId);
        if (_usedComponentRepository.Add(id))
        {
            var characteristicLine = GetOutletCharacteristicLine(hygienespülung);

            var ersterAnschluss = hygienespülung.Anschlüsse[0];
            yield return new NetworkEndpoint(
                GetAnschlussId(ersterAnschluss),
                characteristicLine,
                EndpointType.HygieneFlush,
                GetEndPointMediumFromAnschluss(ersterAnschluss),
                GetVolumenstrom(hygienespülung, hygienespülung.Merkmale.EntnahmeSpülventilMerkmale1.ZapfStelle),
                GetGeodHöhe4EndBauteil(hygienespülung, druckstufe),
                GetBerechnungsDurchfluss(hygienespülung, hygienespülung.Merkmale.EntnahmeSpülventilMerkmale1),
                hygienespülung.DisplayName);

            var zweiterAnschluss = hygienespülung.Anschlüsse[1];
            yield return new NetworkEndpoint(
                GetAnschlussId(zweiterAnschluss),
                characteristicLine,
                EndpointType.HygieneFlush,
                GetEndPointMediumFromAnschluss(zweiterAnschluss),
                GetVolumenstrom(hygienespülung, hygienespülung.Merkmale.EntnahmeSpülventilMerkmale2.ZapfStelle),
                GetGeodHöhe4EndBauteil(hygienespülung, druckstufe),
                GetBerechnungsDurchfluss(hygienespülung, hygienespülung.Merkmale.EntnahmeSpülventilMerkmale2),
                hygienespülung.DisplayName);
        }
    }

    /// <summary>
    /// Bestimmt das Medium eines Anschlusses basierend auf den angeschlossenen Anschlüssen.
    /// </summary>
    /// <param name="anschluss">Der Anschluss für Mediumbestimmung.</param>
    /// <returns>Das Endpunkt-Medium.</returns>
    private EndPointMedium GetEndPointMediumFromAnschluss(Anschluss anschluss)
    {
        // The medium is read from the first connected connection. If there is none, or its medium
        // is anything else, it is treated as mixed water.
        return anschluss.AngeschlosseneAnschlüsse.FirstOrDefault()?.Medium switch
        {
            Medium.PWC => EndPointMedium.PWC,
            Medium.PWH => EndPointMedium.PWH,
            _ => EndPointMedium.PHC_PWH
        };
    }

    /// <summary>
    /// Exportiert einen Mischverbraucher in netzwerkfähige Endpunkte.
    /// </summary>
    /// <param name="mischVerbraucher">Der zu exportierende Mischverbraucher.</param>
    /// <param name="druckstufe">Die Druckstufe des Verbrauchers (für geodätische Höhe).</param>
    /// <returns>Eine enumerierbare Sammlung von <see cref="NetworkEndpoint"/>-Instanzen.</returns>
    private IEnumerable<NetworkEndpoint> ExportMischverbraucher(MischVerbraucher mischVerbraucher, IDruckstufe druckstufe)
    {
        var id = new PartId(mischVerbraucher.ObjectId);
        if (_usedComponentRepository.Add(id))
        {
            var characteristicLine = GetOutletCharacteristicLine(mischVerbraucher);
            // A mixer has a single endpoint, keyed by its ObjectId, which is where the drain
            // section ends.
            yield return new NetworkEndpoint(
                id,
                characteristicLine,
                GetVerbraucherType(mischVerbraucher),
                EndPointMedium.PHC_PWH,
                GetVolumenstrom(mischVerbraucher, mischVerbraucher.Merkmale.PwcZapfStelle),
                GetGeodHöhe4EndBauteil(mischVerbraucher, druckstufe),
                mischVerbraucher.Produkt?.DurchflussMengenBegrenzung,
                mischVerbraucher.DisplayName);
        }
    }

    /// <summary>
    /// Konvertiert einen Teilstrecken-Datensatzes des Rohrnetzsystems in ein
    /// transportfähiges NetworkSection-Objekt unter Berücksichtigung von Formstücken, Apparaten und Netzwerkbeziehungen.
    /// Extrahiert alle relevanten Rohrleitungskomponenten und erstellt ein strukturiertes Segment.
    /// </summary>
    /// <param name="teilstrecke">Die zu exportierende Teilstrecke.</param>
    /// <param name="druckstufe">Die Druckstufe, in der sich die Teilstrecke befindet.</param>
    /// <returns>Ein <see cref="NetworkSection"/>-Objekt mit allen Netzwerkkomponenten.</returns>
    private NetworkSection? TryExportSection(Teilstrecke teilstrecke, IDruckstufe druckstufe)
    {
        // Each section is exported only once per converter instance. A repeat returns null, and
        // Export filters those out.
        if (!_usedSectionRepository.Add(teilstrecke.TeilstreckenId))
        {
            return null;
        }

        List<NetworkPart> networkElements = [];

        // Apparate können überall sein
        networkElements.AddRange(GetApparate(teilstrecke));

        // Formstücke mit Zeta-Werten
        networkElements.AddRange(GetZetaWerte(teilstrecke));

        // Armaturen und Apparate mit Kennlinie
        networkElements.AddRange(GetArmaturenMitKennlinie(teilstrecke));

        // Druckminderer und DEAs müssen als Netzwerkelemente hinzugefügt werden
        networkElements.AddRange(GetDruckMinderer(teilstrecke, druckstufe));
        networkElements.AddRange(GetDea(teilstrecke, druckstufe));

        // Bei Verbrauchern und Spülventilen den Anschluss verwenden, der an diese Teilstrecke angeschlossen ist
        var netzwerkEndOfSection = teilstrecke.AusgangsAnschluss;
        if (netzwerkEndOfSection.Bauteil is IVerbraucher verbraucher)
        {
            // For consumers and B flushing valves the end node is the connection actually attached
            // to this section. Single throws if zero or several connections qualify.
            netzwerkEndOfSection = verbraucher
                .Anschlüsse.Single(a => a.AngeschlosseneEinbauteile.Any(ebt => teilstrecke.Bauteile.Contains(ebt.HauptBauteil)));
        }

        if (netzwerkEndOfSection.Bauteil is EntnahmeSpülventilB spülventil)
        {
            netzwerkEndOfSection = spülventil
                .Anschlüsse.Single(a => a.AngeschlosseneEinbauteile.Any(ebt => teilstrecke.Bauteile.Contains(ebt.HauptBauteil)));
        }

        Tee? lorriVanTeeAusgang = null;
        if (netzwerkEndOfSection.Bauteil is Tstück tstückEnde)
        {
            // All six tee zeta values are always supplied, and each one throws if it is missing.
            // The third argument marks whether the section joins at the branch.
            // UmgebungsTemperatur.Value throws when no ambient temperature is set.
            lorriVanTeeAusgang = new Tee(tstückEnde.BauteilId,
                teilstrecke.Rohr.Innendurchmesser,
                netzwerkEndOfSection.Einbauteil == tstückEnde.Abzweig,
                GetZetaWert(tstückEnde, EinzelwiderstandsKurzzeichen.TA), // Alle LORRIVAN-ZetaWerte für TStücke müssen immer berechnet werden
                GetZetaWert(tstückEnde, EinzelwiderstandsKurzzeichen.TD),
                GetZetaWert(tstückEnde, EinzelwiderstandsKurzzeichen.TG),
                GetZetaWert(tstückEnde, EinzelwiderstandsKurzzeichen.TVA),
                GetZetaWert(tstückEnde, EinzelwiderstandsKurzzeichen.TVD),
                GetZetaWert(tstückEnde, EinzelwiderstandsKurzzeichen.TVG),
                teilstrecke.UmgebungsTemperatur.Value);
        }

        Tee? lorriVanTeeEingang = null;
        if (teilstrecke.EingangsAnschluss.Bauteil is Tstück tstückAnfang)
        {
            lorriVanTeeEingang = new Tee(tstückAnfang.BauteilId,
                teilstrecke.Rohr.Innendurchmesser,
                teilstrecke.EingangsAnschluss.Einbauteil == tstückAnfang.Abzweig,
                GetZetaWert(tstückAnfang, EinzelwiderstandsKurzzeichen.TA), // Alle LORRIVAN-ZetaWerte für TStücke müssen immer berechnet werden
                GetZetaWert(tstückAnfang, EinzelwiderstandsKurzzeichen.TD),
                GetZetaWert(tstückAnfang, EinzelwiderstandsKurzzeichen.TG),
                GetZetaWert(tstückAnfang, EinzelwiderstandsKurzzeichen.TVA),
                GetZetaWert(tstückAnfang, EinzelwiderstandsKurzzeichen.TVD),
                GetZetaWert(tstückAnfang, EinzelwiderstandsKurzzeichen.TVG),
                teilstrecke.UmgebungsTemperatur.Value);
        }

        // Am Ende geben wir die vollständige netzwerkRohrSection zurück mit allen Netzwerkbauteilen
        return new NetworkSection(new PartId(teilstrecke.Name), GetAnschlussId(teilstrecke.EingangsAnschluss), GetAnschlussId(netzwerkEndOfSection), lorriVanTeeEingang, lorriVanTeeAusgang, ExportPipe(teilstrecke.Rohr, teilstrecke.Dämmung, teilstrecke.Länge), networkElements.ToArray(), teilstrecke.UmgebungsTemperatur.GetValueOrDefault(), GetSectionTemperature(teilstrecke), GetShutOffValve4Section(teilstrecke, druckstufe), GetLorrivanMedium(teilstrecke.Medium), teilstrecke.IstZirkulierend, SectionType.Default, GetFixedOutputTemperature(teilstrecke), teilstrecke.Inhalt);
    }

    /// <summary>
    /// Bestimmt fixierte Vorlauftemperatur (SOLL-Temperatur) für eine Teilstrecke.
    /// </summary>
    /// <param name="teilstrecke">Die Teilstrecke zur Analyse (in der Regel die PWH- oder PWC-Seite).</param>
    /// <returns>Die fixierte Temperatur oder null, falls keine Temperatur definiert wurde.</returns>
    private Temperatur? GetFixedOutputTemperature(Teilstrecke teilstrecke)
    {
        var pwhWatcher = teilstrecke.Bauteile.OfType<ITrinkwasserErwärmer>().FirstOrDefault();
        // A water heater sets the outlet temperature only on sections that are not cold water. Its
        // flow temperature falls back to the configured PWH default.
        if (pwhWatcher is not null && teilstrecke.Medium != Medium.PWC)
        {
            return pwhWatcher.Merkmale.VorlaufTemperatur ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
        }

        var pwcWatcher = teilstrecke.Bauteile.OfType<KaltwasserKühler>().FirstOrDefault();
        if (pwcWatcher is not null)
        {
            return pwcWatcher.Merkmale.VorlaufTemperatur ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
        }

        var sonstigeWatcher = teilstrecke.Bauteile.OfType<IStartBauteil>().FirstOrDefault();
        if (sonstigeWatcher is not null)
        {
            // Other start components fall back to the summer inlet temperature, then to the
            // cold-water summer default.
            return sonstigeWatcher.Merkmale.EintrittsTemperaturImSommer ?? TrinkwasserTeilstreckenExtensions.KaltwasserDefaultTemperaturSommer;
        }

        return null;
    }

    /// <summary>
    /// Bestimmt die geeignete Temperatur einer Teilstrecke basierend auf ihrem Zirkulationsstatus.
    /// Für zirkulierende Kreisläufe wird die Ausgangstemperatur im Zirkulationsbetriebsfall herangezogen,
    /// falls diese nicht verfügbar ist, der Stagnationszustand als Fallback verwendet.
    /// Bei nicht-zirkulierenden Strecken wird direkt der Stagnationszustand verwendet.
    /// </summary>
    /// <param name="teilstrecke">Die zu betrachtende Teilstrecke mit ihren Hydraulikdaten.</param>
    /// <returns>Die ermittelte Temperatur für die Teilstrecke. Ist keine spezifische Temperatur verfügbar,
    /// wird die Umgebungstemperatur zurückgegeben.</returns>
    private Temperatur GetSectionTemperature(Teilstrecke teilstrecke)
    {
        Temperatur? sectionTemperature = null;
        // Warm or circulating warm sections use the circulation case. Cold circulating sections
        // use the maximum circulation case. Everything else falls back to the stagnation
        // temperature and then to the ambient temperature, which is 0 if unset.
        if (teilstrecke.IstZirkulierend && teilstrecke.Medium is Medium.PWH or Medium.PWH_C)
        {
            sectionTemperature = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetTrinkwasserDaten().AusgangsTemperatur;
        }
        else if (teilstrecke.IstZirkulierend && teilstrecke.Medium is Medium.PWC or Medium.KaltwasserZirkulation)
        {
            sectionTemperature = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwcZirkulation).GetTrinkwasserDaten().AusgangsTemperatur;
        }

        return sectionTemperature ?? teilstrecke.AuslegungsFall.GetTrinkwasserDaten().StagnationsTemperatur ?? teilstrecke.UmgebungsTemperatur.GetValueOrDefault();
    }

    /// <summary>
    /// Extrahiert den Zeta-Wert eines Rohrverzweigungsstückes für eine spezifische Armaturensituation.
    /// </summary>
    /// <param name="tstück">Das Rohrverzweigungsstück mit dynamischem Zeta-Wert-Verzeichnis.</param>
    /// <param name="anschlussSituation">Das Einzelwiderstandskürzelzeichen für die gewünschte Bauteilkombination</param>
    /// <returns>Der jeweilige Zeta-Wert für die Fließrichtung.</returns>
    private static ZetaWert GetZetaWert(Tstück tstück, EinzelwiderstandsKurzzeichen anschlussSituation)
    {
        var zetaWert = tstück.TryGetZetaWertFürVerzweigungsBauteile(anschlussSituation);
        // A missing value throws as ArgumentNullException and aborts the export.
        return zetaWert ?? throw new ArgumentNullException(nameof(zetaWert));
    }

    /// <summary>
    /// Exportiert ein Startbauteil (z.B. Hausanschluss, Pumpe, Sammler) in ein netzwerkfähiges Objekt.
    /// Ermittelt Versorgungsdruck und Netzwerkbeziehungen für das Startbauteil.
    /// </summary>
    /// <param name="startBauteil">Das zu exportierende Startbauteil.</param>
    /// <param name="druckstufe">Die Druckstufe des Startbauteils.</param>
    /// <returns>Ein <see cref="NetworkStartpoint"/>-Objekt für das Netzwerkstartbauteil.</returns>
    private NetworkStartpoint ExportStartbauteil(
        IStartBauteil startBauteil, IDruckstufe druckstufe)
    {
        // Both the start node and the supply pressure come from the first drawing-off flow path.
        // First throws if there is none.
        var verbraucherTeilstrecke = druckstufe.Fließwege.OfType<IEntnahmeFließweg>().First().TeilstreckenInFließrichtung.First().EingangsAnschluss;
        var pressure = druckstufe.Fließwege.OfType<IEntnahmeFließweg>().First().GetMindestVersorgungsdruck();
        return new NetworkStartpoint(GetAnschlussId(verbraucherTeilstrecke), pressure, startBauteil.BauteilId);
    }

    /// <summary>
    /// Konvertiert einen Anschluss in den eindeutigen Node-Identifikator.
    /// Delegiert an <see cref="GetNodeId"/> für konsistente Netzwerk-Identifikation.
    /// </summary>
    /// <param name="anschluss">Der zu konvertierende Anschluss.</param>
    /// <returns>Die eindeutige <see cref="PartId"/> des Anschlusses im Netzwerk.</returns>
    private PartId GetAnschlussId(Anschluss anschluss)
    {
        return GetNodeId(anschluss);
    }

    /// <summary>
    /// Extrahiert und konvertiert Apparate (Wasserzähler, Absperrhähne) aus einer Teilstrecke.
    /// Generiert netzwerkfähige Komponenten mit Kv-Werten.
    /// </summary>
    /// <param name="ausgelegteTeilstrecke">Die zu analysierende ausgelegte Teilstrecke.</param>
    /// <returns>Eine IEnumerable von Netzwerkkomponenten mit Kv-Werten.</returns>
    private IEnumerable<NetworkPart> GetApparate(Teilstrecke ausgelegteTeilstrecke)
    {
        List<NetworkPart> netzwerkKomponenten = [];
        // Pipe disconnectors are left out here because they are exported with their characteristic
        // curve in GetArmaturenMitKennlinie; otherwise they would appear twice.
        IEnumerable<Apparat> apparatList = ausgelegteTeilstrecke.Bauteile.OfType<Apparat>().Where(a => a is not RohrTrenner);

        // FestgelegterKvWert hat Vorrang
        netzwerkKomponenten.AddRange(apparatList.Select(sv =>
        {
            var hb = sv.HauptBauteil;
            double kvWertNetz;
            // A fixed Kv value overrides any calculation, including the meter's nominal-flow
            // formula.
            if (sv.Merkmale.FestgelegterKvWert is not null)
            {
                kvWertNetz = sv.Merkmale.FestgelegterKvWert.Value.InM3ProH;
            }
            else
            {
                if (sv is Wasserzähler wasserzählerZuBerechnen)
                {
                    kvWertNetz = wasserzählerZuBerechnen.NennDurchfluss?.InM3ProH ?? 0.0;
                    var deltaP = wasserzählerZuBerechnen.DruckVerlustBeiNennDurchfluss?.InBar ?? 0.0;
                    // Kv follows from Kv = Q · sqrt(1 bar / Δp). For example, a nominal flow of
                    // 2.5 m³/h at a loss of 0.25 bar gives 2.5 · 2 = 5 m³/h. A missing loss value
                    // becomes 0, so 1/0 is +∞ and Kv becomes infinite, or NaN when the nominal
                    // flow is also 0.
                    kvWertNetz *= Math.Sqrt(1.0 / deltaP);
                }
                else
                {
                    // With Q = 1 m³/h, Kv is 1/sqrt(Δp in bar). For example, a computed loss of
                    // 0.04 bar at 1 m³/h gives Kv = 5 m³/h.
                    kvWertNetz = EinKubikMeterProStunde.InM3ProH;
                    var deltaP = sv.BerechneDruckverlust(EinKubikMeterProStunde).InBar;
                    kvWertNetz *= Math.Sqrt(1.0 / deltaP);
                }
            }

            return new NetworkPart(new PartId(hb.ObjectId),
                new KvValue(KvWert.FromM3ProH(kvWertNetz)),
                PressureLossType.Apparate,
                sv.DisplayName);
        }));

        // Sonderfall, wenn Kaltwasserkühler als Zirkulationsbauteil verwendet wird (Blockierung bei Zirkulation)
        if (ausgelegteTeilstrecke.Medium == Medium.KaltwasserZirkulation && ausgelegteTeilstrecke.EingangVonBauteilAnStartNode?.Bauteil?.GetType() == typeof(KaltwasserKühler) && ausgelegteTeilstrecke.EingangVonBauteilAnStartNode?.Anschlusstyp == Anschlusstyp.StartAnschluss)
        {
            netzwerkKomponenten.AddRange(ausgelegteTeilstrecke.Bauteile.OfType<KaltwasserKühler>()
                .Select(km =>
                    {
                        var kvwertKMVorOrt = km.Merkmale.KvWertZirkulation?.InM3ProH ?? km.KvWert?.InM3ProH ?? 0.0;
                        return new NetworkPart(new PartId(km.ObjectId),
                            new KvValue(KvWert.FromM3ProH(kvwertKMVorOrt)),
                            new Lock(),
                            PressureLossType.Apparate,
                            km.DisplayName);
                    }
                ));
        }

        return netzwerkKomponenten.ToArray();
    }

    /// <summary>
    /// Extrahiert Armaturen und Apparate mit Kennlinien (Regelventile, Strömungsteiler, ThermoStationen, Rohrtrenner, ThermoBoxen).
    /// </summary>
    /// <param name="ausgelegteTeilstrecke">Die zu analysierende ausgelegte Teilstrecke.</param>
    /// <returns>Eine IEnumerable von Netzwerkkomponenten mit Kennlinien-definierten Druckverlusten.</returns>
    private IEnumerable<NetworkPart> GetArmaturenMitKennlinie(Teilstrecke ausgelegteTeilstrecke)
    {
        // Ventile mit Kennlinie (Regelventile)
        var komponentenVentil = ausgelegteTeilstrecke.Einbauteile.OfType<IBauteilMitNennweitenAbhängigerDruckverlustBerechnungUndKennlinie>().Where(v => (v.Kennlinie) != null)
            .Select(ventil =>
            {
                IPressureLoss characteristicLine = new CharacteristicLine(ventil.Kennlinie!.WertePaare.Select(wp => new ValveCurvePoint(wp.X, wp.Y)).ToArray());
                // Backflow preventers get a lock as their second pressure-loss model. All other
                // valves repeat their characteristic curve there.
                IPressureLoss lockWhenRelevant = ventil is IRückflussverhinderer ? new Lock() : characteristicLine;
                return new NetworkPart(new PartId(ventil.ObjectId),
                    characteristicLine,
                    lockWhenRelevant,
                    PressureLossType.Apparate,
                    ventil.DisplayName);
            });
        // Strömungsteiler: Kennlinie aus der Druckverlustberechnung in Schritten von 100 l/h
        var komponentenStrömungsteiler = ausgelegteTeilstrecke.Einbauteile.OfType<StrömungsteilerSegmentMitDruckVerlust>().Where(eb => eb.DruckverlustBerechnung != null)
            .Select(spl =>
            {
                var calc = spl.DruckverlustBerechnung!;
                var maxFlow = calc.GetMaximalerVolumenstrom().InLtrProH;
                List<ValveCurvePoint> cpArray = [];
                const double step = 100.0;
                // Curve points are sampled every 100 l/h from 0 up to and including the maximum
                // flow. For example, a maximum of 350 l/h gives points at 0, 100, 200 and 300; a
                // maximum below 100 gives only the point at 0.
                for (var q = 0.0; q <= maxFlow; q += step)
                {
                    var dp = calc.BerechneDruckverlust(Volumenstrom.FromLtrProH(q));
                    cpArray.Add(new ValveCurvePoint(Volumenstrom.FromLtrProH(q), dp));
                }

                var characteristicLine = new CharacteristicLine(cpArray.ToArray());
                return new NetworkPart(new PartId(spl.ObjectId), characteristicLine, new Lock(), PressureLossType.Apparate, spl.DisplayName);
            });

        // ThermoStationen mit nennweitenunabhängiger Kennlinie
        var komponentenThermoStation = ausgelegteTeilstrecke.Einbauteile.OfType<ApparatBasis>().Where(bauteil => bauteil.HauptBauteil is ThermoStation).Where(t => ((t.DruckverlustBerechnung as INennweitenUnabhängigerKennlinienDruckverlust)?.Kennlinie) != null)
            .Select(apparat =>
            {
                var coursePoints = ((INennweitenUnabhängigerKennlinienDruckverlust)apparat.DruckverlustBerechnung!).Kennlinie!.WertePaare.Select(wp => new ValveCurvePoint(wp.X, wp.Y)).ToArray();
                return new NetworkPart(new PartId(apparat.ObjectId),
                    new CharacteristicLine(coursePoints),
                    PressureLossType.Apparate,
                    apparat.DisplayName);
            });

        // Rohrtrenner mit Kennlinie
        var komponentenRohrTrennendeApparat = ausgelegteTeilstrecke.Einbauteile.OfType<ApparatBasis>().Where(einbauteil => einbauteil is RohrTrenner)
            .Where(t => ((t.DruckverlustBerechnung as IVentilMitKennlinie)?.Kennlinie) != null)
            .Select(apparat =>
            {
                var coursePoints = ((IVentilMitKennlinie)apparat.DruckverlustBerechnung!).Kennlinie!.WertePaare.Select(wp => new ValveCurvePoint(wp.X, wp.Y)).ToArray();
                return new NetworkPart(new PartId(apparat.ObjectId),
                    new CharacteristicLine(coursePoints),
                    PressureLossType.Apparate,
                    apparat.DisplayName);
            });

        // ThermoBox-Produkte mit sekundärer Druckverlustkennlinie
        var komponentenThermoBox = Array.Empty<NetworkPart>();
        // ThermoBox curves are exported only on circulation sections and use the secondary
        // pressure-loss curve of the product.
        if (ausgelegteTeilstrecke.Medium == Medium.PWH_C)
        {
            komponentenThermoBox = ausgelegteTeilstrecke.Bauteile.OfType<ThermoBox>().Where(tb => tb.Produkt != null).ToArray()
                .Select(tb =>
                {
                    var coursePoints = tb.Produkt!.DruckverlustSekundär.Kennlinie!.WertePaare.Select(wp => new ValveCurvePoint(wp.X, wp.Y)).ToArray();
                    return new NetworkPart(new PartId(tb.ObjectId),
                        new CharacteristicLine(coursePoints),
                        PressureLossType.Apparate,
                        tb.DisplayName);
                }).ToArray();
        }

        return [.. komponentenVentil,
        .. komponentenThermoStation,
        .. komponentenRohrTrennendeApparat,
        .. komponentenThermoBox,
        .. komponentenStrömungsteiler];
    }

    /// <summary>
    /// Extrahiert Druckminderer und wandelt diese in netzwerkfähige Bauteile um.
    /// Bestimmt Druckausgang, Kv-Wert und geodätische Höhe für die Simulation.
    /// </summary>
    /// <param name="ausgelegteTeilstrecke">Die zu analysierende ausgelegte Teilstrecke.</param>
    /// <param name="druckstufe">Die Druckstufe, in der sich der Druckminderer befindet (für geodätische Höhenbestimmung).</param>
    /// <returns>Eine IEnumerable von netzwerkfähigen Druckmindererkomponenten.</returns>
    private IEnumerable<NetworkPart> GetDruckMinderer(Teilstrecke ausgelegteTeilstrecke, IDruckstufe druckstufe)
    {
        List<NetworkPart> komponenten = [];
        foreach (var druckRegulierungsEinheit in ausgelegteTeilstrecke.Bauteile.OfType<DruckMinderer>())
        {
            var partId = new PartId(druckRegulierungsEinheit.HauptBauteil.ObjectId);
            // Each reducer and each booster is exported only once per converter instance, even if
            // several sections contain it.
            if (_usedComponentRepository.Add(partId))
            {
                var startbauteil = druckRegulierungsEinheit.Merkmale.StartBauteil;
                // The reducer's target pressure comes from its start data. It is the calculated
                // minimum supply pressure when booster-based determination is enabled, otherwise
                // the configured minimum supply pressure. A null result throws when flow!.Value is
                // read.
                var flow = startbauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln is true ? startbauteil.BerechneterMindestVersorgungsdruck : startbauteil.MindestVersorgungsdruck;
                // Without a product Kvs value, a fixed 100 m³/h is used.
                var kv = druckRegulierungsEinheit.Produkt?.KvsWert ?? KvWert.FromM3ProH(100.0);

                komponenten.Add(
                    new NetworkPart(
                        partId,
                        new PressureReducer(kv, flow!.Value, GetGeodHöhe4EndBauteil(druckRegulierungsEinheit, druckstufe)),
                        new Lock(),
                        PressureLossType.PressureReducer,
                        druckRegulierungsEinheit.DisplayName));
            }
        }

        return komponenten.ToArray();
    }

    /// <summary>
    /// Extrahiert Druckerhöhungsanlagen (DEA) und wandelt diese in netzwerkfähige Bauteile um.
    /// DEA werden mit ihrem berechneten Mindestversorgungsdruck repräsentiert.
    /// </summary>
    /// <param name="ausgelegteTeilstrecke">Die zu analysierende ausgelegte Teilstrecke.</param>
    /// <param name="druckstufe">Die Druckstufe, in der sich  die DEA befindet (für geodätische Höhenbestimmung).</param>
    /// <returns>Eine IEnumerable von netzwerkfähigen DEA-Komponenten.</returns>
    private IEnumerable<NetworkPart> GetDea(Teilstrecke ausgelegteTeilstrecke, IDruckstufe druckstufe)
    {
        List<NetworkPart> komponenten = [];
        // Für die LORRIVAN-Berechnung wird DEA modellhaft als Druckminderer beschrieben (in der berechneteMindestVersorgungsdruck-eigenschaft).
        foreach (var druckErhöhungsAnlage in ausgelegteTeilstrecke.Bauteile.OfType<DruckErhöhungsAnlage>())
        {
            var partId = new PartId(druckErhöhungsAnlage.HauptBauteil.ObjectId);
            if (_usedComponentRepository.Add(partId))
            {
                // The booster is modelled like a pressure reducer set to its calculated minimum
                // supply pressure. A null value throws here.
                var flow = druckErhöhungsAnlage.Merkmale.StartBauteil.BerechneterMindestVersorgungsdruck!.Value;

                komponenten.Add(
                    new NetworkPart(
                        partId,
                        new Dea(flow, GetGeodHöhe4EndBauteil(druckErhöhungsAnlage, druckstufe)),
                        new Lock(),
                        PressureLossType.PressureReducer,
                        druckErhöhungsAnlage.DisplayName));
            }
        }

        return komponenten.ToArray();
    }

    /// <summary>
    /// Ermittelt die geodätische Höhe einen Bauteil in der Druckstufe.
    /// Verwendet Positionsinformationen aus dem Rohrnetz-Modell für die Höhenbestimmung.
    /// </summary>
    /// <param name="rohrnetzBauteil">Das Rohrnetz-Bauteil für Höhenbestimmung.</param>
    /// <param name="druckstufe">Die Druckstufe des Bauteils.</param>
    /// <returns>Die geodätische Höhe des Bauteils.</returns>
    private Länge GetGeodHöhe4EndBauteil(IRohrnetzBauteil rohrnetzBauteil, IDruckstufe druckstufe)
    {
        Länge? zapfstellenhöhenKorrektur = null;
        // A geodetic height set explicitly on the tapping point takes precedence over everything
        // else. If several patterns match, the later check wins.
        if (rohrnetzBauteil is IEinzelVerbraucher { Merkmale.ZapfStelle.GeodätischeHöhe: not null } hauptVerbraucher)
        {
            zapfstellenhöhenKorrektur = hauptVerbraucher.Merkmale.ZapfStelle.GeodätischeHöhe;
        }

        if (rohrnetzBauteil is IMischVerbraucher { Merkmale.PwcZapfStelle.GeodätischeHöhe: not null } mischVerbraucher)
        {
            zapfstellenhöhenKorrektur = mischVerbraucher.Merkmale.PwcZapfStelle.GeodätischeHöhe;
        }

        if (rohrnetzBauteil is DruckMinderer { Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe: not null } druckMinderer)
        {
            zapfstellenhöhenKorrektur = druckMinderer.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe;
        }

        if (rohrnetzBauteil is DruckErhöhungsAnlage { Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe: not null } druckErhöhungsAnlage)
        {
            zapfstellenhöhenKorrektur = druckErhöhungsAnlage.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe;
        }

        List<double?> positionen = rohrnetzBauteil.Anschlüsse
            .Select(a => rohrnetzBauteil.GetAnschlussPosition(a)?.Z)
            .Where(p => p is not null).ToList();
        // The mean Z of all connection positions that have a value is used. With no positions,
        // Average returns null and the height is 0.
        var geodHöhen = Länge.FromMeter(positionen.Average() ?? 0.0);

        // An explicit tapping-point height is returned as it is, not relative to an upstream start
        // component.
        if (zapfstellenhöhenKorrektur is not null)
        {
            return zapfstellenhöhenKorrektur.Value;
        }

        var startBauteilHöhe = Länge.Zero;
        // Only flow paths whose last section contains the component are searched. If none is
        // found, the height is 0.
        var fließweg = druckstufe.Fließwege.FirstOrDefault(f => f.Teilstrecken.Last().Bauteile.Contains(rohrnetzBauteil));
        if (fließweg is null)
        {
            return Länge.Zero;
        }

        // The path is walked backwards from the component. The first start component, upstream
        // reducer or booster found becomes the reference height. The component itself is skipped,
        // so a reducer measures from the next one above it. SingleOrDefault throws if a section
        // holds two of the same kind.
        foreach (var teilstrecke in fließweg.Teilstrecken.Reverse<TrinkwasserTeilstrecke>())
        {
            // Höhe des nächsten vorgelagerten Start- oder Druckregulierungsbauteils
            var startBauteil = teilstrecke.Bauteile.OfType<IStartBauteil>().SingleOrDefault();
            if (startBauteil is not null)
            {
                startBauteilHöhe = startBauteil.Merkmale.GeodätischeHöhe ?? Länge.FromMeter(startBauteil.AnschlussPosition?.Z ?? 0.0);
                break;
            }

            var vorgelagerterDruckMinderer = teilstrecke.Bauteile.OfType<DruckMinderer>().SingleOrDefault();
            if (vorgelagerterDruckMinderer is not null && vorgelagerterDruckMinderer != rohrnetzBauteil)
            {
                startBauteilHöhe = vorgelagerterDruckMinderer.Merkmale.StartBauteil.GeodätischeHöhe ?? Länge.FromMeter(vorgelagerterDruckMinderer.GetAnschlussPosition(vorgelagerterDruckMinderer.Anschluss2)?.Z ?? 0.0);
                break;
            }

            var dea = teilstrecke.Bauteile.OfType<DruckErhöhungsAnlage>().SingleOrDefault();
            if (dea is not null && dea != rohrnetzBauteil)
            {
                startBauteilHöhe = dea.Merkmale.StartBauteil.GeodätischeHöhe ?? Länge.FromMeter(dea.GetAnschlussPosition(dea.Anschluss2)?.Z ?? 0.0);
                break;
            }
        }

        // The result is relative to that reference. For example, a component at 12.4 m with a
        // reference at 2.0 m gives 10.4 m.
        return geodHöhen - startBauteilHöhe;
    }

    /// <summary>
    /// Konvertiert TGA-Medium-Typ in LORRIVAN-kompatiblen Medium-Typ.
    /// Mappt verschiedene Wasser-Varianten auf die entsprechenden Komponenten-Typen.
    /// </summary>
    /// <param name="medium">Das zu konvertierende TGA-Medium.</param>
    /// <returns>Der entsprechende LORRIVAN-Medium-Typ.</returns>
    private LorrivanMedium GetLorrivanMedium(Common.Domaintypes.Hydraulik.Medium medium)
    {
        return medium switch
        {
            Common.Domaintypes.Hydraulik.Medium.PWC => LorrivanMedium.PWC,
            Common.Domaintypes.Hydraulik.Medium.PWH => LorrivanMedium.PWH,
            Common.Domaintypes.Hydraulik.Medium.PWH_C => LorrivanMedium.PWH_C,
            Common.Domaintypes.Hydraulik.Medium.KaltwasserZirkulation => LorrivanMedium.PWC_C,
            Common.Domaintypes.Hydraulik.Medium.Brauchwasser => LorrivanMedium.Brauchwasser,
            _ => LorrivanMedium.PWC
        };
    }

    /// <summary>
    /// Konvertiert einen Anschluss in den eindeutigen Node-Identifikator für das LORRIVAN.
    /// Berücksichtigt verschiedene Bauteiltypen und erstellt konsistente Node-IDs für Verbindungsstellen.
    /// </summary>
    /// <param name="anschluss">Der zu konvertierende Anschluss.</param>
    /// <returns>Die eindeutige <see cref="PartId"/> des Anschlusses im LORRIVAN-Netzwerk.</returns>
    private PartId GetNodeId(Anschluss anschluss)
    {
        switch (anschluss.Bauteil)
        {
            // Consumers, B-type flushing valves and start components get a node id derived from
            // their ObjectId plus an optional Einbauteil suffix, so the same connection always
            // yields the same id. MischVerbraucher and HausanschlussGruppe are excluded here and
            // fall through to the numeric ids below.
            case IVerbraucher or EntnahmeSpülventilB or IStartBauteil when anschluss.Bauteil is not MischVerbraucher and not HausanschlussGruppe:
                {
                    var einbauteilSuffix = anschluss.Einbauteil.BerechneIdVonEinbauteil();
                    // An empty suffix gives the bare ObjectId. A null ObjectId then becomes an
                    // empty id string.
                    return string.IsNullOrEmpty(einbauteilSuffix) ?
                        new PartId(anschluss.Bauteil.ObjectId ?? "") :
                        new PartId(anschluss.Bauteil.ObjectId + einbauteilSuffix);
                }
        }

        if (_connectionRepository.TryGetValue(anschluss, out var nodeId))
        {
            return nodeId;
        }
        else
        {
            // Node ids are consecutive integers found by scanning every stored value, so each new
            // id costs a pass over the dictionary. The first node gets "1". Every value in the
            // dictionary must parse as an integer or int.Parse throws; only ids built here are
            // stored, and ids from the Verbraucher, EntnahmeSpülventilB and IStartBauteil branch
            // above are never added.
            var newId = _connectionRepository.Any() ? _connectionRepository.Values.Select(n => int.Parse(n.Value)).Max() + 1 : 1;
            // Nächste freie numerische ID
            var newNodeId = new PartId(newId.ToString());
            // Die ID gilt auch für alle angeschlossenen Anschlüsse
            _connectionRepository.Add(anschluss, newNodeId);
            // One id is registered for this Anschluss and for every Anschluss connected to it, so
            // both ends of a joint resolve to the same node. Dictionary.Add throws if a connected
            // Anschluss already holds an id from an earlier group.
            foreach (var angeschlosseneAnschlüsse in anschluss.AngeschlosseneAnschlüsse)
            {
                _connectionRepository.Add(angeschlosseneAnschlüsse, newNodeId);
            }

            return newNodeId;
        }
    }

    /// <summary>
    /// Bestimmt die Ausgangsdruckkennlinie für ein Rohrnetz-Bauteil.
    /// Erzeugt Druckkennlinien basierend auf dem Armaturtyp.
    /// </summary>
    /// <param name="rohrnetzBauteil">Das Rohrnetz-Bauteil für Druckkennlinienbestimmung.</param>
    /// <returns>Eine Liste von Druckkennlinien-Punkten.</returns>
    private OutletCharacteristicLineCurvePoint[] GetOutletCharacteristicLine(IRohrnetzBauteil rohrnetzBauteil)
    {
        if (rohrnetzBauteil is not IBauteilMitProdukt mitProdukt)
        {
            // Only components that carry a product can produce a curve. Any other type throws.
            throw new Exception("Unbekanntes Bauteil");
        }

        // Grundvolumenstrom basiert auf dem Bauteiltyp
        if (mitProdukt.Produkt is IEntnahmeArmatur entnahmeArmatur)
        {
            var kmOhneStationsautomatensystem = 1.0;
            if (mitProdukt is IMischVerbraucher || mitProdukt is WcMitHygieneSpülung)
            {
                // Mixers and WCs with hygiene flushing have two connections, and each receives
                // half of the flow.
                kmOhneStationsautomatensystem = 0.5; // Zwei Anschlüsse, je Anschluss die Hälfte des Volumenstroms
            }

            // This throws if the product has no upper flow value.
            var oberenDurchfluss = entnahmeArmatur.ObererDurchfluss!.Value;
            var volumenstrom = oberenDurchfluss;
            List<OutletCharacteristicLineCurvePoint> druckKennlinie = [];
            var maxDruckHPa = 10000.0;
            // The curve runs from 0 to 9900 hPa in steps of 100 hPa, giving 100 points; 10000
            // itself is excluded.
            for (double druckHPa = 0.0; druckHPa < maxDruckHPa; druckHPa += 100)
            {
                var druck = Druck.FromHPa(druckHPa);
                var dv = EntnahmeArmaturKennline.BerechneEntnahmeVolumenstromAnhandOberenDurchfluss(volumenstrom, druck);
                druckKennlinie.Add(new OutletCharacteristicLineCurvePoint(druck, dv * kmOhneStationsautomatensystem));
            }

            return druckKennlinie.ToArray();
        }

        if (mitProdukt is EntnahmeSpülventil entnahmeSpülventil)
        {
            // Flushing valves have a flat curve. The flow stays the same from 0 to 10 bar, and
            // without a tapping flow it is 0.
            var oberenDurchfluss = entnahmeSpülventil.Merkmale.ZapfStelle.Volumenstrom ?? Volumenstrom.Zero;
            return
            [
            new(Druck.Zero, oberenDurchfluss),
            new(Druck.FromBar(10.0), oberenDurchfluss)
            ];
        }

        throw new Exception("Unbekanntes Bauteil");
    }

    /// <summary>
    /// Bestimmt die erforderlichen Absperrventile für eine Teilstrecke.
    /// Berücksichtigt Spülventile, manuell absperrbare Bauteile und Regulierventile.
    /// </summary>
    /// <param name="teilstrecke">Die zu analysierende Teilstrecke.</param>
    /// <param name="druckstufe">Die Druckstufe mit den Fließwegen.</param>
    /// <returns>Ein ShutOffValve-Objekt mit konfiguriertem Absperrventil und Ziel-ID.</returns>
    private ShutOffValve GetShutOffValve4Section(Teilstrecke teilstrecke, IDruckstufe druckstufe)
    {
        // If an upstream flushing valve lies on a flow path with a B flushing valve, that valve
        // becomes the shut-off target. SingleOrDefault throws if a path contains two B valves.
        var spülventilFürAblaufsimulation = teilstrecke.Bauteile.SingleOrDefault(static b => b is ISpülventil);
        if (spülventilFürAblaufsimulation is not null)
        {
            foreach (var fließweg in druckstufe.Fließwege)
            {
                var fließwegBauteile = fließweg.Teilstrecken.SelectMany(static t => t.Bauteile).ToArray();
                var entnahmeSpülventilB = fließwegBauteile.OfType<EntnahmeSpülventilB>().SingleOrDefault();
                if (entnahmeSpülventilB is not null && fließwegBauteile.Contains(spülventilFürAblaufsimulation))
                {
                    return new ShutOffValve(ShutOffValveType.A_Valve, new PartId(entnahmeSpülventilB.ObjectId));
                }
            }
        }

        // A manual shut-off or regulating valve makes the section closable, with no target id.
        if (teilstrecke.Einbauteile.OfType<IManuellesAbsperrBauteil>().Any() || teilstrecke.Einbauteile.OfType<RegulierVentil>().Any())
        {
            return new ShutOffValve(ShutOffValveType.StopValve, null);
        }

        // Kein Absperrvorgang vorhanden
        return new ShutOffValve(ShutOffValveType.None, PartId.Empty);
    }

    /// <summary>
    /// Bestimmt den Verbrauchertyp für Zapfstellen.
    /// Analysiert verschiedene Verbrauchertypen und ordnet sie den LORRIVAN-Verbrauchertypen zu.
    /// </summary>
    /// <param name="rohrnetzBauteil">Das-Bauteil für Typbestimmung.</param>
    /// <returns>Das bestimmte <see cref="EndpointType"/>.</returns>
    private EndpointType GetVerbraucherType(IRohrnetzBauteil rohrnetzBauteil)
    {
        if (rohrnetzBauteil is Hygienespülung or WcMitHygieneSpülungPwc)
        {
            return EndpointType.HygieneFlush;
        }

        if (rohrnetzBauteil is EntnahmeSpülventilC)
        {
            return EndpointType.FlushValveC;
        }

        if (rohrnetzBauteil is EntnahmeSpülventilB)
        {
            return EndpointType.FlushValveB;
        }

        // Für spülrelevante Verbraucher
        if (rohrnetzBauteil is IVerbraucher verbraucherDieSpülrelevantIst && verbraucherDieSpülrelevantIst.Merkmale.IstSpülrelevant)
        {
            return EndpointType.OutletFittingFlushRelevant;
        }

        return EndpointType.OutletFitting;
    }

    /// <summary>
    /// Bestimmt den Volumenstrom für Verbraucher-Bauteile.
    /// Verwendet den Volumenstrom der Zapfstelle oder, falls nicht vorhanden, die Produktzuweisung.
    /// </summary>
    /// <param name="verbraucher">Der Verbraucher für Volumenstrombestimmung.</param>
    /// <param name="merkmale">Die Merkmale der Zapfstelle mit Normvolumenstrom-Definitionen.</param>
    /// <returns>Der bestimmte <see cref="Volumenstrom"/>.</returns>
    private Volumenstrom GetVolumenstrom(IVerbraucher verbraucher, ZapfStellenMerkmale merkmale)
    {
        if (merkmale.Volumenstrom is not null)
        {
            return merkmale.Volumenstrom.Value;
        }

        var verbraucherVariante = verbraucher.Merkmale.VerbraucherVariante;
        // Ohne auffindbare Armatur wird ein Volumenstrom von null verwendet
        var entnahmeArmatur = TryGetEntnahmeArmatur(_technischeDatenRepository, _dpniProductData, verbraucher);
        return BerechneVolumenstromAusProduktZuweisung(entnahmeArmatur, verbraucherVariante, verbraucher, verbraucher.Anschlüsse[0].Medium, _normVolumenstromRepository, _imTrinkwasserOptionen);
    }

    /// <summary>
    /// Berechnet den Volumenstrom einer Armatur basierend auf ihrer Verbrauchervariante.
    /// </summary>
    /// <param name="entnahmeArmatur">Die Entnahme-Armatur.</param>
    /// <param name="verbraucherVariante">Die Verbrauchervariante der Armatur.</param>
    /// <param name="rohrnetzBauteil">Das Rohrnetzbauteil, dessen Hauptbauteil verwendet wird.</param>
    /// <param name="medium">Das Medium des Anschlusses.</param>
    /// <param name="normVolumenstromRepository">Repository für Normvolumenströme.</param>
    /// <param name="imTrinkwasserOptionen">Konfigurationsoptionen.</param>
    /// <returns>Der berechnete Volumenstrom.</returns>
    private Volumenstrom BerechneVolumenstromAusProduktZuweisung(IEntnahmeArmatur? entnahmeArmatur, VerbraucherVariante verbraucherVariante, IRohrnetzBauteil rohrnetzBauteil, Medium medium, INormVolumenstromRepository normVolumenstromRepository,
        TrinkwasserOptionen imTrinkwasserOptionen)
    {
        if (entnahmeArmatur == null)
        {
            return Volumenstrom.Zero;
        }

        var optionen = imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen;
        return entnahmeArmatur.GetVolumenstromAusProduktZuweisung(medium, verbraucherVariante, normVolumenstromRepository, optionen.NormVolumenströmeVerwenden, rohrnetzBauteil.HauptBauteil);
    }

    /// <summary>
    /// Extrahiert Zeta-Werte aus Einbauteilen und konvertiert sie in netzwerkfähige Komponenten.
    /// Fokussiert sich auf Einbauteile mit expliziten Zeta-Werten für beide Fließrichtungen.
    /// </summary>
    /// <param name="teilstrecke">Die zu analysierende Teilstrecke.</param>
    /// <returns>Eine IEnumerable von netzwerkfähigen Zeta-Wert-Komponenten.</returns>
    private IEnumerable<NetworkPart> GetZetaWerte(Teilstrecke teilstrecke)
    {
        // Both flow directions are exported with a default temperature.
        IEnumerable<EinbauteilMitZetaWert> zetaWertBauteile = teilstrecke.GetEinbauteile(Fließrichtung.VonStartNachEnde).OfType<EinbauteilMitZetaWert>();
        List<NetworkPart> komponenten = [];
        foreach (var b in zetaWertBauteile)
        {
            komponenten.Add(
                new NetworkPart(new PartId(b.ObjectId),
                    new ZetaValue(b.GetZetaWert(Fließrichtung.VonStartNachEnde), teilstrecke.Rohr.Innendurchmesser, default(Temperatur)),
                    new ZetaValue(b.GetZetaWert(Fließrichtung.VonEndeNachStart), teilstrecke.Rohr.Innendurchmesser, default(Temperatur)),
                    PressureLossType.Zeta,
                    b.DisplayName));
        }

        return komponenten;
    }

    /// <summary>
    /// Konvertiert einen Mischverbraucher in LORRIVAN-Teilstrecken für Kalt- und Warmwasserzweig sowie den Ablauf.
    /// Erstellt separate Leitungssektionen für Kalt- und Warmwasserzweige mit entsprechenden Anschlüssen.
    /// </summary>
    /// <param name="mischverbraucher">Der zu konvertierende Mischverbraucher.</param>
    /// <param name="druckstufe">Die Druckstufe des Verbrauchers für geodätische Höhenbestimmung.</param>
    /// <returns>Eine Sammlung von drei NetworkSection-Objekten.</returns>
    private IEnumerable<NetworkSection> Mischverbraucher2Section(MischVerbraucher mischverbraucher, IDruckstufe druckstufe)
    {
        // A mixer is split into sections only once per converter instance.
        if (!_usedVerbraucherToSectionBauteile.Add(mischverbraucher.ObjectId))
        {
            return Array.Empty<NetworkSection>();
        }

        // Single throws unless exactly one connection matches each medium.
        var coldAnschluss = mischverbraucher.Anschlüsse.Single(a => a.IsMediumCompatible(Medium.PWC));
        var warmAnschluss = mischverbraucher.Anschlüsse.Single(a => a.IsMediumCompatible(Medium.PWH));
        // Every branch of the mixer uses this short dummy pipe: zero length, 2 mm wall, 0.01 mm
        // roughness, and an outer diameter equal to the cold connection's minimum diameter plus 4
        // mm.
        var warmDrainage = new NetworkPipe(Länge.FromCm(0), Durchmesser.FromMilliMeter(coldAnschluss.GeometrieDaten.MinimalerVerbindungsdurchmesserInMillimeter + 4.0), Länge.FromMilliMeter(2.0), (int)coldAnschluss.GeometrieDaten.MinimalerVerbindungsdurchmesserInMillimeter,
            Länge.Zero, Wärmeleitfähigkeit.Zero, Wärmeleitfähigkeit.Zero, Länge.FromMilliMeter(0.01));
        var anschlussCenterId = new PartId(mischverbraucher.ObjectId);
        var cpMischwasserleitungId = new PartId(mischverbraucher.ObjectId + "_Center");
        NetworkPart[] mischwasserleitungNetworkParts = [];
        var mischverbraucherProdukt = mischverbraucher.Produkt;
        // A flow limiter on the product adds a reducer with 0 hPa outlet pressure and Kv 100 to
        // the drain branch. Otherwise that branch has no parts.
        if (mischverbraucherProdukt?.DurchflussMengenBegrenzung != null)
        {
            mischwasserleitungNetworkParts =
            [
                new NetworkPart(new PartId(mischverbraucher.ObjectId + "_DMB"),
                    new PressureReducer(KvWert.FromM3ProH(100.0), Druck.FromHPa(0), GetGeodHöhe4EndBauteil(mischverbraucher, druckstufe)),
                    new Lock(),
                    PressureLossType.PressureReducer)
            ];
        }

        var pwcZapfStelle = GetOutletCharacteristicLine(mischverbraucher);
        // The outlet curve is reused as a pressure-loss curve, with each hPa value taken directly
        // as a loss.
        var charLineValveCurvePoints = pwcZapfStelle.Select(cp => new ValveCurvePoint(cp.VolumeFlow, DruckVerlust.FromHPa(cp.Pressure.InHPa))).ToArray();
        var characteristicLine0 = new CharacteristicLine(charLineValveCurvePoints);
        var pwcNetworkPart = new NetworkPart(new PartId(mischverbraucher.ObjectId + "_PWC"),
                characteristicLine0,
                PressureLossType.Zeta);
        var pwhNetworkPart = new NetworkPart(new PartId(mischverbraucher.ObjectId + "_PWH"),
                characteristicLine0,
                PressureLossType.Zeta);
        // The cold and warm branches meet at the "_Center" node. The drain then runs from there to
        // the mixer's own id, which its endpoint also uses.
        List<NetworkSection> result =
        [
            new NetworkSection(
                new PartId(mischverbraucher.ObjectId + "_SectionPWC"),
                GetNodeId(coldAnschluss),
                cpMischwasserleitungId,
                null,
                null,
                warmDrainage,
                [pwcNetworkPart],
                default(Temperatur),
                default(Temperatur),
                new ShutOffValve(ShutOffValveType.Consumer, anschlussCenterId),
                LorrivanMedium.PWC,
                false,
                SectionType.ConsumerInternal,
                null,
                null),
            new NetworkSection(
                new PartId(mischverbraucher.ObjectId + "_SectionPWH"),
                GetNodeId(warmAnschluss),
                cpMischwasserleitungId,
                null,
                null,
                warmDrainage,
                [pwhNetworkPart],
                default(Temperatur),
                default(Temperatur),
                new ShutOffValve(ShutOffValveType.Consumer, anschlussCenterId),
                LorrivanMedium.PWH,
                false,
                SectionType.ConsumerInternal,
                null,
                null),
            new NetworkSection(new PartId(mischverbraucher.ObjectId + "_SectionDrain"), cpMischwasserleitungId, anschlussCenterId, null, null, warmDrainage, mischwasserleitungNetworkParts, default(Temperatur), default(Temperatur),
                new ShutOffValve(ShutOffValveType.None, PartId.Empty), LorrivanMedium.PWH, false, SectionType.ConsumerInternal, null, null)
        ];
        return result;
    }

    /// <summary>
    /// Versucht, die Entnahme-Armatur an einem technischen Bauteil aufzulösen.
    /// </summary>
    /// <param name="technischeDatenRepository">Das Repository für technische Daten</param>
    /// <param name="dpniProductData">Produktdatenbank zur Auflösung von Artikeln.</param>
    /// <param name="rohrnetzBauteil">Das-Bauteil, das eine Armatur besitzen kann.</param>
    /// <returns>Die gefundene <see cref="IEntnahmeArmatur"/>; andernfalls <c>null</c>.</returns>
    private IEntnahmeArmatur? TryGetEntnahmeArmatur(ITechnischeDatenRepository technischeDatenRepository,IMaterialRepository dpniProductData, IRohrnetzBauteil rohrnetzBauteil)
    {
        var aricle = dpniProductData.TryGetArticle(new Talrovel.Material.Articles.Contract.Model.ArticleLink(rohrnetzBauteil.AusgelegterArtikel.HerstellerId, rohrnetzBauteil.AusgelegterArtikel.ArtikelId));
        var aricleDatanormLink = aricle?.ArticleLink.ToDatanormLink();
        if (aricleDatanormLink ==  null)
        {
            return null;
        }

        IEntnahmeArmatur? entnahmeArmatur = null;
        // Only a missing product is caught, and it gives null. Any other error still propagates.
        try
        {
            entnahmeArmatur = technischeDatenRepository.GetProdukt<IEntnahmeArmatur>(aricleDatanormLink);
        }
        catch (Talrovel.Material.TechnicalData.Exceptions.ProduktNotFoundException)
        {
            // Catch the not found-exception (not every product has the datanormlink-entries) and return null, all others should be thrown
        }

        return entnahmeArmatur;
    }

    #region constants

    /// <summary>
    /// Konstante Volumenstrom-Einheit für Druckverlust-Berechnungen (1 m³/h).
    /// Wird für KvWert-Berechnungen verwendet.
    /// </summary>
    private static readonly Volumenstrom EinKubikMeterProStunde = Volumenstrom.FromM3ProH(1.0);

    #endregion
}

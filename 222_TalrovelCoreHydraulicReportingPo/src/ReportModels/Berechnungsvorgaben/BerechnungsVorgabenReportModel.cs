/*
 * Gathers the calculation settings and design inputs of a potable-water design result into tables
 * for a report. The constructor reads the result once to set usage flags and collect the pipes in
 * use. It then loads each options view model from the document repository and builds three lists
 * from them: section types with pipe and insulation, properties of the pipes in use, and allowed
 * flow velocities per section type and medium. Those table builders run last because they read
 * state that the loads fill in. Everything is computed once during construction; the getters only
 * return stored or delegated values.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Rohrreihen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung;
using Talrovel.Core.Products;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.TechnicalData;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.Berechnungsvorgaben;

public class BerechnungsVorgabenReportModel : IBerechnungsVorgabenReportModel
{
    /// <summary>
    /// Fixed medium order for the section-type table; GetSortIdRohreDämmung turns a medium's index
    /// here into its sort key. The velocity table lists its columns in the same order.
    /// </summary>
    private static readonly List<Medium> RohreDämmungsMedienReihenfolge = new List<Medium>
    {
        Medium.PWC,
        Medium.PWH,
        Medium.KaltwasserZirkulation,
        Medium.PWH_C,
        Medium.ColdAndHotWater,
        Medium.NPW,
        Medium.FireFightingWater
    };
    
    private readonly TrinkwasserRohrreihenEditorViewModel _rohrreihenEditorViewModel;
    private readonly TrinkwasserTeilstreckenOptionenEditorViewModel _teilstreckenOptionenEditorViewModel;
    private readonly IProductData _productData;
    private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
    private readonly DruckerhöhungsOptionenViewModel _druckerhöhungsOptionenViewModel;
    private readonly ApparateDimensionierungsOptionenPanelViewModel _apparateDimensionierungsOptionenViewModel;
    /// <summary>
    /// Distinct DatanormLinks of the pipes used by the result's sections; CreateRohreigenschaften
    /// uses them to pick which series and pipes get a row.
    /// </summary>
    private readonly DatanormLink[] _alleVerwendetenRohrDatanormLinks;
    private readonly TrinkwasserDimensionierungsOptionenViewModel _dimensionierungsOptionen;

    public string DocumentName { get; }
    
    public BerechnungsVorgabenReportModel(
        ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
        IDocumentDataRepository objectRepository,
        OptionenViewModel trinkwasserOptionen,
        IProductData productData,
        Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
        IAktiveRohrfolgenRepository aktiveRohrfolgenRepository,
        DefaultHydraulicOptionen defaultTrinkwasserOptionen,
        DruckerhöhungsOptionenViewModel druckerhöhungsOptionenViewModel, 
        ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper, 
        string documentName,
        IMaterialRepository materialRepository)
    {
        DocumentName = documentName;
        _productData = productData;
        _rohrfolgeProviderFactory = rohrfolgeProviderFactory;
        _druckerhöhungsOptionenViewModel = druckerhöhungsOptionenViewModel;

        // The three flags below are each true if at least one circulation system or pressure stage
        // of the given kind exists. With none, all are false.
        PwcZirkulationWirdVerwendet = trinkwasserAuslegungsErgebnis.ZirkulationsAnlagen.Any(z => z.ZirkulationsBetriebsFall == BetriebsFall.PwcZirkulation);
        PwhZirkulationWirdVerwendet = trinkwasserAuslegungsErgebnis.ZirkulationsAnlagen.Any(z => z.ZirkulationsBetriebsFall == BetriebsFall.PwhZirkulation);
        DeaWirdVerwendet = trinkwasserAuslegungsErgebnis.Druckstufen.Any(d => d.DruckstufenTyp == DruckstufenTyp.Druckerhöhung);
        // Distinct leaves one entry per link when many sections share the same pipe.
        _alleVerwendetenRohrDatanormLinks =
            trinkwasserAuslegungsErgebnis.Teilstrecken
                .Select(ts => ts.Rohr.DatanormLink)
                .Distinct()
                .ToArray();
        
        // Each options view model is loaded with LoadModel before anything reads it. The table
        // builders at the end of the constructor depend on these loads being done.
        MindestdruckOptionenEditorPanelViewModel = new MindestdruckOptionenEditorPanelViewModel(objectRepository, defaultTrinkwasserOptionen);
        MindestdruckOptionenEditorPanelViewModel.LoadModel();
        
        _rohrreihenEditorViewModel = new TrinkwasserRohrreihenEditorViewModel(objectRepository, trinkwasserOptionen, productData, rohrfolgeProviderFactory, defaultTrinkwasserOptionen, materialRepository);
        _rohrreihenEditorViewModel.LoadModel();
        
        // The section-type editor is created with the potable-water trade and a null final
        // argument, then loaded; CreateTeilstreckenTypen reads its model.
        _teilstreckenOptionenEditorViewModel =
           new TrinkwasserTeilstreckenOptionenEditorViewModel(objectRepository, defaultTrinkwasserOptionen, rohrfolgeProviderFactory, aktiveRohrfolgenRepository, productData, teilstreckenTypToBauteilIdMapper, TrinkwasserGewerk.Gewerk, null);
        _teilstreckenOptionenEditorViewModel.LoadModel();
        // The dimensioning options are read straight from the repository.
        // NormVolumenströmeVerwenden and the velocity table both use this object, so it must be
        // loaded first.
        _dimensionierungsOptionen = objectRepository.LoadObject<TrinkwasserDimensionierungsOptionenViewModel>();

        NormVolumenströmeVerwenden = _dimensionierungsOptionen.NormVolumenströmeVerwenden;
        
        // This view model is passed in, not created here; it is loaded in place so
        // AvailableEntnahmeFließwegLängenMitRWert can read its flow-path options.
        _druckerhöhungsOptionenViewModel.LoadModel();
        _apparateDimensionierungsOptionenViewModel = new ApparateDimensionierungsOptionenPanelViewModel(objectRepository, defaultTrinkwasserOptionen);
        _apparateDimensionierungsOptionenViewModel.LoadModel();
        StagnationsValidierungsOptionenViewModel = new StagnationsValidierungsOptionenViewModel(objectRepository, defaultTrinkwasserOptionen);
        StagnationsValidierungsOptionenViewModel.LoadModel();
        
        // The found media limit the section-type table to media that actually occur in the result.
        var erfassteMedien = BerechneErfassteMedien(trinkwasserAuslegungsErgebnis);
        CreateTeilstreckenTypen(erfassteMedien);
        CreateRohreigenschaften();
        CreateZulässigeFließgeschwindigkeitTabelle();
    }
    
    public MindestdruckOptionenEditorPanelViewModel MindestdruckOptionenEditorPanelViewModel { get; set; }
    /// <summary>
    /// These getters pass through the loaded options; nothing is copied.
    /// </summary>
    public TrinkwasserDimensionierungsOptionenViewModel DimensionierungsOptionen => _dimensionierungsOptionen;
    public ZirkulationsDimensionierungsOptionenViewModel PwhZirkulationsDimensionierungsOptionen => DimensionierungsOptionen.PwhZirkulationsDimensionierungsOptionenViewModel;
    public ZirkulationsDimensionierungsOptionenViewModel PwcZirkulationsDimensionierungsOptionen => DimensionierungsOptionen.PwcZirkulationsDimensionierungsOptionenViewModel;

    public IEnumerable<FließwegLängeMitRWertViewModel> AvailableEntnahmeFließwegLängenMitRWert =>
        _druckerhöhungsOptionenViewModel.EntnahmeFließwegOptionenViewModel.AvailableEntnahmeFließwegLängenMitRWert;

    public IEnumerable<ApparateDruckverlust> MaximaleApparateDruckverluste =>
        _apparateDimensionierungsOptionenViewModel.MaximaleDruckverluste;

    public IEnumerable<ApparateGeschwindigkeit> MaximaleApparateGeschwindigkeiten =>
        _apparateDimensionierungsOptionenViewModel.MaximaleGeschwindigkeiten;

    public StagnationsValidierungsOptionenViewModel StagnationsValidierungsOptionenViewModel { get; }

    public List<TeilstreckenRohr> TeilstreckenTypen { get; private set; }

    public List<RohrEigenschaft> RohrEigenschaften { get; private set; }

    public List<ZulässigeFließgeschwindigkeitTabellenZeile> ZulässigeFließgeschwindigkeitTabelle { get; set; }

    public bool PwcZirkulationWirdVerwendet { get; set; }

    public bool PwhZirkulationWirdVerwendet { get; set; }

    public bool DeaWirdVerwendet { get; set; }
    
    public bool NormVolumenströmeVerwenden { get; set; }
    
    /// <summary>
    /// Returns the trade's media that occur on at least one section of the result. With no sections
    /// the set is empty, and so is TeilstreckenTypen.
    /// </summary>
    private HashSet<Medium> BerechneErfassteMedien(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis)
    {
        // The sections are materialised once so the Any check for each medium does not enumerate
        // the result again.
        var fließwegTeilstrecken = auslegungsErgebnis.Teilstrecken.ToArray();
        return TrinkwasserGewerk.Gewerk.Medien
            .Where(m => TrinkwasserGewerk.Gewerk.Medien.Contains(m)
                        && fließwegTeilstrecken.Any(ts => ts.Medium == m))
            .ToHashSet();
    }

    /// <summary>
    /// One row per section-type option whose medium is in gefilterteMedien. Each row holds the
    /// default series name, the insulation with its text, and the default ambient temperature,
    /// which falls back to zero when unset.
    /// </summary>
    private void CreateTeilstreckenTypen(ICollection<Medium> gefilterteMedien)
    {
        // OrderBy is a stable sort, so options with the same medium keep their source order.
        // Options whose medium has no place in the order list go to the end.
        TeilstreckenTypen = _teilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen
            .Select(teilstreckenTypSpezifischeOption => new { teilstreckenTypSpezifischeOption, medium = teilstreckenTypSpezifischeOption.Medium })
            .Where(a => gefilterteMedien.Contains(a.medium))
            .Select(a => new TeilstreckenRohr
            {
                Teilstreckentyp = a.teilstreckenTypSpezifischeOption.TeilstreckenTypDescription,
                Rohrbezeichnung = TryGetRohrBezeichnung(a.teilstreckenTypSpezifischeOption),
                Medium = a.teilstreckenTypSpezifischeOption.Medium,
                Dämmung = a.teilstreckenTypSpezifischeOption.Dämmung,
                DaemmText = a.teilstreckenTypSpezifischeOption.Dämmung.GetDämmungsBeschreibung(_productData.ProduktfolgeProvider, a.teilstreckenTypSpezifischeOption.TeilstreckenTyp, true),
                Temperatur = a.teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur ?? Temperatur.Zero
            })
            .OrderBy(n => GetSortIdRohreDämmung(n.Medium))
            .ToList();
    }

    /// <summary>
    /// Sort key is the list index plus one. For example, PWH at index 1 gives 2. A medium not in
    /// the list gives int.MaxValue so it sorts last.
    /// </summary>
    private int GetSortIdRohreDämmung(Medium medium)
    {
        var id = RohreDämmungsMedienReihenfolge.IndexOf(medium);
        if (id < 0)
        {
            return int.MaxValue;
        }
        return id + 1;
    }

    /// <summary>
    /// Asks a fresh provider from the factory for the default series of this section type and
    /// medium. If there is none the name is null, and so is the row's Rohrbezeichnung.
    /// </summary>
    private string? TryGetRohrBezeichnung(ITeilstreckenTypSpezifischeOption teilstreckenTypSpezifischeOption)
    {
        var rohrfolgeProvider = _rohrfolgeProviderFactory();
        var rohrfolge = rohrfolgeProvider.GetDefaultRohrfolge(teilstreckenTypSpezifischeOption.TeilstreckenTyp, teilstreckenTypSpezifischeOption.Medium);
        return rohrfolge?.Name;
    }

    /// <summary>
    /// Builds one entry per pipe in use, grouped by the series that offers it, with delivery length
    /// and the active and bendable flags from the editor.
    /// </summary>
    private void CreateRohreigenschaften()
    {
        RohrEigenschaften = new List<RohrEigenschaft>();
        var rohrfolgen = _rohrreihenEditorViewModel.AvailableRohrfolgen.ToArray();
        foreach (var rohrfolge in rohrfolgen)
        {
            // Series with no product in use are skipped without changing the editor's selection.
            if (rohrfolge.Rohrfolge.Produkte.Select(p=>p.DatanormLink).Intersect(_alleVerwendetenRohrDatanormLinks).Any())
            {
                
                // The series is selected in the editor before its AvailableRohre are read, so the
                // pipe rows come from the editor with this series selected. The editor's
                // SelectedRohrfolge stays at the last matching series.
                _rohrreihenEditorViewModel.SelectedRohrfolge = rohrfolge;
                // The All check skips pipes already added from an earlier series, so a pipe found
                // in several series is listed under the first one only.
                var rohrEigenschaftenListe = _rohrreihenEditorViewModel.AvailableRohre
                    .Where(rohrViewModel => _alleVerwendetenRohrDatanormLinks.Contains(rohrViewModel.Rohr.DatanormLink))
                    .Where(rohrViewModel => RohrEigenschaften.All(r => r.Rohr.DatanormLink != rohrViewModel.Rohr.DatanormLink))
                    .Select(rohrViewModel => new RohrEigenschaft
                        {
                            Rohrbezeichnung = rohrfolge.Rohrfolge.Name,
                            Rohr = rohrViewModel.Rohr,
                            LieferLänge = rohrViewModel.Rohr.RohrLänge,
                            IsAktiv = rohrViewModel.Aktiv,
                            IsBiegbar = rohrViewModel.KannGebogenWerden,
                            WirdGebogenVerlegt = rohrViewModel.WirdGebogenVerlegt
                        })
                    .ToList();

                RohrEigenschaften.AddRange(rohrEigenschaftenListe);
            }
        }
    }

    /// <summary>
    /// Builds a matrix with one row per section-type name found in any medium's options and one
    /// velocity column per medium.
    /// </summary>
    private void CreateZulässigeFließgeschwindigkeitTabelle()
    {
        ZulässigeFließgeschwindigkeitTabelle = new List<ZulässigeFließgeschwindigkeitTabellenZeile>();

        // Each entry pairs a medium's options with the setter for its column in the row, so the
        // loop below can fill every column the same way.
        var mediumFließgTabellenInfo = new[]
        {
            new MediumFließgTabellenInfos(Medium.PWC, GetFließgeschwindigkeitOptionen(Medium.PWC), (z, maxFließg) => z.PwcGeschwindigkeit = maxFließg),
            new MediumFließgTabellenInfos(Medium.PWH, GetFließgeschwindigkeitOptionen(Medium.PWH), (z, maxFließg) => z.PwhGeschwindigkeit = maxFließg),
            new MediumFließgTabellenInfos(Medium.KaltwasserZirkulation, GetFließgeschwindigkeitOptionen(Medium.KaltwasserZirkulation), (z, maxFließg) => z.PwccGeschwindigkeit = maxFließg),
            new MediumFließgTabellenInfos(Medium.PWH_C, GetFließgeschwindigkeitOptionen(Medium.PWH_C), (z, maxFließg) => z.PwhcGeschwindigkeit = maxFließg),
            new MediumFließgTabellenInfos(Medium.ColdAndHotWater, GetFließgeschwindigkeitOptionen(Medium.ColdAndHotWater), (z, maxFließg) => z.PwcAbGeschwindigkeit = maxFließg),
            new MediumFließgTabellenInfos(Medium.NPW, GetFließgeschwindigkeitOptionen(Medium.NPW), (z, maxFließg) => z.NpwGeschwindigkeit = maxFließg),
            new MediumFließgTabellenInfos(Medium.FireFightingWater, GetFließgeschwindigkeitOptionen(Medium.FireFightingWater), (z, maxFließg) => z.HydrGeschwindigkeit = maxFließg),
        };

        // Distinct joins names shared by several media into a single row.
        var teilstreckentypen = mediumFließgTabellenInfo.SelectMany(info => info.Optionen.Select(t => t.TeilstreckenTypName)).Distinct().ToArray();
        
        foreach (var pwTsName in teilstreckentypen)
        {
            var row = new ZulässigeFließgeschwindigkeitTabellenZeile { Teilstreckentyp = pwTsName };
            
            foreach (var mediumInfo in mediumFließgTabellenInfo)
            {
                // SingleOrDefault throws if one medium lists the same section-type name twice.
                var st = mediumInfo.Optionen.SingleOrDefault(ts => ts.TeilstreckenTypName == pwTsName);
                // A medium with no entry for this section type gets zero. For example, if PWC
                // allows 2.0 m/s for a type that NPW lacks, that row has 2.0 in the PWC column and
                // 0 in the NPW column.
                var maxFließg = StrömungsGeschwindigkeit.FromMeterProSec(st?.MaxFließgeschwindigkeit.InMeterProSec ?? StrömungsGeschwindigkeit.Zero.InMeterProSec);
                mediumInfo.MaxFließgSetter(row, maxFließg);
            }
            ZulässigeFließgeschwindigkeitTabelle.Add(row);
        }
    }

    // A medium the options hold no velocities for gives an empty column.
    private List<TeilstreckenTypDimensionierungOptionenModel> GetFließgeschwindigkeitOptionen(Medium medium) =>
        _dimensionierungsOptionen.MediumOptionen.FirstOrDefault(o => o.Medium == medium)?.Options ?? new List<TeilstreckenTypDimensionierungOptionenModel>();

    /// <summary>
    /// Groups a medium with its velocity options and its column setter. The medium itself is used
    /// only in ToString.
    /// </summary>
    private class MediumFließgTabellenInfos(Medium medium,
        List<TeilstreckenTypDimensionierungOptionenModel> optionen,
        Action<ZulässigeFließgeschwindigkeitTabellenZeile, StrömungsGeschwindigkeit> maxFließgSetter)
    {
        private Medium Medium { get; } = medium;
        public List<TeilstreckenTypDimensionierungOptionenModel> Optionen { get; } = optionen;
        public Action<ZulässigeFließgeschwindigkeitTabellenZeile, StrömungsGeschwindigkeit> MaxFließgSetter { get; } = maxFließgSetter;

        public override string ToString()
        {
            // Yields the medium followed by the class name, for example "PWC -
            // MediumFließgTabellenInfos".
            return $"{Medium} - {nameof(MediumFließgTabellenInfos)}";
        }
    }
}

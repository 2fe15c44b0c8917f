using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
  using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions;
  using System;

  #region Using Directives

  #endregion Using Directives

  /// <summary>
  /// Trinkwasseroptionen
  /// </summary>
  [Serializable]
  public class TrinkwasserOptionen : Hydraulic.Contracts.Optionen.Immutable.Optionen, IImmutableOptions
  {
    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="nutzungsarten">Nutzungsarten</param>
    /// <param name="nutzungseinheiten">Nutzungseinheiten</param>
    /// <param name="apparateDimensionierungsOptionen">Apparatedimensionierung</param>
    /// <param name="bauteilEigenschaftenOptionen">Bauteileigenschaften</param>
    /// <param name="trinkwasserDimensionierungsOptionen">Trinkwasserdimensionierung</param>
    /// <param name="trinkwasserValidierungsOptionen">Trinkwasservalidierung</param>
    /// <param name="volumenstromBerechnungsOptionen">Volumenstromberechnung</param>
    /// <param name="stagnationBeiTerminierungsbauteilenValidierungsOptionen">Stagnationberechnung</param>
    /// <param name="teilstreckenTypSpezifischeOptionen">Teilstreckenoptionen</param>
    /// <param name="mindestdruckOptionen">Mindestdruck</param>
    /// <param name="nennweitenBerechnungsOptionen">Nennweitenberechnung</param>
    /// <param name="trinkwasserMaterialOptionen">Material-Optionen</param>
    /// <param name="symbolToPrefixMappings">Symbol und Prefix Mapping</param>
    /// <param name="herstellerId">der Hersteller, der Konfiguration, bzw wobei später ev. andere Hersteller darüberliegen können</param>
    /// <param name="optionenSindKonfiguriert">Flag, ob diese Optionen manuell oder automatisch konfiguriert wurden</param>
		/// <param name="expertenOptionenAktiv">Flag, ob Experten-Optionen bei der Dimensionierung aktiv sind</param>
    /// <param name="symbolToProduktfolgeMappings">Symbol zu Materialfolge/NennWert Mapping</param>
    /// <param name="ausgeblendeteRohre">Die ausgeblendeten Rohre</param>
    /// <param name="verlegeArten">VerlegeArt Optionen</param>
    public TrinkwasserOptionen(NutzungsartOptionen[] nutzungsarten,
      NutzungseinheitOptionen[] nutzungseinheiten,
      ApparateDimensionierungsOptionen apparateDimensionierungsOptionen,
      BauteilEigenschaftenOptionen bauteilEigenschaftenOptionen,
      TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen,
      TrinkwasserValidierungsOptionen trinkwasserValidierungsOptionen,
      VolumenstromBerechnungsOptionen volumenstromBerechnungsOptionen,
      StagnationBeiTerminierungsbauteilenValidierungsOptionen stagnationBeiTerminierungsbauteilenValidierungsOptionen,
      TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
      MindestdruckOptionen mindestdruckOptionen,
      NennweitenBerechnungsOptionen nennweitenBerechnungsOptionen,
      TrinkwasserMaterialOptionen trinkwasserMaterialOptionen,
      SymbolToPrefixMappingOptionen[] symbolToPrefixMappings,
      string herstellerId,
      bool optionenSindKonfiguriert, 
			bool expertenOptionenAktiv,
      SymbolToProduktfolgeMappingOptionen[] symbolToProduktfolgeMappings,
      AusgeblendetesRohrOptionen[] ausgeblendeteRohre, 
      VerlegeArtOptionen[] verlegeArten) : 
      this(nutzungsarten, 
        nutzungseinheiten, 
        apparateDimensionierungsOptionen, 
        bauteilEigenschaftenOptionen, 
        trinkwasserDimensionierungsOptionen, 
        trinkwasserValidierungsOptionen, 
        volumenstromBerechnungsOptionen, 
        stagnationBeiTerminierungsbauteilenValidierungsOptionen, 
        teilstreckenTypSpezifischeOptionen, 
        mindestdruckOptionen, 
        nennweitenBerechnungsOptionen, 
        trinkwasserMaterialOptionen, 
        symbolToPrefixMappings, 
        herstellerId, 
        optionenSindKonfiguriert, 
        expertenOptionenAktiv, 
        symbolToProduktfolgeMappings, 
        ausgeblendeteRohre,
        verlegeArten,
        Extensions.HydrantenOptionenExtensions.CreateDefaultHydrantenOptionen(),
        new SimulationOptions(),
        true,
        ProbenahmeValidierungsOptionen.CreateOldVersion() )
    {
    }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="nutzungsarten">Nutzungsarten</param>
    /// <param name="nutzungseinheiten">Nutzungseinheiten</param>
    /// <param name="apparateDimensionierungsOptionen">Apparatedimensionierung</param>
    /// <param name="bauteilEigenschaftenOptionen">Bauteileigenschaften</param>
    /// <param name="trinkwasserDimensionierungsOptionen">Trinkwasserdimensionierung</param>
    /// <param name="trinkwasserValidierungsOptionen">Trinkwasservalidierung</param>
    /// <param name="volumenstromBerechnungsOptionen">Volumenstromberechnung</param>
    /// <param name="stagnationBeiTerminierungsbauteilenValidierungsOptionen">Stagnationberechnung</param>
    /// <param name="teilstreckenTypSpezifischeOptionen">Teilstreckenoptionen</param>
    /// <param name="mindestdruckOptionen">Mindestdruck</param>
    /// <param name="nennweitenBerechnungsOptionen">Nennweitenberechnung</param>
    /// <param name="trinkwasserMaterialOptionen">Material-Optionen</param>
    /// <param name="symbolToPrefixMappings">Symbol und Prefix Mapping</param>
    /// <param name="herstellerId">der Hersteller, der Konfiguration, bzw wobei später ev. andere Hersteller darüberliegen können</param>
    /// <param name="optionenSindKonfiguriert">Flag, ob diese Optionen manuell oder automatisch konfiguriert wurden</param>
		/// <param name="expertenOptionenAktiv">Flag, ob Experten-Optionen bei der Dimensionierung aktiv sind</param>
    /// <param name="symbolToProduktfolgeMappings">Symbol zu Materialfolge/NennWert Mapping</param>
    /// <param name="ausgeblendeteRohre">Die ausgeblendeten Rohre</param>
    /// <param name="verlegeArten">VerlegeArt Optionen</param>
    /// <param name="hydrantenOptionen">Optionen für Hydranten</param>
    public TrinkwasserOptionen( NutzungsartOptionen[] nutzungsarten,
                                NutzungseinheitOptionen[] nutzungseinheiten,
                                ApparateDimensionierungsOptionen apparateDimensionierungsOptionen,
                                BauteilEigenschaftenOptionen bauteilEigenschaftenOptionen,
                                TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen,
                                TrinkwasserValidierungsOptionen trinkwasserValidierungsOptionen,
                                VolumenstromBerechnungsOptionen volumenstromBerechnungsOptionen,
                                StagnationBeiTerminierungsbauteilenValidierungsOptionen stagnationBeiTerminierungsbauteilenValidierungsOptionen,
                                TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
                                MindestdruckOptionen mindestdruckOptionen,
                                NennweitenBerechnungsOptionen nennweitenBerechnungsOptionen,
                                TrinkwasserMaterialOptionen trinkwasserMaterialOptionen,
                                SymbolToPrefixMappingOptionen[] symbolToPrefixMappings,
                                string herstellerId,
                                bool optionenSindKonfiguriert, 
			        bool expertenOptionenAktiv,
                                SymbolToProduktfolgeMappingOptionen[] symbolToProduktfolgeMappings,
                                AusgeblendetesRohrOptionen[] ausgeblendeteRohre,
                                VerlegeArtOptionen[] verlegeArten,
                                HydrantenOptionen hydrantenOptionen ) :
      this( nutzungsarten,
        nutzungseinheiten,
        apparateDimensionierungsOptionen,
        bauteilEigenschaftenOptionen,
        trinkwasserDimensionierungsOptionen,
        trinkwasserValidierungsOptionen,
        volumenstromBerechnungsOptionen,
        stagnationBeiTerminierungsbauteilenValidierungsOptionen,
        teilstreckenTypSpezifischeOptionen,
        mindestdruckOptionen,
        nennweitenBerechnungsOptionen,
        trinkwasserMaterialOptionen,
        symbolToPrefixMappings,
        herstellerId,
        optionenSindKonfiguriert,
        expertenOptionenAktiv,
        symbolToProduktfolgeMappings,
        ausgeblendeteRohre,
        verlegeArten,
        hydrantenOptionen,
        new SimulationOptions(),  
        true,
        ProbenahmeValidierungsOptionen.CreateOldVersion() )
    {
    }

	  /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="nutzungsarten">Nutzungsarten</param>
    /// <param name="nutzungseinheiten">Nutzungseinheiten</param>
    /// <param name="apparateDimensionierungsOptionen">Apparatedimensionierung</param>
    /// <param name="bauteilEigenschaftenOptionen">Bauteileigenschaften</param>
    /// <param name="trinkwasserDimensionierungsOptionen">Trinkwasserdimensionierung</param>
    /// <param name="trinkwasserValidierungsOptionen">Trinkwasservalidierung</param>
    /// <param name="volumenstromBerechnungsOptionen">Volumenstromberechnung</param>
    /// <param name="stagnationBeiTerminierungsbauteilenValidierungsOptionen">Stagnationberechnung</param>
    /// <param name="teilstreckenTypSpezifischeOptionen">Teilstreckenoptionen</param>
    /// <param name="mindestdruckOptionen">Mindestdruck</param>
    /// <param name="nennweitenBerechnungsOptionen">Nennweitenberechnung</param>
    /// <param name="trinkwasserMaterialOptionen">Material-Optionen</param>
    /// <param name="symbolToPrefixMappings">Symbol und Prefix Mapping</param>
    /// <param name="herstellerId">der Hersteller, der Konfiguration, bzw wobei später ev. andere Hersteller darüberliegen können</param>
    /// <param name="optionenSindKonfiguriert">Flag, ob diese Optionen manuell oder automatisch konfiguriert wurden</param>
		/// <param name="expertenOptionenAktiv">Flag, ob Experten-Optionen bei der Dimensionierung aktiv sind</param>
    /// <param name="symbolToProduktfolgeMappings">Symbol zu Materialfolge/NennWert Mapping</param>
    /// <param name="ausgeblendeteRohre">Die ausgeblendeten Rohre</param>
    /// <param name="verlegeArten">VerlegeArt Optionen</param>
    /// <param name="hydrantenOptionen">Optionen für Hydranten</param>
    /// <param name="simulationOptions">Optionen für Simulation</param>
    /// <param name="isSectionSplitSupported">Flag ob Split of Sections is supported</param>
    public TrinkwasserOptionen(NutzungsartOptionen[] nutzungsarten,
      NutzungseinheitOptionen[] nutzungseinheiten,
      ApparateDimensionierungsOptionen apparateDimensionierungsOptionen,
      BauteilEigenschaftenOptionen bauteilEigenschaftenOptionen,
      TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen,
      TrinkwasserValidierungsOptionen trinkwasserValidierungsOptionen,
      VolumenstromBerechnungsOptionen volumenstromBerechnungsOptionen,
      StagnationBeiTerminierungsbauteilenValidierungsOptionen stagnationBeiTerminierungsbauteilenValidierungsOptionen,
      TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
      MindestdruckOptionen mindestdruckOptionen,
      NennweitenBerechnungsOptionen nennweitenBerechnungsOptionen,
      TrinkwasserMaterialOptionen trinkwasserMaterialOptionen,
      SymbolToPrefixMappingOptionen[] symbolToPrefixMappings,
      string herstellerId,
      bool optionenSindKonfiguriert, 
			bool expertenOptionenAktiv,
      SymbolToProduktfolgeMappingOptionen[] symbolToProduktfolgeMappings,
      AusgeblendetesRohrOptionen[] ausgeblendeteRohre, VerlegeArtOptionen[] verlegeArten,
      HydrantenOptionen hydrantenOptionen, SimulationOptions simulationOptions, bool isSectionSplitSupported) : base(herstellerId, optionenSindKonfiguriert, expertenOptionenAktiv, symbolToProduktfolgeMappings, ausgeblendeteRohre, verlegeArten)
    {
      // This is the only constructor that calls the base class, so every other overload funnels
      // through here; a value added to the chain must be assigned here or it stays at its default.
      this.Nutzungsarten = nutzungsarten;
      // Nutzungseinheiten has only a getter, so it can be set only here in the constructor, like
      // the other get-only properties below.
      Nutzungseinheiten = nutzungseinheiten;
      this.ApparateDimensionierungsOptionen = apparateDimensionierungsOptionen;
      this.BauteilEigenschaftenOptionen = bauteilEigenschaftenOptionen;
      this.TrinkwasserDimensionierungsOptionen = trinkwasserDimensionierungsOptionen;
      this.TrinkwasserValidierungsOptionen = trinkwasserValidierungsOptionen;
      this.VolumenstromBerechnungsOptionen = volumenstromBerechnungsOptionen;
      this.StagnationBeiTerminierungsbauteilenValidierungsOptionen = stagnationBeiTerminierungsbauteilenValidierungsOptionen;
      this.TeilstreckenTypSpezifischeOptionen = teilstreckenTypSpezifischeOptionen;
      this.MindestdruckOptionen = mindestdruckOptionen;
      this.NennweitenBerechnungsOptionen = nennweitenBerechnungsOptionen;
      this.TrinkwasserMaterialOptionen = trinkwasserMaterialOptionen;
      // SymbolToPrefixMappings is the one property with a public setter, so unlike the others it
      // can be replaced after construction.
      this.SymbolToPrefixMappings = symbolToPrefixMappings;
      // HydrantenOptionen, SimulationOptions and IsSectionSplitSupported are stored unchanged; the
      // shorter overloads supply the default hydrant options, a new SimulationOptions and true
      // before reaching this point.
      this.HydrantenOptionen = hydrantenOptionen;
      this.SimulationOptions = simulationOptions;
      this.IsSectionSplitSupported = isSectionSplitSupported;
      // ProbenahmeValidierungsOptionen is always set to the old-version default here, even though
      // the shorter overloads pass that same value as an argument which this constructor does not
      // take.
      this.ProbenahmeValidierungsOptionen = ProbenahmeValidierungsOptionen.CreateOldVersion();
    }

    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="nutzungsarten">Nutzungsarten</param>
    /// <param name="nutzungseinheiten">Nutzungseinheiten</param>
    /// <param name="apparateDimensionierungsOptionen">Apparatedimensionierung</param>
    /// <param name="bauteilEigenschaftenOptionen">Bauteileigenschaften</param>
    /// <param name="trinkwasserDimensionierungsOptionen">Trinkwasserdimensionierung</param>
    /// <param name="trinkwasserValidierungsOptionen">Trinkwasservalidierung</param>
    /// <param name="volumenstromBerechnungsOptionen">Volumenstromberechnung</param>
    /// <param name="stagnationBeiTerminierungsbauteilenValidierungsOptionen">Stagnationberechnung</param>
    /// <param name="teilstreckenTypSpezifischeOptionen">Teilstreckenoptionen</param>
    /// <param name="mindestdruckOptionen">Mindestdruck</param>
    /// <param name="nennweitenBerechnungsOptionen">Nennweitenberechnung</param>
    /// <param name="trinkwasserMaterialOptionen">Material-Optionen</param>
    /// <param name="symbolToPrefixMappings">Symbol und Prefix Mapping</param>
    /// <param name="herstellerId">der Hersteller, der Konfiguration, bzw wobei später ev. andere Hersteller darüberliegen können</param>
    /// <param name="optionenSindKonfiguriert">Flag, ob diese Optionen manuell oder automatisch konfiguriert wurden</param>
		/// <param name="expertenOptionenAktiv">Flag, ob Experten-Optionen bei der Dimensionierung aktiv sind</param>
    /// <param name="symbolToProduktfolgeMappings">Symbol zu Materialfolge/NennWert Mapping</param>
    /// <param name="ausgeblendeteRohre">Die ausgeblendeten Rohre</param>
    /// <param name="verlegeArten">VerlegeArt Optionen</param>
    /// <param name="hydrantenOptionen">Optionen für Hydranten</param>
    /// <param name="simulationOptions">Optionen für Simulation</param>
    /// <param name="isSectionSplitSupported">Flag ob Split of Sections is supported</param>
    /// <param name="probenahmeValidierungsOptionen">Optionen zur Validierung für Probenahmstellen</param>
    public TrinkwasserOptionen(NutzungsartOptionen[] nutzungsarten,
      NutzungseinheitOptionen[] nutzungseinheiten,
      ApparateDimensionierungsOptionen apparateDimensionierungsOptionen,
      BauteilEigenschaftenOptionen bauteilEigenschaftenOptionen,
      TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen,
      TrinkwasserValidierungsOptionen trinkwasserValidierungsOptionen,
      VolumenstromBerechnungsOptionen volumenstromBerechnungsOptionen,
      StagnationBeiTerminierungsbauteilenValidierungsOptionen stagnationBeiTerminierungsbauteilenValidierungsOptionen,
      TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
      MindestdruckOptionen mindestdruckOptionen,
      NennweitenBerechnungsOptionen nennweitenBerechnungsOptionen,
      TrinkwasserMaterialOptionen trinkwasserMaterialOptionen,
      SymbolToPrefixMappingOptionen[] symbolToPrefixMappings,
      string herstellerId,
      bool optionenSindKonfiguriert, 
			bool expertenOptionenAktiv,
      SymbolToProduktfolgeMappingOptionen[] symbolToProduktfolgeMappings,
      AusgeblendetesRohrOptionen[] ausgeblendeteRohre, VerlegeArtOptionen[] verlegeArten,
      HydrantenOptionen hydrantenOptionen, SimulationOptions simulationOptions, bool isSectionSplitSupported,
      ProbenahmeValidierungsOptionen probenahmeValidierungsOptionen) : this(nutzungsarten,
      nutzungseinheiten,
      apparateDimensionierungsOptionen,
      bauteilEigenschaftenOptionen,
      trinkwasserDimensionierungsOptionen,
      trinkwasserValidierungsOptionen,
      volumenstromBerechnungsOptionen,
      stagnationBeiTerminierungsbauteilenValidierungsOptionen,
      teilstreckenTypSpezifischeOptionen,
      mindestdruckOptionen,
      nennweitenBerechnungsOptionen,
      trinkwasserMaterialOptionen,
      symbolToPrefixMappings,
      herstellerId,
      optionenSindKonfiguriert,
      expertenOptionenAktiv,
      symbolToProduktfolgeMappings,
      ausgeblendeteRohre, 
      verlegeArten, 
      hydrantenOptionen,
      simulationOptions,
      isSectionSplitSupported)
    {
      // This runs after the chained constructor has stored the old-version default, so the
      // caller's sampling-point options replace it; a null argument is stored as null rather than
      // falling back to the default.
      this.ProbenahmeValidierungsOptionen = probenahmeValidierungsOptionen;
    }

    #region Public Properties

    /// <summary>
    /// Mapping für Symbole zu Prefixes
    /// </summary>
    public SymbolToPrefixMappingOptionen[] SymbolToPrefixMappings { get; set; }

    /// <summary>
    /// Alle Nutzungsarten und deren Konfiguration
    /// </summary>
    public NutzungsartOptionen[] Nutzungsarten { get; }

    /// <summary>
    /// Alle Nutzungseinheiten und deren Konfiguration
    /// </summary>
    public NutzungseinheitOptionen[] Nutzungseinheiten { get; }

    /// <summary>
    /// Alle Apparate (Typen sind dynamisch) und deren Konfiguration
    /// </summary>
    public ApparateDimensionierungsOptionen ApparateDimensionierungsOptionen { get; }

    /// <summary>
    /// Bauteil Eigenschaften, die konfiguriert werden können
    /// </summary>
    public BauteilEigenschaftenOptionen BauteilEigenschaftenOptionen { get; }

    /// <summary>
    /// Alle Optionen, die zur Dimensionierung (ausser Nutzungsart/Apparate) definiert werden können
    /// </summary>
    public TrinkwasserDimensionierungsOptionen TrinkwasserDimensionierungsOptionen { get; }

    /// <summary>
    /// Alle konfigurierbaren Validierungsoptionen
    /// </summary>
    public TrinkwasserValidierungsOptionen TrinkwasserValidierungsOptionen { get; }

    /// <summary>
    /// Alle Optionen für die Berechnung des Volumenstroms
    /// </summary>
    public VolumenstromBerechnungsOptionen VolumenstromBerechnungsOptionen { get; }

    /// <summary>
    /// Alle Optionen für die Berechnung von Stagnationen bei Terminierungsbauteilen
    /// </summary>
    public StagnationBeiTerminierungsbauteilenValidierungsOptionen StagnationBeiTerminierungsbauteilenValidierungsOptionen { get; }

    /// <summary>
    /// Optionen für spezifische Optionen je Teilstreckentyp
    /// </summary>
    public TeilstreckenTypSpezifischeOptionen TeilstreckenTypSpezifischeOptionen { get; }

    /// <summary>
    /// Optionen für die Mindestdruckberechnung
    /// </summary>
    public MindestdruckOptionen MindestdruckOptionen { get; }

    /// <summary>
    /// Optionen für die Nennweitenberechnung
    /// </summary>
    public NennweitenBerechnungsOptionen NennweitenBerechnungsOptionen { get; }

    /// <summary>
    /// Optionen für Materialien, welche Verwendung finden dürfen
    /// </summary>
    public TrinkwasserMaterialOptionen TrinkwasserMaterialOptionen { get; }

    /// <summary>
    /// Optionen für Hydranten
    /// </summary>
    public HydrantenOptionen HydrantenOptionen { get; }

    /// <summary>
    /// Optionen für die Simulation
    /// </summary>
    public SimulationOptions SimulationOptions { get; }

    /// <summary>
    /// Optionen für die Validierung der Probenahmeventile
    /// </summary>
    public ProbenahmeValidierungsOptionen ProbenahmeValidierungsOptionen { get; }

    #endregion Public Properties

    #region Public Properties
    /// <summary>
    /// Set only from the constructor parameter; the overloads without this parameter pass true, so
    /// options built through them report section splitting as supported.
    /// </summary>
    public bool IsSectionSplitSupported { get; }
    #endregion Public Properties
  }
}

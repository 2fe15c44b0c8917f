/*
 * Backs the energy-storage dialog. On construction it loads the single KTS-THERMOTANK product
 * sequence and turns each technical-data tank into a ThermoTankProduktViewModel holding the
 * article short texts and pressure stage. It puts a 'wird berechnet...' placeholder at the head of
 * both the product list and the count list. The selection properties feed each other: choosing a
 * real product overwrites SelectedDruckstufe, and choosing a count can raise
 * SelectedAnzahlThermotanks. FestgelegteArtikelNummer and FestgelegteAnzahl map plain values onto
 * those list entries. The string indexer checks dimensions and percentages before handing the
 * property to PropertyValidator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.KTS.Contracts.Options.Model;
using Talrovel.KTS.Products.Produktfolgen.Model;
using Talrovel.KTS.Products.Repositories;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Controls
{
  public class EnergiespeicherViewModel : TalrovelDialogViewModel
  {
    private readonly IProduktfolgenRepository _produktfolgenRepository;
    private readonly IMaterialRepository _materialRepository;
    private readonly ITechnischeDatenRepository _technischeDatenRepository;
    /// <summary>
    /// Obtained once from the factory in the constructor; BerechnungsOptionen reads the document
    /// options through this instance.
    /// </summary>
    private readonly KtsDocumentStateController _ktsDocumentStateController;
    private string _thermoTankKurztext1;
    private string _thermoTankKurztext2;
    private double _sicherheitszuschlagInProzent;
    private double _rücklaufPufferVolumen;
    private bool _istAufstellmaßValidierungEnabled;
    private bool _istZugangsValidierungEnabled;
    private ThermoTankProduktViewModel _selectedThermoTankProdukt;
    private Druckstufe _selectedDruckstufe;
    private ThermoTankAnzahlViewModel _selectedThermoTankAnzahl;
    /// <summary>
    /// Tank count kept apart from the list selection; the SelectedThermoTankAnzahl setter can raise
    /// it but never lowers it.
    /// </summary>
    private int _selectedAnzahlThermotanks;
    private bool _validateEinströmgeschwindigkeit;

    public EnergiespeicherViewModel(HydraulicEnergiespeicherSchemaViewModel hydraulicSchemaViewModel,
                       Func<KtsDocumentStateController> ktsDocumentStateControllerFactory,
                       IProduktfolgenRepository produktfolgenRepository,
                       IMaterialRepository materialRepository,
                       ITechnischeDatenRepository technischeDatenRepository)
    {
      _produktfolgenRepository = produktfolgenRepository;
      _materialRepository = materialRepository;
      _technischeDatenRepository = technischeDatenRepository;
      // The factory is invoked exactly once, so every later read of the document data goes through
      // this one controller.
      _ktsDocumentStateController = ktsDocumentStateControllerFactory.Invoke();
      HydraulicSchemaViewModel = hydraulicSchemaViewModel;
      // Runs last because Initialize reads the three repository fields assigned above.
      Initialize();
    }

    private void Initialize()
    {
      // Single() throws unless exactly one product sequence matches this key.
      Produktfolge produktfolge =
        _produktfolgenRepository.GetProduktfolgen("KTS-THERMOTANK").Single();

      var produkte = _technischeDatenRepository
      .GetProdukte<IThermoTank>(produktfolge.Produkte).Select(
        tb =>
        {
          // TryGetArticle may return null, and the ?. operators then leave DisplayText as just the
          // two separating spaces.
          var artikel = _materialRepository.TryGetArticle(tb.DatanormLink.ToArticleLink());

          return new ThermoTankProduktViewModel
          {
            ArtikelNummer = tb.DatanormLink.ArtikelId,
            DisplayText = $"{artikel?.ShortText1}  {artikel?.ShortText2}",
            Druckstufe = (Druckstufe)tb.DruckStufe
          };
        });
      // The placeholder has a null ArtikelNummer, so setting FestgelegteArtikelNummer to null
      // selects it. ToArray runs the deferred query once, so the repository lookups are not
      // repeated each time the list is enumerated.
      AvailableThermoTankProdukte = (new[] { new ThermoTankProduktViewModel { DisplayText = "wird berechnet..." } }).Concat(produkte).ToArray();

      // Five entries: the null placeholder followed by counts 1 to 4.
      AvailableThermoTankAnzahls = ((new[] { new ThermoTankAnzahlViewModel { Anzahl = null } }).Concat(VerfügbareMaximaleAnzahlThermotanks.Select(a => new ThermoTankAnzahlViewModel { Anzahl = a }))).ToArray();
    }

    /// <summary>
    /// Each read builds a new wrapper over the controller's current document options.
    /// </summary>
    public BerechnungsOptionenViewModel BerechnungsOptionen => new BerechnungsOptionenViewModel(_ktsDocumentStateController.KtsDocumentData.BerechnungsOptionen);

    public HydraulicEnergiespeicherSchemaViewModel HydraulicSchemaViewModel { get; set; }

    public string ThermoTankKurztext1
    {
      get => _thermoTankKurztext1;
      set
      {
        if (value != _thermoTankKurztext1)
        {
          _thermoTankKurztext1 = value;
          OnPropertyChanged(nameof(ThermoTankKurztext1));
        }
      }
    }

    public string ThermoTankKurztext2
    {
      get => _thermoTankKurztext2;
      set
      {
        if (value != _thermoTankKurztext2)
        {
          _thermoTankKurztext2 = value;
          OnPropertyChanged(nameof(ThermoTankKurztext2));
        }
      }
    }

    [Required(ErrorMessage = "Das Feld 'Schalthysterese' wird benötigt")]
    public double SicherheitsZuschlagInProzent
    {
      get => _sicherheitszuschlagInProzent;
      set
      {
        if (_sicherheitszuschlagInProzent != value)
        {
          _sicherheitszuschlagInProzent = value;
          OnPropertyChanged(nameof(SicherheitsZuschlagInProzent));
        }
      }
    }

    [Required(ErrorMessage = "Das Feld 'Rücklaufpuffervolumen' wird benötigt")]
    public double RücklaufPufferVolumenInProzent
    {
      get => _rücklaufPufferVolumen;
      set
      {
        if (_rücklaufPufferVolumen != value)
        {
          _rücklaufPufferVolumen = value;
          OnPropertyChanged(nameof(RücklaufPufferVolumenInProzent));
        }
      }
    }

    /// <summary>
    /// The pressure-stage list offers exactly these two stages.
    /// </summary>
    public IEnumerable<Druckstufe> AvailableDruckstufen => new[] { Druckstufe.PN6, Druckstufe.PN10 };

    [Required(ErrorMessage = "Bitte passen Sie die Druckstufe an Ihre Anlage an")]
    public Druckstufe SelectedDruckstufe
    {
      get => _selectedDruckstufe;
      set
      {
        if (_selectedDruckstufe != value)
        {
          _selectedDruckstufe = value;
          OnPropertyChanged(nameof(SelectedDruckstufe));
        }
      }
    }

    public int SelectedAnzahlThermotanks
    {
      get => _selectedAnzahlThermotanks;
      set
      {
        if (_selectedAnzahlThermotanks != value)
        {
          _selectedAnzahlThermotanks = value;
          OnPropertyChanged(nameof(SelectedAnzahlThermotanks));
        }
      }
    }

    public int[] VerfügbareMaximaleAnzahlThermotanks => new[] { 1, 2, 3, 4 };

    public IEnumerable<ThermoTankAnzahlViewModel> AvailableThermoTankAnzahls { get; private set; }

    /// <summary>
    /// Compared by Anzahl through ThermoTankAnzahlViewModel.Equals, so another instance with the
    /// same count counts as no change. A larger count lifts SelectedAnzahlThermotanks: with a
    /// current value of 2, choosing 3 gives 3, while choosing 1 or the null placeholder leaves 2,
    /// because a lifted comparison with null is false. IsCalcedCount is raised as well because it
    /// derives from this selection.
    /// </summary>
    public ThermoTankAnzahlViewModel SelectedThermoTankAnzahl
    {
      get => _selectedThermoTankAnzahl;
      set
      {
        if (!Equals(_selectedThermoTankAnzahl, value))
        {
          _selectedThermoTankAnzahl = value;
          if (_selectedThermoTankAnzahl?.Anzahl > _selectedAnzahlThermotanks)
            SelectedAnzahlThermotanks = _selectedThermoTankAnzahl.Anzahl.Value;
          OnPropertyChanged(nameof(SelectedThermoTankAnzahl));
          OnPropertyChanged(nameof(IsCalcedCount));
        }
      }
    }

    public bool IstAufstellmaßValidierungEnabled
    {
      get => _istAufstellmaßValidierungEnabled;
      set
      {
        _istAufstellmaßValidierungEnabled = value;
        OnPropertyChanged(nameof(IstAufstellmaßValidierungEnabled));
      }
    }
    public bool ValidateEinströmgeschwindigkeit
    {
      get => _validateEinströmgeschwindigkeit;
      set
      {
        if (value == _validateEinströmgeschwindigkeit)
        {
          return;
        }

        _validateEinströmgeschwindigkeit = value;
        OnPropertyChanged(nameof(ValidateEinströmgeschwindigkeit));
      }
    }

    public Länge AufstellflächeThermoTankLänge { get; set; }

    public Länge AufstellflächeThermoTankBreite { get; set; }

    public Länge? AufstellflächeThermoTankLängeProdukt { get; set; }

    public Länge? AufstellflächeThermoTankBreiteProdukt { get; set; }

    public bool IstZugangsValidierungEnabled
    {
      get => _istZugangsValidierungEnabled;
      set
      {
        _istZugangsValidierungEnabled = value;
        OnPropertyChanged(nameof(IstZugangsValidierungEnabled));
      }
    }

    public IEnumerable<ThermoTankProduktViewModel> AvailableThermoTankProdukte { get; private set; }

    public ThermoTankProduktViewModel SelectedThermoTankProdukt
    {
      get => _selectedThermoTankProdukt;
      set
      {
        // Reference comparison, since ThermoTankProduktViewModel does not override Equals.
        if (!ReferenceEquals(_selectedThermoTankProdukt, value))
        {
          _selectedThermoTankProdukt = value;
          // The placeholder has no article number, so only real products overwrite the pressure
          // stage; selecting the placeholder keeps the stage the user chose.
          if (_selectedThermoTankProdukt?.ArtikelNummer != null)
          {
            SelectedDruckstufe = _selectedThermoTankProdukt.Druckstufe;
          }

          OnPropertyChanged(nameof(SelectedThermoTankProdukt));
          OnPropertyChanged(nameof(IsCalcedProduct));
        }
      }
    }

    /// <summary>
    /// True for the placeholder, for no selection, or for an empty article number.
    /// </summary>
    public bool IsCalcedProduct => string.IsNullOrEmpty(FestgelegteArtikelNummer);
    public bool IsCalcedCount => !FestgelegteAnzahl.HasValue;

    public string FestgelegteArtikelNummer
    {
      get => _selectedThermoTankProdukt?.ArtikelNummer;
      // If no entry has the given number, the selection becomes null; if two entries share it,
      // SingleOrDefault throws.
      set => SelectedThermoTankProdukt = AvailableThermoTankProdukte.SingleOrDefault(tt => tt.ArtikelNummer == value);
    }

    public int? FestgelegteAnzahl
    {
      get => SelectedThermoTankAnzahl?.Anzahl;
      // A value outside 1 to 4, such as 5, matches no entry, so the selection becomes null and the
      // getter then returns null.
      set => SelectedThermoTankAnzahl = AvailableThermoTankAnzahls.SingleOrDefault(a => a.Anzahl == value);
    }

    public Länge TechnikZentraleOptionenDeckenHöhe { get; set; }

    public Länge TechnikZentraleOptionenZugangsBreite { get; set; }

    public Länge? TechnikZentraleOptionenDeckenHöheProdukt { get; set; }

    public Länge? TechnikZentraleOptionenZugangsBreiteProdukt { get; set; }

    /// <summary>
    /// Returns the error text for the named property. When a dimension check is switched off it
    /// returns string.Empty at once, which also skips PropertyValidator for that property.
    /// </summary>
    public override string this[string columnName]
    {
      get
      {
        switch (columnName)
        {
          case nameof(AufstellflächeThermoTankLänge):
            if (!IstAufstellmaßValidierungEnabled)
            {
              return string.Empty;
            }

            // Both bounds are inclusive, so 0 cm and 99999 cm pass.
            if (AufstellflächeThermoTankLänge < Länge.Zero || AufstellflächeThermoTankLänge > Länge.FromCm(99999))
            {
              return "Bitte geben Sie einen Wert zwischen 0 und 99999 ein.";
            }

            // A lifted comparison with a null product length is false, so the minimum applies only
            // once a product length is set; 1.50 m against 1.80 m returns the text with 1.80.
            if (AufstellflächeThermoTankLänge < AufstellflächeThermoTankLängeProdukt)
            {
              return $"Die gewählte Länge ist zu gering. Die Länge muss mindestens {AufstellflächeThermoTankLängeProdukt.Value.InMeter:F2} m betragen.";
            }

            break;
          case nameof(AufstellflächeThermoTankBreite):
            if (!IstAufstellmaßValidierungEnabled)
            {
              return string.Empty;
            }

            if (AufstellflächeThermoTankBreite < Länge.Zero || AufstellflächeThermoTankBreite > Länge.FromCm(99999))
            {
              return "Bitte geben Sie einen Wert zwischen 0 und 99999 ein.";
            }

            if (AufstellflächeThermoTankBreite < AufstellflächeThermoTankBreiteProdukt)
            {
              return $"Die gewählte Breite ist zu gering. Die Breite muss mindestens {AufstellflächeThermoTankBreiteProdukt.Value.InMeter:F2} m betragen.";
            }

            break;
          case nameof(TechnikZentraleOptionenDeckenHöhe):
            if (!IstZugangsValidierungEnabled)
            {
              return string.Empty;
            }

            if (TechnikZentraleOptionenDeckenHöhe < Länge.Zero || TechnikZentraleOptionenDeckenHöhe > Länge.FromCm(99999))
            {
              return "Bitte geben Sie einen Wert zwischen 0 und 99999 ein.";
            }

            // Reached only when the product height is non-null, because the comparison above is
            // false for null, so the tooltip's Value read has a value here.
            if (TechnikZentraleOptionenDeckenHöhe < TechnikZentraleOptionenDeckenHöheProdukt)
            {
              return ToolTipDeckenhöheProdukt;
            }

            break;
          case nameof(TechnikZentraleOptionenZugangsBreite):
            if (!IstZugangsValidierungEnabled)
            {
              return string.Empty;
            }

            if (TechnikZentraleOptionenZugangsBreite < Länge.Zero || TechnikZentraleOptionenZugangsBreite > Länge.FromCm(99999))
            {
              return "Bitte geben Sie einen Wert zwischen 0 und 99999 ein.";
            }

            // As with the ceiling height, this needs a non-null product width before
            // ToolTipBreiteProdukt is used.
            if (TechnikZentraleOptionenZugangsBreite < TechnikZentraleOptionenZugangsBreiteProdukt)
            {
              return ToolTipBreiteProdukt;
            }

            break;
          case nameof(SicherheitsZuschlagInProzent):
            // Inclusive range: 50 and 100 pass, 45 or 100.5 fail.
            if (SicherheitsZuschlagInProzent < 50d || SicherheitsZuschlagInProzent > 100d)
            {
              return "Bitte geben Sie einen Wert zwischen 50 % und 100 % ein.";
            }

            break;
          case nameof(RücklaufPufferVolumenInProzent):
            // Inclusive range: 10 and 50 pass, 9 or 51 fail.
            if (RücklaufPufferVolumenInProzent < 10d || RücklaufPufferVolumenInProzent > 50d)
            {
              return "Bitte geben Sie einen Wert zwischen 10 % und 50 % ein.";
            }

            break;
        }

        // Reached for every other property and for values that passed the checks above.
        return PropertyValidator.Validate(columnName);
      }
    }

    /// <summary>
    /// Reads Value directly; the indexer returns it as the error text when the entered ceiling
    /// height is below the tank height.
    /// </summary>
    public string ToolTipDeckenhöheProdukt => $"Die Höhe des Thermotanks beträgt {TechnikZentraleOptionenDeckenHöheProdukt.Value.InMeter:F2} m.";

    public string ToolTipBreiteProdukt => $"Die Breite des Thermotanks beträgt {TechnikZentraleOptionenZugangsBreiteProdukt.Value.InMeter:F2} m.";
  }
}

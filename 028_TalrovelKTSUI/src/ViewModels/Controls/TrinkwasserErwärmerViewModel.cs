/*
 * Lets the user either pick a fresh-water station product or leave the choice to the calculation,
 * and edit its device counts, heat-exchanger design, BacNet flag, pressure-loss limit and
 * footprint. The constructor gets the document state controller once and builds the product list
 * from the repository's article texts. Picking a product pushes its device count into both count
 * selections, and each count selection rebuilds the list of choices for the other. The indexer
 * checks footprint and pressure loss first and then passes on to the shared attribute validator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.Views.Dialogs;
using Talrovel.KTS.UI.ViewModels.Dialogs;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Controls {
    public class TrinkwasserErwärmerViewModel : TalrovelDialogViewModel {
        private readonly IMaterialRepository _materialRepository;

        private readonly KtsDocumentStateController _ktsDocumentStateController;

        private string _thermoBoxKurztext1;
        private string _thermoBoxKurztext2;

        private bool _istAufstellmaßValidierungEnabled;

        public TrinkwasserErwärmerViewModel(Func<KtsDocumentStateController> ktsDocumentStateControllerFactory, HydraulicTrinkwassererwärmerSchemaViewModel hydraulicSchemaViewModel,
            IFrischwasserStation[] verfügbareProdukte, IMaterialRepository materialRepository) {

            HydraulicSchemaViewModel = hydraulicSchemaViewModel;
            ShowAusfuehrungsInfoCommand = new DelegateCommand(ShowAusfuehrungsInfo);
            _materialRepository = materialRepository;
            // The factory is invoked only here, so every later read of BerechnungsOptionen uses
            // this one controller.
            _ktsDocumentStateController = ktsDocumentStateControllerFactory.Invoke();
            Initialize(verfügbareProdukte);
        }

        private void Initialize(IFrischwasserStation[] thermoBoxProdukte) {
            var verfügbareProdukte = thermoBoxProdukte
                .Select(tb => {
                    // The null-conditional reads allow for no article being found, and in that
                    // case DisplayText is just the two separating spaces.
                    var article = _materialRepository.TryGetArticle(tb.DatanormLink.ToArticleLink());
                    return new ThermoBoxProduktViewModel {
                        ArtikelNummer = tb.DatanormLink.ArtikelId, ThermoBox = tb,
                        DisplayText = $"{article?.ShortText1}  {article?.ShortText2}"
                    };
                });

            // The placeholder entry has no article number and no ThermoBox, so selecting it stands
            // for letting the calculation choose. ToArray runs the Select once, so the repository
            // lookups happen here and not on every enumeration.
            AvailableThermoBoxProdukte = new[] { new ThermoBoxProduktViewModel { DisplayText = "wird berechnet..." } }.Concat(verfügbareProdukte).ToArray();
        }

        /// <summary>
        /// Each read creates a new wrapper around the options held in the controller's document
        /// data.
        /// </summary>
        public BerechnungsOptionenViewModel BerechnungsOptionen => new BerechnungsOptionenViewModel(_ktsDocumentStateController.KtsDocumentData.BerechnungsOptionen) ;

        public HydraulicTrinkwassererwärmerSchemaViewModel HydraulicSchemaViewModel { get; set; }

        private IEnumerable<int> _anzahlThermoboxenMax;

        private int _selectedMindestAnzahlThermoboxen;
        private IEnumerable<int> _anzahlThermoboxenMin;

        private Druck? _maximalerDruckVerlust;
        [Required(ErrorMessage = "Das Feld 'Maximal zulässiger Druckverlust' wird benötigt.")]
        public Druck? MaximalerDruckVerlust {
            get => _maximalerDruckVerlust;
            set {
                if (_maximalerDruckVerlust != value) {
                    _maximalerDruckVerlust = value;
                    OnPropertyChanged(nameof(MaximalerDruckVerlust));
                }
            }
        }

        private ThermoBoxAusführung _seletedThermoBoxAusführung;
        public ThermoBoxAusführung SelectedThermoBoxAusführung {
            get => _seletedThermoBoxAusführung;
            // Whenever the value changes to Platte, a modal information box appears, including
            // when a product selection sets it. This setter raises no change notification of its
            // own, so SelectedThermoBoxProdukt raises it.
            set {
                if (_seletedThermoBoxAusführung == value)
                    return;
                _seletedThermoBoxAusführung = value;
                if (_seletedThermoBoxAusführung == ThermoBoxAusführung.Platte)
                    MessageBox.Show("Bitte überprüfen Sie, ob die Wasserqualität für einen kupfergelöteten Plattenwärmeübetrager geeignet ist !", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        public ICommand ShowAusfuehrungsInfoCommand { get; set; }

        public string ThermoBoxKurztext1 {
            get => _thermoBoxKurztext1;
            set {
                _thermoBoxKurztext1 = value;
                OnPropertyChanged(nameof(ThermoBoxKurztext1));
            }
        }

        public string ThermoBoxKurztext2 {
            get => _thermoBoxKurztext2;
            set {
                _thermoBoxKurztext2 = value;
                OnPropertyChanged(nameof(ThermoBoxKurztext2));
            }
        }

        private bool _bacNet;
        public bool BacNet {
            get => _bacNet;
            set {
                if (value == _bacNet)
                    return;
                _bacNet = value;
                OnPropertyChanged(nameof(BacNet));
            }
        }
        /// <summary>
        /// Opens the water-quality dialog modally, so the command returns only after the dialog is
        /// closed.
        /// </summary>
        private void ShowAusfuehrungsInfo() {
            new WasserqualitätDialog(new WasserqualitätViewModel()).ShowDialog();
        }
        public bool IstAufstellmaßValidierungEnabled {
            get => _istAufstellmaßValidierungEnabled;
            set {
                _istAufstellmaßValidierungEnabled = value;
                OnPropertyChanged(nameof(IstAufstellmaßValidierungEnabled));
            }
        }

        /// <summary>
        /// Reads the selected product's article number, which is null for the placeholder. Setting
        /// it selects the single entry with that number. Null matches the placeholder, an unknown
        /// number clears the selection, and two entries with the same number make SingleOrDefault
        /// throw.
        /// </summary>
        public string FestgelegteArtikelNummer {
            get => _selectedThermoBoxProdukt?.ArtikelNummer;
            set {
                SelectedThermoBoxProdukt =
                    AvailableThermoBoxProdukte.SingleOrDefault(tt => tt.ArtikelNummer == value);
            }
        }

        public IEnumerable<ThermoBoxProduktViewModel> AvailableThermoBoxProdukte { get; private set; }


        private ThermoBoxProduktViewModel _selectedThermoBoxProdukt;
        public ThermoBoxProduktViewModel SelectedThermoBoxProdukt {
            get => _selectedThermoBoxProdukt;
            set {
                if (_selectedThermoBoxProdukt != value) {
                    _selectedThermoBoxProdukt = value;
                    // The placeholder has no ThermoBox, so choosing it keeps the current counts
                    // and design.
                    if (_selectedThermoBoxProdukt?.ThermoBox != null) {
                        // Maximum is set before minimum. When the counts differ from the current
                        // ones, the first call rebuilds the minimum list as 1..n and the second
                        // rebuilds the maximum list starting at n. For example, a product with 3
                        // devices gives minimum choices 1,2,3 and maximum choices 3,4,5.
                        SelectedMaximalAnzahlThermoboxen = _selectedThermoBoxProdukt.ThermoBox.AnzahlGeräte;
                        SelectedMindestAnzahlThermoboxen = _selectedThermoBoxProdukt.ThermoBox.AnzahlGeräte;
                        // The product's heat-exchanger value is cast straight to the enum, so its
                        // numbering has to match ThermoBoxAusführung.
                        SelectedThermoBoxAusführung = (ThermoBoxAusführung)_selectedThermoBoxProdukt.ThermoBox.WärmetauscherAusführung;
                    }
                    // Notifications are raised only after all fields are updated. IsCalcedProduct
                    // is raised here because it is derived from the selection.
                    OnPropertyChanged(nameof(SelectedThermoBoxProdukt));
                    OnPropertyChanged(nameof(IsCalcedProduct));
                    OnPropertyChanged(nameof(SelectedMaximalAnzahlThermoboxen));
                    OnPropertyChanged(nameof(SelectedMindestAnzahlThermoboxen));
                    OnPropertyChanged(nameof(SelectedThermoBoxAusführung));
                }
            }
        }

        public Länge AufstellflächeThermoBoxLänge { get; set; }
        public Länge AufstellflächeThermoBoxBreite { get; set; }

        /// <summary>
        /// Minimum footprint of the chosen product. When it is null, the lifted comparisons in the
        /// indexer are false and no minimum is enforced.
        /// </summary>
        public Länge? AufstellflächeThermoBoxLängeProdukt { get; set; }
        public Länge? AufstellflächeThermoBoxBreiteProdukt { get; set; }

        public IEnumerable<int> AvailableMaximalAnzahlThermoboxen {
            get => _anzahlThermoboxenMax;
            set {
                _anzahlThermoboxenMax = value;
                OnPropertyChanged(nameof(AvailableMaximalAnzahlThermoboxen));
            }
        }

        private int _selectedMaximalAnzahlThermoboxen;
        public int SelectedMaximalAnzahlThermoboxen {
            get => _selectedMaximalAnzahlThermoboxen;
            set {
                if (value != _selectedMaximalAnzahlThermoboxen) {
                    _selectedMaximalAnzahlThermoboxen = value;
                    // Minimum choices run from 1 up to the new maximum, so 4 gives 1,2,3,4 and 0
                    // gives an empty list.
                    AvailableMindestAnzahlThermoboxen = Enumerable.Range(1, _selectedMaximalAnzahlThermoboxen);
                    OnPropertyChanged(nameof(SelectedMaximalAnzahlThermoboxen));
                }
            }
        }

        public IEnumerable<int> AvailableMindestAnzahlThermoboxen {
            get => _anzahlThermoboxenMin;
            set {
                _anzahlThermoboxenMin = value;
                OnPropertyChanged(nameof(AvailableMindestAnzahlThermoboxen));
            }
        }

        public int SelectedMindestAnzahlThermoboxen {
            get => _selectedMindestAnzahlThermoboxen;
            set {
                if (value != _selectedMindestAnzahlThermoboxen) {
                    _selectedMindestAnzahlThermoboxen = value;
                    // The count is 6 minus the minimum, so maximum choices run from the new
                    // minimum up to 5: 2 gives 2,3,4,5. A minimum of 6 gives an empty list, and
                    // anything larger makes Enumerable.Range throw for a negative count.
                    AvailableMaximalAnzahlThermoboxen = Enumerable.Range(_selectedMindestAnzahlThermoboxen, 6 - _selectedMindestAnzahlThermoboxen);
                    OnPropertyChanged(nameof(SelectedMindestAnzahlThermoboxen));
                }
            }
        }

        /// <summary>
        /// True when the placeholder or nothing is selected, that is, when no fixed article number
        /// has been chosen.
        /// </summary>
        public bool IsCalcedProduct => String.IsNullOrEmpty(FestgelegteArtikelNummer);

        /// <summary>
        /// Builds a new list of all enum values, in declaration order, on each read.
        /// </summary>
        public IEnumerable<ThermoBoxAusführung> AvailableThermoBoxAusführungen =>
            Enum.GetValues(typeof(ThermoBoxAusführung)).Cast<ThermoBoxAusführung>().ToList();


        public override string  this[string columnName] {
            get {
                switch (columnName) {
                    // Length is checked only while footprint validation is enabled. The bounds are
                    // 0 to 99999 cm inclusive, and a passing length returns directly without going
                    // through the attribute validator.
                    case nameof(AufstellflächeThermoBoxLänge):
                        if (!IstAufstellmaßValidierungEnabled)
                            return string.Empty;
                        if (AufstellflächeThermoBoxLänge < Länge.Zero || AufstellflächeThermoBoxLänge > Länge.FromCm(99999))
                            return "Bitte geben Sie einen Wert zwischen 0 und 99999 ein.";
                        if (AufstellflächeThermoBoxLänge < AufstellflächeThermoBoxLängeProdukt) {
                            // The product minimum is shown in metres with two decimals, so 1.5 m
                            // appears as 1.50.
                            return string.Format($"Die gewählte Länge ist zu klein. Die Länge muss mindestens {AufstellflächeThermoBoxLängeProdukt.Value.InMeter:F2} m betragen.");
                        }
                        return string.Empty;
                    case nameof(AufstellflächeThermoBoxBreite):
                        if (!IstAufstellmaßValidierungEnabled)
                            return string.Empty;
                        if (AufstellflächeThermoBoxBreite < Länge.Zero || AufstellflächeThermoBoxBreite > Länge.FromCm(99999))
                            return "Bitte geben Sie einen Wert zwischen 0 und 99999 ein.";
                        if (AufstellflächeThermoBoxBreite < AufstellflächeThermoBoxBreiteProdukt) {
                            return string.Format($"Die gewählte Breite ist zu schmal. Die Breite muss mindestens {AufstellflächeThermoBoxBreiteProdukt.Value.InMeter:F2} m betragen.");
                        }
                        // A width that passes these checks goes on to the attribute validator
                        // below, unlike the length case.
                        break;
                    case nameof(MaximalerDruckVerlust):
                        // Null and any value outside 200 to 2000 hPa fail here. The bounds
                        // themselves pass, so 200 hPa is accepted and 199 hPa is not.
                        if (MaximalerDruckVerlust == null || MaximalerDruckVerlust < Druck.FromHPa(200) || MaximalerDruckVerlust > Druck.FromHPa(2000)) {
                            return "Bitte geben Sie einen Wert zwischen 200 hPa und 2000 hPa ein.";
                        }
                        break;
                }
                return PropertyValidator.Validate(columnName);
            }
        }
    }
}

/*
 * Presents the details of one selected calculation result as bindable values, schematic images and
 * a pump chart for a WPF wizard page. The result is not stored here: it is read each time from the
 * selected entry of the sibling ErgebnisGridViewModel among the parent page's sub-pages. When the
 * page is activated, OnActivatePage first feeds that result to the child view models (cumulative
 * curves, hydraulic schemas, pump chart, tank visualization), then copies its values into the
 * notifying properties via UpdateErgebnisse, and last generates the images. The four documentation
 * commands only forward to delegates on KtsCommands, which are looked up when a command runs, and
 * the documentation tab is shown only when at least one of those delegates is set.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Extensions;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Controls;
using Talrovel.KTS.ViewModels;
using Talrovel.Kts.OxyPlot.Factories;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Ui.Wpf.Commands;
using IronSoftware.Drawing;
using Talrovel.Material.ComponentData;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
    // The page shows the OxyPlot pump chart of Controls, not the older chart view model of ViewModels.
    using KennlinienChartViewModel = Controls.KennlinienChartViewModel;

    /// <summary>
    /// Wizard page that has no inputs of its own: it only mirrors the selected result, so a
    /// selection must exist before it is activated or before any result-derived property is read.
    /// </summary>
    public class ErgebnisDetailsViewModel : KtsWizardPageViewModel
    {
        /// <summary>
        /// Builds the four schematic bitmaps in SetImages from the result's thermo box and tank and
        /// the current calculation options.
        /// </summary>
        private readonly IKtsImageGenerator _imageGenerator;
        /// <summary>
        /// Source of the catalogue bitmap of the integrated pump that is drawn into the pump chart.
        /// </summary>
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// Backing fields of the displayed values; UpdateErgebnisse overwrites all of them from the
        /// current result on each page activation.
        /// </summary>
        private Länge _abstandTf04;
        private Länge _abstandTf05;
        private string _baugruppenBezeichnung;
        private AnyBitmap _berechnungsErgebnisBitmap;
        private Volumenstrom _entnahmeVolumenstrom;
        private Volumenstrom _heizkreisVolumenstrom;
        private Leistung _leistungWärmeErzeuger;
        private Leistung _maximalEntnehmbareLeistung;
        private Temperatur _maximaleWärmequellenVorlaufTemperatur;
        private Temperatur _mischtemperatur;
        private BetriebsPunkt _auslegungsPrimärkreisBetriebspunkt;
        private BetriebsPunkt _maximalPrimärkreisBetriebspunkt;
        private Temperatur _auslegungsPrimärkreisRücklaufTemperatur;
        private TemperaturDifferenz _auslegungsPrimärkreisSpreizung;
        private Volumen _rücklaufPufferVolumen;
        private DruckVerlust _sekundärseitigerDruckverlust;
        /// <summary>
        /// Index of the active tab; it is set only through the binding and is not reset when
        /// another result is shown.
        /// </summary>
        private int _selectedTabIndex;
        private Leistung _spitzenLeistung;
        private Energie _thermotankKapazität;
        private TemperaturDifferenz _spreizung;
        private Volumenstrom _maximaleEntnahme;


        /// <summary>
        /// The child view models arrive ready-made, and this constructor only stores them; they get
        /// their data later in OnActivatePage. The title and page number go to the base wizard page
        /// together with the factory for the shared document state controller.
        /// </summary>
        public ErgebnisDetailsViewModel(
          SummenlinienViewModel summenlinienViewModel,
          HydraulicTrinkwassererwärmerSchemaViewModel ktsHydraulicTrinkwasserSchemaViewModel,
          HydraulicEnergiespeicherSchemaViewModel ktsHydraulicEnergiespeicherSchemaViewModel,
          ThermotankVisualizationViewModel thermotankBitmapViewModel,
          KennlinienChartViewModel kennlinienChartViewModel,
          Func<KtsDocumentStateController> ktsDocumentStateControllerFactory,
          IKtsImageGenerator imageGenerator,
          IMaterialRepository materialRepository)
          : base("Ergebnis (3 von 3)", 3, ktsDocumentStateControllerFactory)
        {
            _imageGenerator = imageGenerator;
            _materialRepository = materialRepository;
            SummenlinienViewModel = summenlinienViewModel;
            HydraulicTrinkwasserSchemaViewModel = ktsHydraulicTrinkwasserSchemaViewModel;
            HydraulicEnergiespeicherSchemaViewModel = ktsHydraulicEnergiespeicherSchemaViewModel;
            ThermotankVisualizationViewModel = thermotankBitmapViewModel;
            KennlinienChartViewModel = kennlinienChartViewModel;
            // The commands wrap private methods instead of the KtsCommands delegates themselves,
            // so KtsCommands may be assigned or replaced after construction and the delegate
            // current at execution time is the one called.
            PrintKtsReportCommand = new DelegateCommand(PrintKtsReport);
            GenerateKtsSchemaCommand = new DelegateCommand(GenerateKtsSchema);
            EditKtsPartsListCommand = new DelegateCommand(EditKtsPartsList);
            PrintKtsPartsListCommand = new DelegateCommand(PrintKtsPartsList);

        }

        public ICommand PrintKtsReportCommand { get; set; }
        public ICommand GenerateKtsSchemaCommand { get; set; }
        public ICommand EditKtsPartsListCommand { get; set; }
        public ICommand PrintKtsPartsListCommand { get; set; }

        /// <summary>
        /// Each of the four forwarders reads its delegate from KtsCommands at call time, so it
        /// relies on KtsCommands and that delegate being set.
        /// </summary>
        private void PrintKtsReport()
        {
            KtsCommands.PrintKtsReport();
        }
        private void GenerateKtsSchema()
        {
            KtsCommands.GenerateKtsSchema();
        }
        private void EditKtsPartsList()
        {
            KtsCommands.EditKtsPartsList();
        }
        private void PrintKtsPartsList()
        {
            KtsCommands.PrintKtsPartsList();
        }
        /// <summary>
        /// Holder of the documentation actions supplied from outside; setting it raises no
        /// notification, so IsDocumentationTabVisible is re-read only by the global refresh at the
        /// end of SetImages.
        /// </summary>
        public KtsCommands KtsCommands { get; set; }

        /// <summary>
        /// Like most value properties here, the setter raises PropertyChanged only when the new
        /// value differs, so repeated UpdateErgebnisse calls with the same result cause no
        /// redundant binding updates.
        /// </summary>
        public Länge AbstandTf04
        {
            get
            {
                return _abstandTf04;
            }
            set
            {
                if (_abstandTf04 != value)
                {
                    _abstandTf04 = value;
                    OnPropertyChanged("AbstandTf04");
                }
            }
        }

        public Länge AbstandTf05
        {
            get
            {
                return _abstandTf05;
            }
            set
            {
                if (_abstandTf05 != value)
                {
                    _abstandTf05 = value;
                    OnPropertyChanged("AbstandTf05");
                }
            }
        }

        public string BaugruppenBezeichnung
        {
            get
            {
                return _baugruppenBezeichnung;
            }
            set
            {
                if (_baugruppenBezeichnung != value)
                {
                    _baugruppenBezeichnung = value;
                    OnPropertyChanged("BaugruppenBezeichnung");
                }
            }
        }

        /// <summary>
        /// Re-evaluated on every access, so it always reflects the selection held by the grid page,
        /// which in turn reads it from the shared document state controller.
        /// </summary>
        public BerechnungsErgebnis BerechnungsErgebnis
        {
            get
            {
                // Single throws unless exactly one ErgebnisGridViewModel exists among the parent's
                // sub-pages, and the returned selection may be null, in which case every member
                // that goes through it fails.
                return ParentPage.SubPages.OfType<ErgebnisGridViewModel>().Single().SelectedBerechnungsErgebnis;
            }
        }

        /// <summary>
        /// Unlike most value properties, this setter raises PropertyChanged on every assignment,
        /// even when the same bitmap is assigned again.
        /// </summary>
        public AnyBitmap BerechnungsErgebnisBitmap
        {
            get
            {
                return _berechnungsErgebnisBitmap;
            }
            set
            {
                _berechnungsErgebnisBitmap = value;
                OnPropertyChanged("BerechnungsErgebnisBitmap");
            }
        }

        public Volumenstrom EntnahmeVolumenstrom
        {
            get
            {
                return _entnahmeVolumenstrom;
            }
            set
            {
                if (_entnahmeVolumenstrom != value)
                {
                    _entnahmeVolumenstrom = value;
                    OnPropertyChanged("EntnahmeVolumenstrom");
                }
            }
        }

        public Volumenstrom HeizkreisVolumenstrom
        {
            get
            {
                return _heizkreisVolumenstrom;
            }
            set
            {
                if (_heizkreisVolumenstrom != value)
                {
                    _heizkreisVolumenstrom = value;
                    OnPropertyChanged("HeizkreisVolumenstrom");
                }
            }
        }

        public HydraulicTrinkwassererwärmerSchemaViewModel HydraulicTrinkwasserSchemaViewModel { get; set; }
        public HydraulicEnergiespeicherSchemaViewModel HydraulicEnergiespeicherSchemaViewModel { get; set; }
        public KennlinienChartViewModel KennlinienChartViewModel { get; set; }

        /// <summary>
        /// Shortcut to the device combination of the current result; it inherits the lookup and
        /// null behaviour of BerechnungsErgebnis.
        /// </summary>
        public ObjectModel.KtsBaugruppe KtsBaugruppe
        {
            get
            {
                return BerechnungsErgebnis.KtsBaugruppe;
            }
        }
        public Leistung LeistungWärmeErzeuger
        {
            get
            {
                return _leistungWärmeErzeuger;
            }
            set
            {
                if (_leistungWärmeErzeuger != value)
                {
                    _leistungWärmeErzeuger = value;
                    OnPropertyChanged("LeistungWärmeErzeuger");
                }
            }
        }
        /// <summary>
        /// UpdateErgebnisse fills this from the same source as AuslegungsPrimärkreisSpreizung, so
        /// both always show the same value.
        /// </summary>
        public TemperaturDifferenz Spreizung
        {
            get
            {
                return _spreizung;
            }
            set
            {
                if (_spreizung != value)
                {
                    _spreizung = value;
                    OnPropertyChanged("Spreizung");
                }
            }
        }

        public Leistung MaximalEntnehmbareLeistung
        {
            get
            {
                return _maximalEntnehmbareLeistung;
            }
            set
            {
                if (_maximalEntnehmbareLeistung != value)
                {
                    _maximalEntnehmbareLeistung = value;
                    OnPropertyChanged("MaximalEntnehmbareLeistung");
                }
            }
        }

        public Volumenstrom MaximaleEntnahme
        {
            get
            {
                return _maximaleEntnahme;
            }
            set
            {
                if (_maximaleEntnahme != value)
                {
                    _maximaleEntnahme = value;
                    OnPropertyChanged("MaximaleEntnahme");
                }
            }
        }

        public Temperatur MaximaleWärmequellenVorlaufTemperatur
        {
            get
            {
                return _maximaleWärmequellenVorlaufTemperatur;
            }
            set
            {
                if (_maximaleWärmequellenVorlaufTemperatur != value)
                {
                    _maximaleWärmequellenVorlaufTemperatur = value;
                    OnPropertyChanged("MaximaleWärmequellenVorlaufTemperatur");
                }
            }
        }

        public Temperatur Mischtemperatur
        {
            get
            {
                return _mischtemperatur;
            }
            set
            {
                if (_mischtemperatur != value)
                {
                    _mischtemperatur = value;
                    OnPropertyChanged("Mischtemperatur");
                }
            }
        }

        public BetriebsPunkt MaximalPrimärkreisBetriebspunkt
        {
            get
            {
                return _maximalPrimärkreisBetriebspunkt;
            }
            set
            {
                if (_maximalPrimärkreisBetriebspunkt != value)
                {
                    _maximalPrimärkreisBetriebspunkt = value;
                    OnPropertyChanged("MaximalPrimärkreisBetriebspunkt");
                }
            }
        }

        public BetriebsPunkt AuslegungsPrimärkreisBetriebspunkt
        {
            get
            {
                return _auslegungsPrimärkreisBetriebspunkt;
            }
            set
            {
                if (_auslegungsPrimärkreisBetriebspunkt != value)
                {
                    _auslegungsPrimärkreisBetriebspunkt = value;
                    OnPropertyChanged("AuslegungsPrimärkreisBetriebspunkt");
                }
            }
        }

        public Temperatur AuslegungsPrimärkreisRücklaufTemperatur
        {
            get
            {
                return _auslegungsPrimärkreisRücklaufTemperatur;
            }
            set
            {
                if (_auslegungsPrimärkreisRücklaufTemperatur != value)
                {
                    _auslegungsPrimärkreisRücklaufTemperatur = value;
                    OnPropertyChanged("AuslegungsPrimärkreisRücklaufTemperatur");
                }
            }
        }

        public TemperaturDifferenz AuslegungsPrimärkreisSpreizung
        {
            get
            {
                return _auslegungsPrimärkreisSpreizung;
            }
            set
            {
                if (_auslegungsPrimärkreisSpreizung != value)
                {
                    _auslegungsPrimärkreisSpreizung = value;
                    OnPropertyChanged("AuslegungsPrimärkreisSpreizung");
                }
            }
        }

        /// <summary>
        /// Auto-property without its own notification; the view learns of a new text only through
        /// the empty-name refresh in SetImages, which OnActivatePage runs after UpdateErgebnisse.
        /// </summary>
        public string PwhTemperaturBeiSpitzenvolumenstromAsString { get; set; }
        public Volumen RücklaufPufferVolumen
        {
            get
            {
                return _rücklaufPufferVolumen;
            }
            set
            {
                if (_rücklaufPufferVolumen != value)
                {
                    _rücklaufPufferVolumen = value;
                    OnPropertyChanged("RücklaufPufferVolumen");
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged on every assignment, without comparing with the old value.
        /// </summary>
        public DruckVerlust SekundärseitigerDruckverlust
        {
            get
            {
                return _sekundärseitigerDruckverlust;
            }
            set
            {
                _sekundärseitigerDruckverlust = value;
                OnPropertyChanged("SekundärseitigerDruckverlust");
            }
        }

        /// <summary>
        /// Raises PropertyChanged on every assignment, even if the index is unchanged.
        /// </summary>
        public int SelectedTabIndex
        {
            get
            {
                return _selectedTabIndex;
            }
            set
            {
                _selectedTabIndex = value;
                OnPropertyChanged("SelectedTabIndex");
            }
        }

        public Leistung SpitzenLeistung
        {
            get
            {
                return _spitzenLeistung;
            }
            set
            {
                if (_spitzenLeistung != value)
                {
                    _spitzenLeistung = value;
                    OnPropertyChanged("SpitzenLeistung");
                }
            }
        }


        public SummenlinienViewModel SummenlinienViewModel { get; set; }

        public Energie ThermotankKapazität
        {
            get
            {
                return _thermotankKapazität;
            }
            set
            {
                if (_thermotankKapazität != value)
                {
                    _thermotankKapazität = value;
                    OnPropertyChanged("ThermotankKapazität");
                }
            }
        }

        public ThermotankVisualizationViewModel ThermotankVisualizationViewModel { get; set; }

        /// <summary>
        /// Copies the current result's values into the notifying properties; each line reads
        /// BerechnungsErgebnis anew, so the grid page's selection is looked up once per assignment.
        /// </summary>
        public void UpdateErgebnisse()
        {
            BaugruppenBezeichnung = BerechnungsErgebnis.NameOfSelectedKtsBaugruppeErgebnisKombination;
            SpitzenLeistung = BerechnungsErgebnis.Summenlinie.SpitzenLeistung;
            MaximalEntnehmbareLeistung = KtsBaugruppe.ThermoBox.MaximalEntnehmbareLeistung;
            MaximaleEntnahme = KtsBaugruppe.ThermoBox.MaximaleEntnahme;
            EntnahmeVolumenstrom = KtsBaugruppe.ThermoBox.EntnahmeVolumenstrom;
            // The mixed temperature shown is the thermo box's secondary inlet temperature.
            Mischtemperatur = KtsBaugruppe.ThermoBox.TemperaturSekundärEingang;
            AuslegungsPrimärkreisSpreizung = BerechnungsErgebnis.AuslegungsPrimärkreisSpreizung;
            AuslegungsPrimärkreisBetriebspunkt = BerechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt;
            // The maximum operating point is the primary circuit point reached at full pump power.
            MaximalPrimärkreisBetriebspunkt = BerechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung;
            // Optional values fall back to the type's default when absent, so a result without
            // them does not show the value left by an earlier selection.
            if (BerechnungsErgebnis.BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur != null)
            {
                // The nullable option is unwrapped with Value only after the null check above.
                MaximaleWärmequellenVorlaufTemperatur = BerechnungsErgebnis.BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur.Value;
            }
            else
            {
                MaximaleWärmequellenVorlaufTemperatur = default(Temperatur);
            }
            AuslegungsPrimärkreisRücklaufTemperatur = BerechnungsErgebnis.AuslegungsPrimärkreisRücklaufTemperatur;
            // AbstandTF04, AbstandTF05 and RücklaufPufferVolumen of the tank are optional and get
            // the same null-to-default handling as the options.
            if (KtsBaugruppe.ThermoTank.AbstandTF04 != null)
            {
                AbstandTf04 = KtsBaugruppe.ThermoTank.AbstandTF04.Value;
            }
            else
            {
                AbstandTf04 = default(Länge);
            }
            if (KtsBaugruppe.ThermoTank.AbstandTF05 != null)
            {
                AbstandTf05 = KtsBaugruppe.ThermoTank.AbstandTF05.Value;
            }
            else
            {
                AbstandTf05 = default(Länge);
            }
            if (KtsBaugruppe.ThermoTank.RücklaufPufferVolumen != null)
            {
                RücklaufPufferVolumen = KtsBaugruppe.ThermoTank.RücklaufPufferVolumen.Value;
            }
            else
            {
                RücklaufPufferVolumen = default(Volumen);
            }
            HeizkreisVolumenstrom = BerechnungsErgebnis.HeizkreisVolumenstrom;
            // The capacity is computed from the tank at this point rather than read from a stored
            // value.
            ThermotankKapazität = BerechnungsErgebnis.KtsBaugruppe.ThermoTank.GetEnergieInhaltBeiVollerLadung();
            // With the null-conditional access a missing temperature prints nothing, and f0 rounds
            // to whole degrees, e.g. 58.6 °C gives "59".
            PwhTemperaturBeiSpitzenvolumenstromAsString = $"{BerechnungsErgebnis.PwhTemperaturBeiSpitzenvolumenstrom?.InGradC:f0}";
            if (BerechnungsErgebnis.BerechnungsOptionen.LeistungWärmeErzeuger != null)
            {
                LeistungWärmeErzeuger = BerechnungsErgebnis.BerechnungsOptionen.LeistungWärmeErzeuger.Value;
            }
            else
            {
                LeistungWärmeErzeuger = default(Leistung);
            }
            SekundärseitigerDruckverlust = BerechnungsErgebnis.SekundärseitigerDruckverlust;
            // The preview image is taken from the result as it is, without generating it.
            BerechnungsErgebnisBitmap = BerechnungsErgebnis.PreviewImage;
            Spreizung = BerechnungsErgebnis.AuslegungsPrimärkreisSpreizung;
        }

        /// <summary>
        /// The results page itself never blocks the wizard.
        /// </summary>
        protected override bool IsPageValid()
        {
            return true;
        }

        /// <summary>
        /// The order is needed: the child view models and the pump chart get the result first, then
        /// the page's own values are copied, and SetImages comes last because its global refresh
        /// also publishes the properties that raise no notification of their own.
        /// </summary>
        protected override void OnActivatePage()
        {
            base.OnActivatePage();
            // Each child view model is given the part of the result it draws: the whole result,
            // the thermo box, the tank, or the operating points for the chart.
            SummenlinienViewModel.Init(BerechnungsErgebnis);
            HydraulicTrinkwasserSchemaViewModel.ShowSchema(BerechnungsErgebnis.KtsBaugruppe.ThermoBox);
            HydraulicEnergiespeicherSchemaViewModel.ShowSchema(BerechnungsErgebnis.KtsBaugruppe.ThermoTank);
            // The chart receives both the design point and the full-power point together with the
            // device curve, and a plot model built from the result and the pump image, which may
            // be null.
            KennlinienChartViewModel.Init(
                BerechnungsErgebnis.KtsBaugruppe.ThermoBox,
                BerechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt,
                BerechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung,
                BerechnungsErgebnis.GeraeteKennlinie,
                PumpenKennliniePlotModelFactory.Create(BerechnungsErgebnis, GetPumpImage(BerechnungsErgebnis), null));

            ThermotankVisualizationViewModel.SetThermoTank(BerechnungsErgebnis.KtsBaugruppe.ThermoTank);

            UpdateErgebnisse();
            SetImages();
        }

        /// <summary>
        /// Returns the catalogue picture of the thermo box's integrated pump, or null when the
        /// repository has none, so the chart is built without a pump image in that case.
        /// </summary>
        private AnyBitmap GetPumpImage(BerechnungsErgebnis berechnungsErgebnis)
        {
            // The integrated pump article is turned into an article link, which is the key for the
            // repository lookup.
            var link = berechnungsErgebnis.KtsBaugruppe.ThermoBox.Produkt.IntegriertePumpe.ToArticleLink();

            var datanormBitmap = _materialRepository.TryGetBitmap(link);
            if (datanormBitmap == null)
            {
                return null;
            }
            // Explicit conversion of the repository bitmap into the AnyBitmap type that the chart
            // factory takes.
            return (AnyBitmap)datanormBitmap;
        }

        /// <summary>
        /// Generates the four schematic bitmaps from the result's thermo box and tank and from the
        /// options held by BerechnungsOptionenViewModel, then refreshes all bindings at once.
        /// </summary>
        private void SetImages()
        {
            TrinkwassererwärmerBitmap = _imageGenerator.GenerateTrinkwassererwärmerImage(BerechnungsErgebnis.KtsBaugruppe.ThermoBox, BerechnungsOptionenViewModel.BerechnungsOptionen);
            // The heating circuit image depends only on whether the primary circuit has a
            // three-way valve.
            HeizkreisBitmap = _imageGenerator.GenerateHeizkreisImage(BerechnungsOptionenViewModel.PrimärkreisOptionen.MitDreiwegeVentil);
            EnergiespeicherBitmap = _imageGenerator.GenerateEnergiespeicherImage(BerechnungsErgebnis.KtsBaugruppe.ThermoTank, BerechnungsOptionenViewModel.BerechnungsOptionen);
            // The heat generator image takes no input, so it is the same for every result.
            WärmeerzeugungBitmap = _imageGenerator.GenerateWärmeerzeugerImage();
            // An empty property name is read by WPF bindings as "all properties changed", which is
            // what publishes the four bitmap auto-properties, the temperature text and
            // IsDocumentationTabVisible.
            this.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// These four are plain auto-properties; they reach the view only through the global
        /// refresh in SetImages.
        /// </summary>
        public AnyBitmap TrinkwassererwärmerBitmap { get; set; }
        public AnyBitmap HeizkreisBitmap { get; set; }
        public AnyBitmap EnergiespeicherBitmap { get; set; }
        public AnyBitmap WärmeerzeugungBitmap { get; set; }

        /// <summary>
        /// Prefixes the nominal size with "DN", e.g. 25 becomes "DN 25"; it is computed on each
        /// read from the current result.
        /// </summary>
        public string NennweitePrimarkreisRohr => $"DN {BerechnungsErgebnis.NennweitePrimarkreisRohr}";

        /// <summary>
        /// Collapsed when KtsCommands is missing or none of its four actions is set; a single set
        /// action is enough to make the tab visible.
        /// </summary>
        public Visibility IsDocumentationTabVisible
        {
            get
            {
                if ((KtsCommands == null) || (KtsCommands.EditKtsPartsList == null && KtsCommands.GenerateKtsSchema == null &&
                     KtsCommands.PrintKtsPartsList == null && KtsCommands.PrintKtsReport == null))
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }
    }
}

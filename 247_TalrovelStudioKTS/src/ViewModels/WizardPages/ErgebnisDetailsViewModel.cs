/*
 * Shows the details of the calculation result currently selected on the grid page, as the last
 * wizard page at index 6. It stores no result itself. BerechnungsErgebnis and KtsBaugruppe look up
 * the sibling ErgebnisGridViewModel through ParentPage on every access. On activation it passes
 * the result to four child view models: totals chart, hydraulic schema, pump curve chart and tank
 * visualization. It then copies individual values into its own properties with UpdateErgebnisse.
 * Most setters notify only on a change. Three setters notify on every assignment, and one property
 * has no notification.
 */
using System;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.KTS.Database;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Studio.KTS.ViewModels;
using Talrovel.Studio.KTS.ViewModels.WizardPages;

namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
    public partial class ErgebnisDetailsViewModel : KtsWizardPageViewModel
    {
        /// <summary>
        /// Backing fields for the displayed values, filled only by UpdateErgebnisse.
        /// </summary>
        private Länge _abstandTf04;
        private Länge _abstandTf05;
        private string _baugruppenBezeichnung;
        private Bitmap _berechnungsErgebnisBitmap;
        private Volumenstrom _entnahmeVolumenstrom;
        private Volumenstrom _heizkreisVolumenstrom;
        private Leistung _leistungWärmeErzeuger;
        private Leistung _maximalEntnehmbareLeistung;
        private Temperatur _maximaleWärmequellenVorlaufTemperatur;
        private Temperatur _mischtemperatur;
        private BetriebsPunkt _auslegungsPrimärkreisBetriebspunkt;
        private BetriebsPunkt _maximalPrimärkreisBetriebspunkt;
        private tblNennweite _primarkreisNennweite;
        private Temperatur _auslegungsPrimärkreisRücklaufTemperatur;
        private TemperaturDifferenz _auslegungsPrimärkreisSpreizung;
        private Volumen _rücklaufPufferVolumen;
        private DruckVerlust _sekundärseitigerDruckverlust;
        private int _selectedTabIndex;
        private Leistung _spitzenLeistung;
        private Energie _thermotankKapazität;
        private TemperaturDifferenz _spreizung;

        /// <summary>
        /// The four child view models are only stored here. They receive data in OnActivatePage,
        /// not at construction.
        /// </summary>
        public ErgebnisDetailsViewModel(SummenlinienViewModel summenlinienViewModel,
                                        HydraulicSchemaViewModel ktsHydraulicSchemaViewModel,
                                        ThermotankVisualizationViewModel thermotankBitmapViewModel,
                                        KennlinienChartViewModel kennlinienChartViewModel)
            : base("Ergebnisse (7 von 7)", 6)
        {
            SummenlinienViewModel = summenlinienViewModel;
            HydraulicSchemaViewModel = ktsHydraulicSchemaViewModel;
            ThermotankVisualizationViewModel = thermotankBitmapViewModel;
            KennlinienChartViewModel = kennlinienChartViewModel;
        }

        public SummenlinienViewModel SummenlinienViewModel { get; set; }
        public HydraulicSchemaViewModel HydraulicSchemaViewModel { get; set; }
        public ThermotankVisualizationViewModel ThermotankVisualizationViewModel { get; set; }
        
        public KennlinienChartViewModel KennlinienChartViewModel { get; set; }

        public Länge AbstandTF04
        {
            get { return _abstandTf04; }
            set
            {
                if (_abstandTf04 != value)
                {
                    _abstandTf04 = value;
                    OnPropertyChanged("AbstandTF04");
                }
            }
        }

        public Länge AbstandTF05
        {
            get { return _abstandTf05; }
            set
            {
                if (_abstandTf05 != value)
                {
                    _abstandTf05 = value;
                    OnPropertyChanged("AbstandTF05");
                }
            }
        }

        public string BaugruppenBezeichnung
        {
            get { return _baugruppenBezeichnung; }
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
        /// Recomputed on every access, with no caching. Single throws if the parent page holds no
        /// grid page or more than one. A grid with nothing selected returns null, which makes the
        /// member accesses in UpdateErgebnisse and OnActivatePage throw.
        /// </summary>
        public BerechnungsErgebnis BerechnungsErgebnis
        {
            get
            {
                var ergebnisGrid = ParentPage.SubPages.OfType<ErgebnisGridViewModel>().Single();
                return ergebnisGrid.SelectedBerechnungsErgebnis;
            }
        }

        public Bitmap BerechnungsErgebnisBitmap
        {
            // Assigning always raises PropertyChanged, even for the same bitmap instance, so bound
            // views redraw on each update.
            get { return _berechnungsErgebnisBitmap; }
            set
            {
                _berechnungsErgebnisBitmap = value;
                OnPropertyChanged("BerechnungsErgebnisBitmap");
            }
        }

        public Volumenstrom EntnahmeVolumenstrom
        {
            get { return _entnahmeVolumenstrom; }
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
            get { return _heizkreisVolumenstrom; }
            set
            {
                if (_heizkreisVolumenstrom != value)
                {
                    _heizkreisVolumenstrom = value;
                    OnPropertyChanged("HeizkreisVolumenstrom");
                }
            }
        }

        /// <summary>
        /// A shortcut through BerechnungsErgebnis, so it repeats the parent lookup on each read.
        /// </summary>
        public KtsBaugruppe KtsBaugruppe
        {
            get { return BerechnungsErgebnis.KtsBaugruppe; }
        }

        public Leistung LeistungWärmeErzeuger
        {
            get { return _leistungWärmeErzeuger; }
            set
            {
                if (_leistungWärmeErzeuger != value)
                {
                    _leistungWärmeErzeuger = value;
                    OnPropertyChanged("LeistungWärmeErzeuger");
                }
            }
        }

        public TemperaturDifferenz Spreizung
        {
            get { return _spreizung; }
            set {
                if (_spreizung != value)
                {
                    _spreizung = value;
                    OnPropertyChanged("Spreizung");
                }
            }
        }

        public Leistung MaximalEntnehmbareLeistung
        {
            get { return _maximalEntnehmbareLeistung; }
            set
            {
                if (_maximalEntnehmbareLeistung != value)
                {
                    _maximalEntnehmbareLeistung = value;
                    OnPropertyChanged("MaximalEntnehmbareLeistung");
                }
            }
        }

        public Temperatur MaximaleWärmequellenVorlaufTemperatur
        {
            get { return _maximaleWärmequellenVorlaufTemperatur; }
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
            get { return _mischtemperatur; }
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
            get { return _maximalPrimärkreisBetriebspunkt; }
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
            get { return _auslegungsPrimärkreisBetriebspunkt; }
            set
            {
                if (_auslegungsPrimärkreisBetriebspunkt != value)
                {
                    _auslegungsPrimärkreisBetriebspunkt = value;
                    OnPropertyChanged("AuslegungsPrimärkreisBetriebspunkt");
                }
            }
        }

        public tblNennweite PrimarkreisNennweite
        {
            get { return _primarkreisNennweite; }
            set
            {
                if (_primarkreisNennweite != value)
                {
                    _primarkreisNennweite = value;
                    OnPropertyChanged("PrimarkreisNennweite");
                }
            }
        }

        public Temperatur AuslegungsPrimärkreisRücklaufTemperatur
        {
            get { return _auslegungsPrimärkreisRücklaufTemperatur; }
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
            get { return _auslegungsPrimärkreisSpreizung; }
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
        /// Unlike the other values, this string is assigned without any PropertyChanged
        /// notification.
        /// </summary>
        public string PwhTemperaturBeiSpitzenvolumenstromAsString { get; set; }

        public Volumen RücklaufPufferVolumen
        {
            get { return _rücklaufPufferVolumen; }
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
        /// Notifies on every assignment, without an equality check.
        /// </summary>
        public DruckVerlust SekundärseitigerDruckverlust
        {
            get { return _sekundärseitigerDruckverlust; }
            set
            {
                _sekundärseitigerDruckverlust = value;
                OnPropertyChanged("SekundärseitigerDruckverlust");
            }
        }

        /// <summary>
        /// Notifies on every assignment.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set
            {
                _selectedTabIndex = value;
                OnPropertyChanged("SelectedTabIndex");
            }
        }

        public Leistung SpitzenLeistung
        {
            get { return _spitzenLeistung; }
            set
            {
                if (_spitzenLeistung != value)
                {
                    _spitzenLeistung = value;
                    OnPropertyChanged("SpitzenLeistung");
                }
            }
        }

        public Energie ThermotankKapazität {
            get { return _thermotankKapazität; }
            set
            {
                if (_thermotankKapazität != value)
                {
                    _thermotankKapazität = value;
                    OnPropertyChanged("ThermotankKapazität");
                }
            }
        }

        /// <summary>
        /// Pulls values from four sources: the result, the assembly's ThermoBox and ThermoTank, and
        /// the result's options. Each use of BerechnungsErgebnis or KtsBaugruppe repeats the grid
        /// lookup, so all values come from the selection current at this moment.
        /// </summary>
        public void UpdateErgebnisse()
        {
            BaugruppenBezeichnung = BerechnungsErgebnis.NameOfSelectedKtsBaugruppeErgebnisKombination;
            SpitzenLeistung = BerechnungsErgebnis.Summenlinie.SpitzenLeistung;
            MaximalEntnehmbareLeistung = KtsBaugruppe.ThermoBox.MaximalEntnehmbareLeistung;
            EntnahmeVolumenstrom = KtsBaugruppe.ThermoBox.EntnahmeVolumenstrom;
            // The mixing temperature shown is the ThermoBox's secondary inlet temperature.
            Mischtemperatur = KtsBaugruppe.ThermoBox.TemperaturSekundärEingang;

            AuslegungsPrimärkreisSpreizung = BerechnungsErgebnis.AuslegungsPrimärkreisSpreizung;
            AuslegungsPrimärkreisBetriebspunkt = BerechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt;
            // The maximum operating point is the primary-circuit point at full pump power.
            MaximalPrimärkreisBetriebspunkt = BerechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung;
            MaximaleWärmequellenVorlaufTemperatur = BerechnungsErgebnis.BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur;
            PrimarkreisNennweite = BerechnungsErgebnis.PrimarkreisNennweite;
            AuslegungsPrimärkreisRücklaufTemperatur = BerechnungsErgebnis.AuslegungsPrimärkreisRücklaufTemperatur;
            // The tank values are unwrapped with .Value, so each must be present on the tank when
            // this runs.
            AbstandTF04 = KtsBaugruppe.ThermoTank.AbstandTF04.Value;
            AbstandTF05 = KtsBaugruppe.ThermoTank.AbstandTF05.Value;
            RücklaufPufferVolumen = KtsBaugruppe.ThermoTank.RücklaufPufferVolumen.Value;

            HeizkreisVolumenstrom = BerechnungsErgebnis.HeizkreisVolumenstrom;
            ThermotankKapazität = BerechnungsErgebnis.ThermotankKapazität;
            PwhTemperaturBeiSpitzenvolumenstromAsString = BerechnungsErgebnis.PwhTemperaturBeiSpitzenvolumenstromAsString;
            // The heat generator power and the spread are shown as entered in the options, not as
            // computed values.
            LeistungWärmeErzeuger = BerechnungsErgebnis.BerechnungsOptionen.LeistungWärmeErzeuger;
            SekundärseitigerDruckverlust = BerechnungsErgebnis.SekundärseitigerDruckverlust;
            BerechnungsErgebnisBitmap = BerechnungsErgebnis.PreviewImage;
            Spreizung = BerechnungsErgebnis.BerechnungsOptionen.Spreizung;
        }

        /// <summary>
        /// Always valid, so this page never blocks the wizard.
        /// </summary>
        protected override bool IsPageValid()
        {
            return true;
        }

        /// <summary>
        /// Runs the base activation first, then fills the child views, then copies the scalar
        /// values. Every step reads the grid's current selection, so that selection must be
        /// non-null before this page is shown.
        /// </summary>
        protected override void OnActivatePage()
        {
            base.OnActivatePage();

            SummenlinienViewModel.ShowSummenLinie(BerechnungsErgebnis.Summenlinie, BerechnungsErgebnis.KtsBaugruppe.ThermoBox, BerechnungsErgebnis);
            HydraulicSchemaViewModel.ShowHydraulicSchema(BerechnungsErgebnis.KtsBaugruppe);
            // The pump chart gets the pipe-network curve, both operating points (design and full
            // pump power) and the device curve, so both points can be drawn on one diagram.
            KennlinienChartViewModel.ShowPumpenKennLinie(BerechnungsErgebnis.KtsBaugruppe.ThermoBox,
                    BerechnungsErgebnis.PrimärkreisRohrnetzKennlinie,
                    BerechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt,
                    BerechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung, BerechnungsErgebnis.GeraeteKennlinie);
            ThermotankVisualizationViewModel.SetThermoTank(BerechnungsErgebnis.KtsBaugruppe.ThermoTank);
            // Copied on each activation so the page reflects a different result picked on the grid
            // since the last visit.
            UpdateErgebnisse();
        }
    }
}

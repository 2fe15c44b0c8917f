using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

using Talrovel.KTS.Contracts;
using Talrovel.KTS.Contracts.Options;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Products.Repositories;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Controls;
using Talrovel.KTS.UI.Views.Dialogs;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
    public class ZwischenErgebnisWizardPageViewModel : KtsWizardPageViewModel
    {
        private readonly IKtsImageGenerator _ktsImageGenerator;
        private readonly KtsVariantenBerechnungsService _variantenBerechnungsService;

        public TrinkwasserViewModel TrinkwasserViewModel { get; }
        public TrinkwasserErwärmerViewModel TrinkwasserErwärmerViewModel { get; }
        public EnergiespeicherViewModel EnergiespeicherViewModel { get; }
        public HeizkreisViewModel HeizkreisViewModel { get; }
        public WärmeerzeugungViewModel WärmeerzeugungViewModel { get; }

        public ZwischenErgebnisWizardPageViewModel(IProduktfolgenRepository produktfolgenRepository,
            Func<KtsDocumentStateController> ktsDocumentStateControllerFactory,
            IKtsImageGenerator ktsImageGenerator,
            KtsVariantenBerechnungsService variantenBerechnungsService,
            IFrischwasserStation[] verfügbareProdukte,
            Core.Material.Contracts.IMaterialRepository materialRepository,
            ITechnischeDatenRepository technischeDatenRepository)
            : base("Zwischenergebnis (2 von 3)", 1, ktsDocumentStateControllerFactory)
        {
            _ktsImageGenerator = ktsImageGenerator;
            _variantenBerechnungsService = variantenBerechnungsService;

            HydraulicTrinkwasserSchemaViewModel = new HydraulicTrinkwassererwärmerSchemaViewModel(ktsImageGenerator,
                BerechnungsOptionenViewModel.BerechnungsOptionen);
            HydraulicEnergiespeicherSchemaViewModel = new HydraulicEnergiespeicherSchemaViewModel(ktsImageGenerator,
                BerechnungsOptionenViewModel.BerechnungsOptionen);

            EditTrinkwassererwärmerOptionenCommand = new DelegateCommand(EditTrinkwassererwärmerOptionen);
            EditHeizkreisOptionenCommand = new DelegateCommand(EditHeizkreisOptionen);
            EditEnergieSpeicherOptionenCommand = new DelegateCommand(EditEnergieSpeicherOptionen);

            WärmeerzeugungViewModel = new WärmeerzeugungViewModel(produktfolgenRepository, ktsDocumentStateControllerFactory, _ktsImageGenerator);
            WärmeerzeugungViewModel.PropertyChanged += ChildViewModel_PropertyChanged;

            TrinkwasserViewModel = new TrinkwasserViewModel(BerechnungsOptionenViewModel.BerechnungsOptionen, ktsDocumentStateControllerFactory);
            TrinkwasserViewModel.PropertyChanged += ChildViewModel_PropertyChanged;

            TrinkwasserErwärmerViewModel = new TrinkwasserErwärmerViewModel(ktsDocumentStateControllerFactory, HydraulicTrinkwasserSchemaViewModel, verfügbareProdukte, materialRepository);
            HeizkreisViewModel = new HeizkreisViewModel(WärmeerzeugungViewModel);
            EnergiespeicherViewModel = new EnergiespeicherViewModel(HydraulicEnergiespeicherSchemaViewModel,
                ktsDocumentStateControllerFactory, produktfolgenRepository, materialRepository, technischeDatenRepository);
            KtsDocumentStateController.CalculationFinished += CalculationFinished;
        }

        private void ChildViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (InputIsValid())
            {
                KtsDocumentStateController.StartCalculation();
            }
        }

        public bool Spülbar
        {
            get => BerechnungsOptionenViewModel.ThermoBoxOptionen.Spülbar;
            set
            {
                if (value == BerechnungsOptionenViewModel.ThermoBoxOptionen.Spülbar) return;

                BerechnungsOptionenViewModel.ThermoBoxOptionen.Spülbar = value;
                KtsDocumentStateController.SetBerechnungsoptionenToModified();
                if (InputIsValid())
                {
                    KtsDocumentStateController.StartCalculation();
                }
            }
        }

        public HydraulicTrinkwassererwärmerSchemaViewModel HydraulicTrinkwasserSchemaViewModel { get; set; }
        public HydraulicEnergiespeicherSchemaViewModel HydraulicEnergiespeicherSchemaViewModel { get; set; }

        #region Options
        public ICommand EditTrinkwassererwärmerOptionenCommand { get; set; }

        private void EditTrinkwassererwärmerOptionen()
        {
            SetTrinkwasserErwärmerViewModel();

            var dialog = new TrinkwasserErwärmerEditorDialog(TrinkwasserErwärmerViewModel);
            if (dialog.ShowDialog() == true)
            {
                SetThermoBoxModel();
                SetTechnikZentraleThermoBoxModel();
                KtsDocumentStateController.SetBerechnungsoptionenToModified();
                if (InputIsValid())
                {
                    KtsDocumentStateController.StartCalculation();
                }
            }

        }

        public ICommand EditHeizkreisOptionenCommand { get; set; }
        private void EditHeizkreisOptionen()
        {
            SetHeizkreisViewModel();
            var dialog = new HeizkreisEditorDialog(WärmeerzeugungViewModel);
            if (dialog.ShowDialog() == true)
            {
                SetHeizkreisModel();
                KtsDocumentStateController.SetBerechnungsoptionenToModified();
                if (InputIsValid())
                {
                    KtsDocumentStateController.StartCalculation();
                }
            }

        }

        public ICommand EditEnergieSpeicherOptionenCommand { get; set; }

        private void EditEnergieSpeicherOptionen()
        {
            SetEnergiespeicherViewModel();
            var dialog = new EnergiespeicherEditorDialog(EnergiespeicherViewModel);
            if (dialog.ShowDialog() == true)
            {
                //Die Optionen des Thermotanks werden aus dem EnergieSpeicherViewModel (EnergieSpeicherEditorDialog) in das BerechnungsOptionenViewModel (Thermoautowizard) geschrieben.
                SetThermoTankModel();
                SetTechnikZentraleThermoTankModel();

                KtsDocumentStateController.SetBerechnungsoptionenToModified();
                if (InputIsValid())
                {
                    KtsDocumentStateController.StartCalculation();
                }
            }
        }
        private void SetEnergiespeicherViewModel()
        {
            SetThermoTankAufstellflächeGrenzwerte();

            EnergiespeicherViewModel.SicherheitsZuschlagInProzent = BerechnungsOptionenViewModel.ThermoTankOptionen.SicherheitsZuschlag.InProzent;
            EnergiespeicherViewModel.RücklaufPufferVolumenInProzent = BerechnungsOptionenViewModel.ThermoTankOptionen.RücklaufPufferVolumen.InProzent;
            EnergiespeicherViewModel.SelectedDruckstufe = (KTS.Contracts.Options.Model.Druckstufe)BerechnungsOptionenViewModel.ThermoTankOptionen.MaximalHeizungsseitigerBetriebsdruckInBar.Value;
            EnergiespeicherViewModel.SelectedAnzahlThermotanks = BerechnungsOptionenViewModel.ThermoTankOptionen.SelectedAnzahlThermotanks;
            EnergiespeicherViewModel.ValidateEinströmgeschwindigkeit = BerechnungsOptionenViewModel.ThermoTankOptionen.ValidateEinströmgeschwindigkeit;
            EnergiespeicherViewModel.IstAufstellmaßValidierungEnabled = BerechnungsOptionenViewModel.TechnikZentraleOptionen.IstAufstellmaßValidierungThermoTankEnabled;
            EnergiespeicherViewModel.AufstellflächeThermoTankLänge = BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoTank.Länge;
            EnergiespeicherViewModel.AufstellflächeThermoTankBreite = BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoTank.Breite;
            EnergiespeicherViewModel.IstZugangsValidierungEnabled = BerechnungsOptionenViewModel.TechnikZentraleOptionen.IstZugangsValidierungThermoTankEnabled;
            EnergiespeicherViewModel.TechnikZentraleOptionenDeckenHöhe = BerechnungsOptionenViewModel.TechnikZentraleOptionen.DeckenHöhe;
            EnergiespeicherViewModel.TechnikZentraleOptionenZugangsBreite = BerechnungsOptionenViewModel.TechnikZentraleOptionen.ZugangsBreite;
            EnergiespeicherViewModel.FestgelegteAnzahl = BerechnungsOptionenViewModel.ThermoTankOptionen.FestgelegteAnzahl;
            EnergiespeicherViewModel.FestgelegteArtikelNummer = BerechnungsOptionenViewModel.ThermoTankOptionen.FestgelegteArtikelNummer;
        }

        private void SetHeizkreisViewModel()
        {
            HeizkreisViewModel.WärmeerzeugungViewModel.SelectedProduktfolge = HeizkreisViewModel.WärmeerzeugungViewModel.AvailableRohrFolgen.Where(r => 
                r.Id == BerechnungsOptionenViewModel.PrimärkreisOptionen.RohrFolgeId).Select(r => r).FirstOrDefault();
            HeizkreisViewModel.ProduktFolgeName = HeizkreisViewModel.WärmeerzeugungViewModel.SelectedProduktfolge?.Name;

            HeizkreisViewModel.WärmeerzeugungViewModel.AnzahlWinkel = BerechnungsOptionenViewModel.PrimärkreisOptionen.AnzahlWinkel;
            HeizkreisViewModel.WärmeerzeugungViewModel.RohrlängeInMeter = BerechnungsOptionenViewModel.PrimärkreisOptionen.Rohrlänge.InMeter;
        }

        private void SetHeizkreisModel()
        {
            if (HeizkreisViewModel == null) return;
            if (WärmeerzeugungViewModel == null) return;

            HeizkreisViewModel.ProduktFolgeName = HeizkreisViewModel.WärmeerzeugungViewModel.SelectedProduktfolge.Name;
            BerechnungsOptionenViewModel.PrimärkreisOptionen.RohrFolgeId = HeizkreisViewModel.WärmeerzeugungViewModel.SelectedProduktfolge.Id;
            BerechnungsOptionenViewModel.PrimärkreisOptionen.Rohrlänge = Länge.FromMeter(HeizkreisViewModel.WärmeerzeugungViewModel.RohrlängeInMeter);
            if (HeizkreisViewModel.WärmeerzeugungViewModel.AnzahlWinkel.HasValue)
            {
                BerechnungsOptionenViewModel.PrimärkreisOptionen.AnzahlWinkel = HeizkreisViewModel.WärmeerzeugungViewModel.AnzahlWinkel.Value;
            }

        }

        private void SetThermoBoxModel()
        {
            if (TrinkwasserErwärmerViewModel == null) return;

            BerechnungsOptionenViewModel.ThermoBoxOptionen.MaximalerDruckVerlust = TrinkwasserErwärmerViewModel.MaximalerDruckVerlust;
            BerechnungsOptionenViewModel.ThermoBoxOptionen.SelectedMaximalAnzahlThermoboxen = TrinkwasserErwärmerViewModel.SelectedMaximalAnzahlThermoboxen;
            BerechnungsOptionenViewModel.ThermoBoxOptionen.SelectedMindestAnzahlThermoboxen = TrinkwasserErwärmerViewModel.SelectedMindestAnzahlThermoboxen;
            BerechnungsOptionenViewModel.ThermoBoxOptionen.SelectedThermoBoxAusführung = TrinkwasserErwärmerViewModel.SelectedThermoBoxAusführung;
            BerechnungsOptionenViewModel.ThermoBoxOptionen.FestgelegteArtikelNummer = TrinkwasserErwärmerViewModel.FestgelegteArtikelNummer;
            BerechnungsOptionenViewModel.ThermoBoxOptionen.BacNet = TrinkwasserErwärmerViewModel.BacNet;

        }

        private void SetThermoTankModel()
        {
            if (EnergiespeicherViewModel == null) return;

            BerechnungsOptionenViewModel.ThermoTankOptionen.SicherheitsZuschlag = Verhältnis.FromProzent(EnergiespeicherViewModel.SicherheitsZuschlagInProzent);
            BerechnungsOptionenViewModel.ThermoTankOptionen.RücklaufPufferVolumen = Verhältnis.FromProzent(EnergiespeicherViewModel.RücklaufPufferVolumenInProzent);
            BerechnungsOptionenViewModel.ThermoTankOptionen.MaximalHeizungsseitigerBetriebsdruckInBar = (Druckstufe)EnergiespeicherViewModel.SelectedDruckstufe;
            BerechnungsOptionenViewModel.ThermoTankOptionen.SelectedAnzahlThermotanks = EnergiespeicherViewModel.SelectedAnzahlThermotanks;
            BerechnungsOptionenViewModel.ThermoTankOptionen.ValidateEinströmgeschwindigkeit = EnergiespeicherViewModel.ValidateEinströmgeschwindigkeit;
        }

        private void SetTechnikZentraleThermoTankModel()
        {

            BerechnungsOptionenViewModel.TechnikZentraleOptionen.IstAufstellmaßValidierungThermoTankEnabled = EnergiespeicherViewModel.IstAufstellmaßValidierungEnabled;
            if (EnergiespeicherViewModel.IstAufstellmaßValidierungEnabled)
            {
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoTank.Länge = EnergiespeicherViewModel.AufstellflächeThermoTankLänge;
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoTank.Breite = EnergiespeicherViewModel.AufstellflächeThermoTankBreite;
            }
            else
            {
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoTank.Länge = Länge.Zero;
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoTank.Breite = Länge.Zero;
            }

            BerechnungsOptionenViewModel.TechnikZentraleOptionen.IstZugangsValidierungThermoTankEnabled = EnergiespeicherViewModel.IstZugangsValidierungEnabled;
            if (EnergiespeicherViewModel.IstZugangsValidierungEnabled)
            {
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.DeckenHöhe = EnergiespeicherViewModel.TechnikZentraleOptionenDeckenHöhe;
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.ZugangsBreite = EnergiespeicherViewModel.TechnikZentraleOptionenZugangsBreite;
            }
            else
            {
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.DeckenHöhe = Länge.Zero;
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.ZugangsBreite = Länge.Zero;
            }

            BerechnungsOptionenViewModel.ThermoTankOptionen.FestgelegteAnzahl = EnergiespeicherViewModel.FestgelegteAnzahl;
            BerechnungsOptionenViewModel.ThermoTankOptionen.FestgelegteArtikelNummer = EnergiespeicherViewModel.FestgelegteArtikelNummer;

        }

        private void SetTechnikZentraleThermoBoxModel()
        {
            BerechnungsOptionenViewModel.TechnikZentraleOptionen.IstAufstellmaßValidierungThermoBoxEnabled = TrinkwasserErwärmerViewModel.IstAufstellmaßValidierungEnabled;
            if (TrinkwasserErwärmerViewModel.IstAufstellmaßValidierungEnabled)
            {
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoBox.Länge = TrinkwasserErwärmerViewModel.AufstellflächeThermoBoxLänge;
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoBox.Breite = TrinkwasserErwärmerViewModel.AufstellflächeThermoBoxBreite;
            }
            else
            {
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoBox.Länge = Länge.Zero;
                BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoBox.Breite = Länge.Zero;
            }
        }

        private void SetThermoBoxAufstellflächeGrenzwerte()
        {
            var berechnungsOptionenClone = CreateClone(BerechnungsOptionenViewModel.BerechnungsOptionen);
            var thermoBoxOptionenClone = CreateClone(berechnungsOptionenClone.ThermoBoxOptionen);
            berechnungsOptionenClone.ThermoBoxOptionen = thermoBoxOptionenClone;
            berechnungsOptionenClone.ThermoBoxOptionen.SelectedMindestAnzahlThermoboxen = 1;
            berechnungsOptionenClone.ThermoBoxOptionen.SelectedMaximalAnzahlThermoboxen = 1;
            var alleMöglichenVarianten = _variantenBerechnungsService.ErmittleAlleVarianten(berechnungsOptionenClone);
            var variantenArray = alleMöglichenVarianten as KtsBaugruppe[] ?? alleMöglichenVarianten.ToArray();
            TrinkwasserErwärmerViewModel.AufstellflächeThermoBoxLängeProdukt = variantenArray.Any() ? variantenArray.Min(v => v.ThermoBox.MinAufstellFlächenTiefe) : Länge.Zero;
            TrinkwasserErwärmerViewModel.AufstellflächeThermoBoxBreiteProdukt = variantenArray.Any() ? variantenArray.Min(v => v.ThermoBox.MinAufstellFlächenBreite) : Länge.Zero;
        }

        private void SetThermoTankAufstellflächeGrenzwerte()
        {
            var berechnungsOptionenClone = CreateClone(BerechnungsOptionenViewModel.BerechnungsOptionen);
            var thermoTankOptionenClone = CreateClone(berechnungsOptionenClone.ThermoTankOptionen);
            berechnungsOptionenClone.ThermoTankOptionen = thermoTankOptionenClone;
            berechnungsOptionenClone.ThermoTankOptionen.SelectedAnzahlThermotanks = 1;
            var alleMöglichenVarianten = _variantenBerechnungsService.ErmittleAlleVarianten(berechnungsOptionenClone).ToArray();
            if (alleMöglichenVarianten.Any())
            {
                EnergiespeicherViewModel.AufstellflächeThermoTankLängeProdukt = alleMöglichenVarianten.Min(v => v.ThermoTank.MinAufstellFlächenTiefe);
                EnergiespeicherViewModel.AufstellflächeThermoTankBreiteProdukt = alleMöglichenVarianten.Min(v => v.ThermoTank.MinAufstellFlächenBreite);
            }
        }

        private void SetTrinkwasserErwärmerViewModel()
        {
            SetThermoBoxAufstellflächeGrenzwerte();

            TrinkwasserErwärmerViewModel.IstAufstellmaßValidierungEnabled = BerechnungsOptionenViewModel.TechnikZentraleOptionen.IstAufstellmaßValidierungThermoBoxEnabled;
            TrinkwasserErwärmerViewModel.AufstellflächeThermoBoxLänge = BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoBox.Länge;
            TrinkwasserErwärmerViewModel.AufstellflächeThermoBoxBreite = BerechnungsOptionenViewModel.TechnikZentraleOptionen.AufstellflächeThermoBox.Breite;

            TrinkwasserErwärmerViewModel.SelectedThermoBoxAusführung = BerechnungsOptionenViewModel.ThermoBoxOptionen.SelectedThermoBoxAusführung;
            TrinkwasserErwärmerViewModel.MaximalerDruckVerlust = BerechnungsOptionenViewModel.ThermoBoxOptionen.MaximalerDruckVerlust;
            TrinkwasserErwärmerViewModel.SelectedMaximalAnzahlThermoboxen = BerechnungsOptionenViewModel.ThermoBoxOptionen.SelectedMaximalAnzahlThermoboxen;
            TrinkwasserErwärmerViewModel.SelectedMindestAnzahlThermoboxen = BerechnungsOptionenViewModel.ThermoBoxOptionen.SelectedMindestAnzahlThermoboxen;
            TrinkwasserErwärmerViewModel.FestgelegteArtikelNummer = BerechnungsOptionenViewModel.ThermoBoxOptionen.FestgelegteArtikelNummer;
            TrinkwasserErwärmerViewModel.BacNet = BerechnungsOptionenViewModel.ThermoBoxOptionen.BacNet;

        }

        private T CreateClone<T>(T berechnungsOption)
        {
            var config = new AutoMapper.MapperConfiguration(cfg => { cfg.CreateMap<T, T>(); });
            var mapper = config.CreateMapper();
            var berechnungsOptionenClone = mapper.Map<T, T>(berechnungsOption);
            return berechnungsOptionenClone;
        }

        #endregion

        private void CalculationFinished(object sender, KtsCalculationEventArgs e)
        {
            Refresh();

            if (!e.CalculationFinished)
            {
                return;
            }

            if (KtsDocumentStateController.SelectedBerechnungsErgebnis == null)
            {
                var erforderlicheTemperatur = KtsDocumentStateController.BerechnungsErgebnisse
                    .Select(ergebnis => new { ergebnis, ergebnis.RequiredParameters })
                    .Where(a => a.RequiredParameters?.VorlaufTemperatur.HasValue == true)
                    .OrderBy(a => a.RequiredParameters.VorlaufTemperatur.Value.InGradC)
                    .Select(t => t.RequiredParameters.VorlaufTemperatur.Value.InGradC)
                    .FirstOrDefault();
                erforderlicheTemperatur = Math.Ceiling(erforderlicheTemperatur);
                var möglicheTemperatur = erforderlicheTemperatur > 0 ? $"{erforderlicheTemperatur:F0}" : null;
                var möglicheTemperaturText = string.IsNullOrEmpty(möglicheTemperatur) ? "" : $"<li>Erhöhen Sie die VL Temperatur auf min. {möglicheTemperatur} °C</li>";

                var erforderlicherDruckverlust = KtsDocumentStateController.BerechnungsErgebnisse
                    .Select(ergebnis => new { ergebnis, ergebnis.RequiredParameters })
                    .Where(a => a.RequiredParameters?.ErlaubterDruckverlust.HasValue == true)
                    .OrderBy(a => a.RequiredParameters.ErlaubterDruckverlust.Value.InHPa)
                    .Select(dv => dv.RequiredParameters.ErlaubterDruckverlust.Value.InHPa)
                    .FirstOrDefault();
                erforderlicherDruckverlust = Math.Ceiling(erforderlicherDruckverlust);
                var möglicherDruckverlust = erforderlicherDruckverlust > 0 ? $"{erforderlicherDruckverlust:F0}" : null;
                var möglicherDruckverlustText = string.IsNullOrEmpty(möglicherDruckverlust) ? "" : $"<li>Erhöhen Sie den zulässigen Druckverlust auf min. {möglicherDruckverlust} hPa</li>";

                var ThermotankvolumenErhöhenOderNachladeLeistungErhöhen = KtsDocumentStateController.BerechnungsErgebnisse.Any(ergebnis => ergebnis.RequiredParameters?.ThermotankvolumenErhöhenOderNachladeLeistungErhöhen == true);

                var erforderlicheNachladeLeistungKW = KtsDocumentStateController.BerechnungsErgebnisse
                    .Select(ergebnis => new { ergebnis, nachladeLeistung = ergebnis.RequiredParameters?.ErhöhteNachladeLeistung })
                    .Where(a => a.nachladeLeistung.HasValue)
                    .OrderBy(a => a.nachladeLeistung.Value)
                    .Select(a => a.nachladeLeistung.Value)
                    .FirstOrDefault().InKW;
                if (erforderlicheNachladeLeistungKW > 0)
                {
                    erforderlicheNachladeLeistungKW = Math.Ceiling(erforderlicheNachladeLeistungKW);
                }
                var erhöhteNachladeLeistungKwText = ThermotankvolumenErhöhenOderNachladeLeistungErhöhen ?
                    (erforderlicheNachladeLeistungKW > 0 ? $"<li>Erhöhen Sie die Wärmeerzeugerleistung auf mindestens {erforderlicheNachladeLeistungKW} kW.</li>" : "<li>Erhöhen Sie die Wärmeerzeugerleistung.</li>") : "";

                var fehlerBeschreibung = KtsDocumentStateController.BerechnungsErgebnisse.Length == 1 ?
                    $"<b>Aufgetretener Fehler:</b><br/><ul>{KtsDocumentStateController.BerechnungsErgebnisse.Single().Info}" : "";

                var html = string.Format("{0}", "<b>Mit den vorgegebenen Parametern kann kein KTS-System ermittelt werden.</b><br/><br/><b>Lösungsansätze:</b><br/><ul>"
                        + $"{erhöhteNachladeLeistungKwText}{möglicheTemperaturText}{möglicherDruckverlustText}"
                        + "<li>Teilen Sie die benötigte Leistung auf mehrere Systeme auf</li>" +
                        "<li>Überprüfen Sie die maximale Anzahl der Geräte bzw. die Aufstellfläche</li></ul>" + $"{fehlerBeschreibung}");

                var htmlStyle =
                    $"<!DOCTYPE html><html><head><meta http-equiv='Content-Type' content='text/html; charset=UTF-8'/><style>* {{ font-family:\"Calibri\",sans-serif; }}</style></head><body>{html}</body></html>";

                var messageBox = new MessageBox();
                messageBox.Show(htmlStyle, null, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error, TalrovelMessageBoxResult.Cancel);
            }
        }

        private void Refresh()
        {
            TrinkwasserErwärmerViewModel.ThermoBoxKurztext1 = KtsDocumentStateController.SelectedBerechnungsErgebnis?.KtsBaugruppe?.ThermoBox?.Kurztext1;
            TrinkwasserErwärmerViewModel.ThermoBoxKurztext2 = KtsDocumentStateController.SelectedBerechnungsErgebnis?.KtsBaugruppe?.ThermoBox?.Kurztext2;
            TrinkwasserErwärmerViewModel.HydraulicSchemaViewModel.ShowSchema(KtsDocumentStateController.SelectedBerechnungsErgebnis?.KtsBaugruppe?.ThermoBox);

            EnergiespeicherViewModel.ThermoTankKurztext1 = KtsDocumentStateController.SelectedBerechnungsErgebnis?.KtsBaugruppe?.ThermoTank.Kurztext1;
            EnergiespeicherViewModel.ThermoTankKurztext2 = KtsDocumentStateController.SelectedBerechnungsErgebnis?.KtsBaugruppe?.ThermoTank.Kurztext2;
            EnergiespeicherViewModel.HydraulicSchemaViewModel.ShowSchema(KtsDocumentStateController.SelectedBerechnungsErgebnis?.KtsBaugruppe?.ThermoTank);
            EnergiespeicherViewModel.TechnikZentraleOptionenDeckenHöheProdukt =KtsDocumentStateController.SelectedBerechnungsErgebnis?.KtsBaugruppe?.ThermoTank.Bauhöhe;
            if (KtsDocumentStateController.SelectedBerechnungsErgebnis != null && KtsDocumentStateController.SelectedBerechnungsErgebnis?.KtsBaugruppe != null)
            {
                EnergiespeicherViewModel.TechnikZentraleOptionenZugangsBreiteProdukt = Länge.FromMeter(KtsDocumentStateController.SelectedBerechnungsErgebnis.KtsBaugruppe.ThermoTank.Durchmesser.InMeter);
            }

            if (KtsDocumentStateController.SelectedBerechnungsErgebnis != null)
            {
                var mitDreiwegeVentil = KtsDocumentStateController.SelectedBerechnungsErgebnis?.BerechnungsOptionen?.PrimärkreisOptionen?.MitDreiwegeVentil;
                HeizkreisViewModel.HeizkreisBitmap = _ktsImageGenerator.GenerateHeizkreisImage(mitDreiwegeVentil == true);
            }

            WärmeerzeugungViewModel.AuslegungsPrimärkreisRücklaufTemperatur = KtsDocumentStateController.SelectedBerechnungsErgebnis?.AuslegungsPrimärkreisRücklaufTemperatur.InGradC;
            WärmeerzeugungViewModel.Refresh();
        }

        protected override void OnActivatePage()
        {
            base.OnActivatePage();
            SetEnergiespeicherViewModel();
            SetTrinkwasserErwärmerViewModel();
            SetHeizkreisViewModel();
            if (InputIsValid())
            {
                KtsDocumentStateController.StartCalculation();
            }

            Refresh();
        }

        protected override bool IsPageValid()
        {
            if (!TrinkwasserViewModel.PwhTemperaturInGradCelsius.HasValue)
            {
                return false;
            }

            var temperaturDifferenz = WärmeerzeugungViewModel.MaximaleWärmequellenVorlaufTemperaturInGrad.HasValue && (Temperatur.FromGradC(WärmeerzeugungViewModel.MaximaleWärmequellenVorlaufTemperaturInGrad.Value) - Temperatur.FromGradC(TrinkwasserViewModel.PwhTemperaturInGradCelsius.Value) > TemperaturDifferenz.FromKelvin(1));
            if (!temperaturDifferenz)
            {
                var messageBox = new MessageBox();
                WärmeerzeugungViewModel.MaximaleWärmequellenVorlaufTemperaturInGrad = TrinkwasserViewModel.PwhTemperaturInGradCelsius + 2;
                messageBox.Show("Die minimale Temperaturdifferenz zwischen der PWH-Temperatur (Trinkwasser) und der Vorlauftemperatur (Wärmeerzeugung) von 2 K ist nicht eingehalten.\nDie Vorlauftemperatur wird deswegen auf die Mindesttemperatur gesetzt.",
                    "Temperaturdifferenz", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.Cancel);
            }
            return temperaturDifferenz && InputIsValid()
                   && (KtsDocumentStateController.SelectedBerechnungsErgebnis != null || Keyboard.Modifiers == ModifierKeys.Control);
        }

        private bool InputIsValid()
        {
            var validatableOject = new ValidatableViewModel[]
            {
                TrinkwasserViewModel,
                TrinkwasserErwärmerViewModel,
                EnergiespeicherViewModel,
                HeizkreisViewModel,
                WärmeerzeugungViewModel
            };
            return validatableOject.All(vm => vm.IsValid);
        }
    }
}
